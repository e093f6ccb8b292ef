/*
 * Inserts n copies of a 16-byte element at a position inside a growable array whose start, end and
 * limit pointers are the three words at the address in register 4. Register 5 holds the insert
 * position, register 6 the count n and register 7 the address of the value to copy. Each element
 * begins with its own start/end/limit triple over 4-byte items, so copying one means getting a
 * buffer from sub_003C0748 and passing the item bytes to sub_00463750. If the spare room (limit -
 * end) / 16 is at least n, elements are shifted in place; otherwise a larger buffer is built,
 * filled, and installed. All work goes through CpuContext registers and the ram image, and
 * callee-saved registers are kept in a 192-byte stack frame until the return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 7 and are moved into callee-saved registers before any
    /// call: 20 = array header, 22 = position, 21 = count n, 19 = value address. Adding register 0
    /// to a register is how the code copies one, which relies on register 0 reading as zero.
    /// </summary>
    public static void sub_00171D98(CpuContext* ctx, byte* ram)
    {
        // 1514904 is 0x171D98, the same value as the method name's suffix. When CheckEntry returns
        // true the method returns at once, before any frame is built or any register is changed.
        if (RuntimeDispatcher.CheckEntry(1514904, ctx, ram)) return;
        // Reserves 192 bytes. Offsets 0..8 hold a temporary element triple, 16, 20 and 24 hold
        // spilled values, 32 the return address, and 48..176 the callee-saved vector registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(20));
        ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(21));
        ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(22));
        ctx->SetU64(21, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
        // Spare slots = (limit - end) >> 4. For example, end 0x1000 and limit 0x1040 give 4 free
        // 16-byte slots.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 8))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
        // Register 2 becomes 1 only when the spare slots are fewer than n, as unsigned 64-bit
        // values. That choice sends control to the reallocation branch.
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(21) ? 1UL : 0UL);
        bool _b_171db8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The position is copied into register 22 here, after the comparison is computed but
        // before the branch, so both branches can use it.
        ctx->SetU64(22, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        if (!_b_171db8)
        {
            // With n == 0 nothing is inserted. Only register 16 is reloaded, and control falls
            // through to the shared epilogue.
            bool _b_171dc0 = ctx->GetU64(21) == ctx->GetU64(0);
            // Reloading register 16 is harmless on every path, since the nonzero path reloads it
            // again at the end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
            if (!_b_171dc0)
            {
                // Begins building a stack copy of the value at offset 0 of the frame. The fills
                // below read from this copy, not from register 19's address, which could lie
                // inside the slots being shifted. Its item count is (end - start) >> 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 4))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19)))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                bool _b_171dec = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                if (!_b_171dec)
                {
                    // The byte size is count << 2, so 3 items give 12 bytes. The other arguments
                    // to sub_003C0748 are constants, the same at every call site in this method,
                    // with registers 6 and 7 zero.
                    ctx->SetS32(16, (int)(ctx->GetU32(2) << 2));
                    ctx->SetU64(5, 4915200UL);
                    ctx->SetU64(8, 4915200UL);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -1984));
                    ctx->SetS32(8, (int)(ctx->GetS32(8) + -1976));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(31, 1515060UL);
                    ctx->SetU64(9, 209UL);
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(8, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                }
                else
                {
                    // An empty source item list gives a null buffer and a zero limit offset, so
                    // the copy starts as three zero words.
                    ctx->SetU64(8, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                }
                // Reloads the source end and start, because the call above may have changed the
                // argument registers. Register 16 becomes the byte length handed to sub_00463750
                // in register 6.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 4))));
                ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19)))));
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(8) + ctx->GetU64(0))));
                // The temporary's triple is written as start = buffer, end = buffer, limit =
                // buffer + bytes. The end is fixed up after the copy call returns.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8)), ctx->GetU32(2));
                ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17))), ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4)), ctx->GetU32(8));
                ctx->SetU64(31, 1515120UL);
                ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                // Destination is register 4 (the new buffer), source is register 5 (the value's
                // start), and length is register 6 in bytes.
                sub_00463750(ctx, ram);
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                // The temporary's end becomes sub_00463750's register-2 result plus the byte
                // length.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4)), ctx->GetU32(2));
                // elems_after = (old end - position) >> 4, the number of elements that sit at or
                // after the insert point. Register 19 now holds the old end, not the value
                // address.
                ctx->SetS32(2, (int)(ctx->GetS32(19) - ctx->GetS32(22)));
                ctx->SetS32(17, (int)(ctx->GetS32(2) >> 4));
                // When n < elems_after, the new slots fall entirely inside existing elements.
                // Otherwise part of the fill lands past the old end. Register 2 is set to n * 16
                // bytes for both paths.
                ctx->SetU64(3, ctx->GetU64(21) < ctx->GetU64(17) ? 1UL : 0UL);
                bool _b_171ed4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(21) << 4));
                if (!_b_171ed4)
                {
                    // The last n elements, [old end - n*16, old end), are copy-built into the
                    // unused room starting at the old end. Register 18 is the destination and
                    // register 21 marks where the source stops.
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(21, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetS32(17, (int)(ctx->GetS32(19) - ctx->GetS32(2)));
                    // The loop runs only if n*16 is nonzero as a 32-bit offset. With n > 0 this
                    // holds unless n*16 overflows.
                    bool _b_171eec = ctx->GetU64(17) == ctx->GetU64(19);
                    ctx->SetU64(23, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    if (!_b_171eec)
                    {
                        ctx->SetU64(30, 4915200UL);
                        bool _b_172214;
                        do
                        {
                            // Per element: the item count is (end - start) >> 2. A nonzero count
                            // gets a buffer of count*4 bytes, and a zero count leaves the triple
                            // as nulls with a zero length.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                            bool _b_171f44 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(16, (int)(ctx->GetU32(2) << 2));
                            if (!_b_171f44)
                            {
                                ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetU64(2, 4915200UL);
                                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                ctx->SetS32(5, (int)(ctx->GetS32(2) + -1984));
                                ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetS32(8, (int)(ctx->GetS32(30) + -1976));
                                ctx->SetU64(31, 1515232UL);
                                ctx->SetU64(9, 209UL);
                                sub_003C0748(ctx, ram);
                                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            }
                            else
                            {
                                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            }
                            // Writes start, limit = start + bytes, and a provisional end = start
                            // into the destination slot before copying the items.
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18))), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(2));
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(3));
                            // Rereads the source start and end, because the buffer call may have
                            // changed the argument registers. The source pointer advances by 16
                            // bytes before the copy, and register 16 becomes the byte length.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 16));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
                            ctx->SetU64(31, 1515296UL);
                            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(2));
                            // The test is taken after the source has advanced, so the loop stops
                            // once the whole n-element tail has been copied. Register 18 then
                            // moves to the next destination slot.
                            _b_172214 = ctx->GetU64(17) != ctx->GetU64(21);
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 16));
                        } while (_b_172214);
                    }
                    // The array's end word grows by n*16 now that the tail slots hold live
                    // elements.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                    ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    // Register 16 starts at old end - n*16. When that equals the position, no
                    // elements lie between the position and the moved tail, and the backward pass
                    // is skipped.
                    ctx->SetS32(16, (int)(ctx->GetS32(19) - ctx->GetS32(23)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(23)));
                    bool _b_172298 = ctx->GetU64(16) == ctx->GetU64(22);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4)), ctx->GetU32(2));
                    if (!_b_172298)
                    {
                        // Walks backward so that overlapping ranges are read before they are
                        // overwritten. Each sub_00171AF8 call receives destination register 4 (one
                        // slot below register 17) and source register 5. The inequality is checked
                        // before the decrement, so the last call uses the position slot itself as
                        // the source.
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -16));
                        bool _b_1722c8;
                        do
                        {
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -16));
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                            ctx->SetU64(31, 1515360UL);
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            sub_00171AF8(ctx, ram);
                            _b_1722c8 = ctx->GetU64(16) != ctx->GetU64(22);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -16));
                        } while (_b_1722c8);
                    }
                    // Register 17 = position + n*16. Each slot in [position, position + n*16) is
                    // passed to sub_00171AF8 together with the stack temporary as the source.
                    ctx->SetS32(17, (int)(ctx->GetS32(23) + ctx->GetS32(22)));
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    bool _b_1722e0 = ctx->GetU64(22) == ctx->GetU64(17);
                    ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                    if (!_b_1722e0)
                    {
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        bool _b_17230c;
                        do
                        {
                            ctx->SetU64(31, 1515400UL);
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                            sub_00171AF8(ctx, ram);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 16));
                            _b_17230c = ctx->GetU64(16) != ctx->GetU64(17);
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        } while (_b_17230c);
                    }
                }
                else
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(21) - ctx->GetS32(17)));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetS32(17, (int)(ctx->GetU32(17) << 4));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24)), ctx->GetU32(17));
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(31, 1515460UL);
                    ctx->SetU64(21, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    // sub_00171CB8 gets the old end in register 4, the copy count in register 5,
                    // the temporary's address in register 6 and zero in register 7. The following
                    // code treats count*16 bytes from the old end as occupied.
                    sub_00171CB8(ctx, ram);
                    ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                    // The end word is advanced by (n - elems_after) * 16. Register 18 keeps the
                    // new end as the destination for moving [position, old end).
                    ctx->SetS32(16, (int)(ctx->GetU32(16) << 4));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    // When the position equals the old end, there are no existing elements to
                    // relocate.
                    bool _b_1723e4 = ctx->GetU64(22) == ctx->GetU64(19);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4)), ctx->GetU32(2));
                    if (!_b_1723e4)
                    {
                        ctx->SetU64(30, 4915200UL);
                        ctx->SetU64(23, 4915200UL);
                        bool _b_1724e0;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                            bool _b_172444 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(16, (int)(ctx->GetU32(2) << 2));
                            if (!_b_172444)
                            {
                                ctx->SetS32(5, (int)(ctx->GetS32(30) + -1984));
                                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetS32(8, (int)(ctx->GetS32(23) + -1976));
                                ctx->SetU64(31, 1515548UL);
                                ctx->SetU64(9, 209UL);
                                sub_003C0748(ctx, ram);
                                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            }
                            else
                            {
                                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            }
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18))), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(2));
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 16));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
                            ctx->SetU64(31, 1515612UL);
                            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(2));
                            _b_1724e0 = ctx->GetU64(17) != ctx->GetU64(21);
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 16));
                        } while (_b_1724e0);
                    }
                    // Adds the elems_after*16 bytes spilled at offset 24, because the moved
                    // elements now also count as live.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                    ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                    ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    bool _b_1724b4 = ctx->GetU64(22) == ctx->GetU64(19);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4)), ctx->GetU32(2));
                    if (!_b_1724b4)
                    {
                        // Each original slot in [position, old end) is passed to sub_00171AF8 with
                        // the temporary as the source. Register 16 steps by 16 until it reaches
                        // the old end in register 19.
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        bool _b_1724dc;
                        do
                        {
                            ctx->SetU64(31, 1515672UL);
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                            sub_00171AF8(ctx, ram);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 16));
                            _b_1724dc = ctx->GetU64(16) != ctx->GetU64(19);
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        } while (_b_1724dc);
                    }
                }
                // Tears down the stack temporary. The temporary's start pointer, read at offset 0,
                // goes to sub_003C0540 only when it is not null, so an empty copy triggers no
                // call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4))));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                bool _b_172504 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                if (!_b_172504)
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4)))));
                bool _b_17253c = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is reloaded after the call as well, because sub_003C0540 may have
                // changed it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
                if (!_b_17253c)
                {
                    ctx->SetU64(31, 1515756UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
                }
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)))));
            ctx->SetU64(4, 1UL);
            ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
            ctx->SetS32(5, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(21)));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(5))));
            }
            // New capacity = the larger of the candidate and size + n. For size 3 and n 2 that is
            // max(6, 5) = 6; for size 3 and n 5 it is max(6, 8) = 8; for size 0 and n 4 it is
            // max(1, 4) = 4.
            ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL);
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6))));
            }
            // The zero test uses the element count, before it is shifted to bytes. The byte size
            // is saved at frame offset 20 for the final limit.
            bool _b_1725ac = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
            if (!_b_1725ac)
            {
                // Same constant arguments as the other sub_003C0748 calls. The register-2 result
                // becomes the new outer buffer in register 30.
                ctx->SetU64(5, 4915200UL);
                ctx->SetU64(8, 4915200UL);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -1984));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + -1976));
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetU64(9, 209UL);
                ctx->SetU64(31, 1515852UL);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20)), ctx->GetU32(2));
                sub_003C0748(ctx, ram);
                ctx->SetU64(30, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            }
            else
            {
                // A zero capacity records 0 bytes and a null buffer.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20)), ctx->GetU32(0));
                ctx->SetU64(30, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
            // Saves the position at frame offset 16; the copy loop's end test rereads it from
            // there each time. Register 23 = n*16 is used after the loop.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)))));
            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(30) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(22));
            bool _b_17262c = ctx->GetU64(17) == ctx->GetU64(22);
            ctx->SetS32(23, (int)(ctx->GetU32(21) << 4));
            if (!_b_17262c)
            {
                bool _b_1726c8;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                    bool _b_172670 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)(ctx->GetU32(2) << 2));
                    if (!_b_172670)
                    {
                        ctx->SetU64(3, 4915200UL);
                        ctx->SetU64(2, 4915200UL);
                        ctx->SetS32(8, (int)(ctx->GetS32(3) + -1976));
                        ctx->SetS32(5, (int)(ctx->GetS32(2) + -1984));
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(31, 1515948UL);
                        ctx->SetU64(9, 209UL);
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    }
                    else
                    {
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18))), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(2));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 16));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
                    ctx->SetU64(31, 1516012UL);
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
                    _b_1726c8 = ctx->GetU64(17) != ctx->GetU64(2);
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 16));
                } while (_b_1726c8);
            }
            // The n copies are placed right after the copied prefix. The value is read from
            // register 19's original address, which is still intact because the old storage has
            // not been released yet. Register 18 is set past those n slots, ready for the suffix.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 1516060UL);
            ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(23)));
            sub_00171CB8(ctx, ram);
            // When the position equals the old end there is no suffix to copy; register 4 just
            // loads the old start for the release pass.
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
            bool _b_172744 = ctx->GetU64(17) == ctx->GetU64(19);
            if (_b_172744)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)))));
            }
            else
            {
                // Copies each element of [position, old end) after the n fresh copies, stopping
                // when the source reaches the old end in register 19.
                ctx->SetU64(22, 4915200UL);
                ctx->SetU64(21, 4915200UL);
                bool _b_1728a0;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                    bool _b_1727a0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)(ctx->GetU32(2) << 2));
                    if (!_b_1727a0)
                    {
                        ctx->SetS32(5, (int)(ctx->GetS32(22) + -1984));
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetS32(8, (int)(ctx->GetS32(21) + -1976));
                        ctx->SetU64(31, 1516140UL);
                        ctx->SetU64(9, 209UL);
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    }
                    else
                    {
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18))), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(2));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4))));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 16));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
                    ctx->SetU64(31, 1516204UL);
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(2));
                    _b_1728a0 = ctx->GetU64(17) != ctx->GetU64(19);
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 16));
                } while (_b_1728a0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)))));
            }
            // Walks every old element from start to end. The inner start word of each is passed to
            // sub_003C0540 when it is not null, and register 16 steps to the next 16-byte slot.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(17) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)))));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4)))));
                while (true)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(4) + 16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4))));
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    bool _b_1728bc = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                    if (!_b_1728bc)
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                        }
                    }
                    bool _b_1728ec = ctx->GetU64(4) == ctx->GetU64(0);
                    if (!_b_1728ec)
                    {
                        ctx->SetU64(31, 1516312UL);
                        sub_003C0540(ctx, ram);
                    }
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(17) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4)))));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)))));
            }
            // The old outer buffer goes to sub_003C0540 only if it is not null. The byte capacity
            // at offset 20 is reread after the call, since the call may change register 3.
            bool _b_1729a4 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
            if (!_b_1729a4)
            {
                ctx->SetU64(31, 1516348UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
            }
            // Installs the new triple: start = new buffer, end = past the suffix, limit = buffer +
            // capacity bytes. For example, capacity 6 gives limit = start + 96.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4)), ctx->GetU32(18));
            ctx->SetS32(2, (int)(ctx->GetS32(30) + ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(20))), ctx->GetU32(30));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 8)), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
        }
        // The shared epilogue restores every callee-saved register and the return address from the
        // frame. This follows all earlier register use, so none of the callers' values leak.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
        // Releases the 192-byte frame and returns through the dispatcher to the address held in
        // register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
