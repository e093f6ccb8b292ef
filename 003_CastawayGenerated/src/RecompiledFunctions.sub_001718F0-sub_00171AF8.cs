/*
 * Two routines work on a three-word record in emulated RAM: begin at +0, end at +4 and capacity
 * end at +8. Arguments arrive in registers 4 and 5, the result goes in register 2, and register 29
 * is the stack pointer. sub_001718F0 grows an array of 16-byte such records to hold at least the
 * count in register 5. It allocates through sub_003C0748, gives each record its own fresh buffer
 * of 4-byte items, hands each old inner buffer and the old outer buffer to sub_003C0540, and
 * rewrites the outer record. sub_00171AF8 makes the record in register 4 hold the 4-byte items of
 * the record in register 5, reusing its buffer when capacity allows, and returns that destination
 * record. Both pass data to sub_00463750 in registers 4, 5 and 6, and both save the registers they
 * change into a stack frame that is reloaded before register 31 goes to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Auto-generated from MIPS function at 0x001718F0.
        /// </summary>
        public static unsafe void sub_001718F0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, before any frame exists, so
            // nothing is saved or restored on that path.
            if (RuntimeDispatcher.CheckEntry(0x001718F0u, ctx, ram)) return;
            // Reserves a 160-byte frame, since 0xFFFFFF60 is -160 as an int. The add at the end
            // gives back the same 160, so the two values and every save offset below must stay in
            // step.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF60));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090u, ctx->GetVec(16));
            // Keeps the outer record's address in register 19, because register 4 is reused as an
            // argument for every call below.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(30));
            // Register 31 is saved at offset 0 as 64 bits because it is set before each call
            // below; it is reloaded at the end and handed to OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU64(31));
            // Capacity in elements is (capacity end minus begin) shifted right by 4, because
            // elements are 16 bytes; begin 0x1000 and capacity end 0x1030 give 3. The unsigned
            // compare sets register 2 to 1 only when this is below the request in register 5.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
            // Capacity already suffices, so the record is untouched. Register 16 is reloaded here
            // because each branch restores it separately before the shared restore.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));
            }
            else
            {
                // A zero request skips the allocation call and leaves the new begin and byte size
                // at zero.
                bool sizeIsZero = ctx->GetU64(5) == ctx->GetU64(0);
                // Register 17 takes the old end, a saved register, so it outlives the allocation
                // call.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
                if (!sizeIsZero)
                {
                    // Byte size is the count shifted left by 4; a request of 5 gives 80, kept in
                    // register 30 as the new capacity in bytes.
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 4);
                    // Registers 8 and 5 get two fixed addresses built from 0x4B0000 plus negative
                    // offsets. Together with zeros in registers 6 and 7 and 209 in register 9,
                    // they are the same argument set every sub_003C0748 call in this file uses.
                    ctx->SetS32(8, unchecked((int)0x4B0000));
                    ctx->SetS32(5, unchecked((int)0x4B0000));
                    ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFF848));
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFF840));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, (0 + 209));
                    // Register 31 is set to a fixed value before the call, as a jump-and-link
                    // would.
                    ctx->SetU64(31, 1513840ul);
                    ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    // The call's result in register 2 is the new outer buffer, held in register
                    // 21.
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Register 17 walks the old elements from begin and register 20 holds the old end
                // as the stop value. Register 18 walks the new buffer in step, and an empty old
                // range skips the loop.
                ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                bool isEmpty = ctx->GetU64(17) == ctx->GetU64(20);
                ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                if (!isEmpty)
                {
                    // Registers 23 and 22 hold the 0x4B0000 base so each pass can rebuild the
                    // allocation arguments after calls reuse registers 5 and 8.
                    ctx->SetS32(23, unchecked((int)0x4B0000));
                    ctx->SetS32(22, unchecked((int)0x4B0000));
                    bool hasMore;
                    do
                    {
                        // An inner record's item count is (end minus begin) shifted right by 2,
                        // for 4-byte items. Register 16 then turns the count back into bytes, so a
                        // length of 14 becomes 12.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
                        if (!countIsZero)
                        {
                            ctx->SetS32(5, ctx->GetS32(23) + unchecked((int)0xFFFFF840));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(8, ctx->GetS32(22) + unchecked((int)0xFFFFF848));
                            ctx->SetU64(31, 1513932ul);
                            ctx->SetS32(9, (0 + 209));
                            sub_003C0748(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        else
                        {
                            // An empty inner record gets a zero buffer and zero byte size, so its
                            // new begin, end and capacity end are all zero.
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        // The new record gets begin at +0 and begin plus byte size as capacity end
                        // at +8. Its end at +4 is first set to begin and overwritten after the
                        // data call.
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000000u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000008u, ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000004u, ctx->GetU32(3));
                        // sub_00463750 receives the new inner buffer in register 4, the old inner
                        // begin in register 5 and the old inner length in bytes in register 6.
                        // Register 17 advances to the next 16-byte element before the call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(17) + (0 + 16));
                        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                        ctx->SetU64(31, 1513996ul);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        // The call's result plus the byte length becomes the new end, so the new
                        // record keeps the old one's length.
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000004u, ctx->GetU32(2));
                        // The loop stops only when register 17 equals the old end exactly, so old
                        // end must be begin plus a multiple of 16. Register 18 advances 16 bytes
                        // in step.
                        hasMore = ctx->GetU64(17) != ctx->GetU64(20);
                        ctx->SetS32(18, ctx->GetS32(18) + (0 + 16));
                    } while (hasMore);
                }
                // A second pass runs over the old elements from old begin to old end. The unsigned
                // compare skips it when begin is not below end.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u));
                    while (true)
                    {
                        // Register 16 holds the next element's address because register 4 is
                        // reused as the call argument.
                        ctx->SetS32(16, ctx->GetS32(4) + (0 + 16));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        bool noItems = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 4 takes the inner begin before register 3 is stepped, so the
                        // stepping below does not alter the value passed on.
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!noItems)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + (0 + 4));
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(3, ctx->GetS32(3) + (0 + 4));
                            }
                        }
                        // An inner record with a zero begin skips the sub_003C0540 call.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 1514104ul);
                            sub_003C0540(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        // Register 3 is reloaded with the next element's inner begin for the
                        // following pass.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
                }
                // The old outer buffer goes to sub_003C0540 only when its begin is nonzero.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
                }
                else
                {
                    ctx->SetU64(31, 1514140ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
                }
                // The new capacity end is new begin plus the byte size in register 30, and the old
                // begin is read before +0 is overwritten.
                ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(30));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000008u, ctx->GetU32(3));
                // The new end is new begin plus the old byte length rounded down to 16. With old
                // begin 0x1000, end 0x1030, a request of 5 and new begin B, the record becomes B,
                // B+48, B+80.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000000u, ctx->GetU32(21));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000004u, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000u));
            // Frees the 160-byte frame once every saved register has been reloaded from it.
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Auto-generated from MIPS function at 0x00171AF8.
        /// </summary>
        public static unsafe void sub_00171AF8(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry skips the body before any frame is made.
            if (RuntimeDispatcher.CheckEntry(0x00171AF8u, ctx, ram)) return;
            // Reserves a 128-byte frame, since 0xFFFFFF80 is -128; the add of 128 at the end must
            // match.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(18));
            // Register 16 keeps the destination record and register 18 the source; both are saved
            // registers, so they outlive the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(22));
            // For self-assignment the copying is skipped, and only register 2 is set to the
            // destination.
            bool isSelf = ctx->GetU64(18) == ctx->GetU64(16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU64(31));
            if (!isSelf)
            {
                // Register 19 keeps the source byte length and register 17 the source count, that
                // length shifted right by 2. Destination capacity is (capacity end minus begin)
                // over 4, and register 2 becomes 1 only when that capacity is below the source
                // count, which selects reallocation.
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000000u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
                ctx->SetS32(19, ctx->GetS32(22) - ctx->GetS32(20));
                ctx->SetS32(17, ctx->GetS32(19) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Capacity suffices, so the destination's current item count is compared with
                    // the source count to choose between one data call and two.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                    ctx->SetS32(6, ctx->GetS32(3) - ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(6) >> 2);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
                    bool fitsInSize = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!fitsInSize)
                    {
                        // The destination holds fewer items. The first call gets destination
                        // begin, source begin and the destination's current byte length in
                        // register 6.
                        ctx->SetU64(31, 1514520ul);
                        ctx->SetS32(21, (int)ctx->GetU32(17) << 2);
                        sub_00463750(ctx, ram);
                        // The second call gets destination end, source begin plus the
                        // destination's byte length, and the remaining source bytes. For a
                        // destination of 1 item and a source of 3, the calls cover 4 bytes, then 8
                        // bytes starting at the old destination end.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000000u));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                        ctx->SetU64(31, 1514556ul);
                        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                        sub_00463750(ctx, ram);
                    }
                    else
                    {
                        // The destination holds at least as many items, so one call gets
                        // destination begin, source begin and the full source byte length.
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 1514576ul);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                        // Register 6 becomes the call's result plus the source byte length, and it
                        // is then compared against the old destination end.
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                        bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 21 keeps the source length in bytes for the end update that all
                        // branches share.
                        ctx->SetS32(21, (int)ctx->GetU32(17) << 2);
                        if (!atEnd)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + (0 + 4));
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(6, ctx->GetS32(6) + (0 + 4));
                            }
                        }
                    }
                }
                else
                {
                    // Reallocation path: a zero source count gives a zero buffer and byte size,
                    // with no allocation call.
                    bool countIsZero = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                    if (!countIsZero)
                    {
                        // These are the same fixed arguments used for sub_003C0748 elsewhere in
                        // this file; register 21 takes the byte size and register 17 the new
                        // buffer.
                        ctx->SetS32(5, unchecked((int)0x4B0000));
                        ctx->SetS32(8, unchecked((int)0x4B0000));
                        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFF840));
                        ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFF848));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(9, (0 + 209));
                        ctx->SetU64(31, 1514372ul);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // sub_00463750 gets the new buffer, source begin and source byte length;
                    // register 5 equals register 20 here, so register 6 is end minus begin.
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1514404ul);
                    ctx->SetS32(6, ctx->GetS32(22) - ctx->GetS32(5));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
                    }
                    else
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + (0 + 4));
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + (0 + 4));
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
                    }
                    // The old destination buffer goes to sub_003C0540 only when its begin is
                    // nonzero.
                    bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 2 is computed again after the call because the call's result is
                    // returned in register 2.
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(21));
                    if (!noBuffer)
                    {
                        ctx->SetU64(31, 1514476ul);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(21));
                    }
                    // The capacity end is set exactly to new begin plus the source length, so 3
                    // items give begin+12.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000u, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008u, ctx->GetU32(2));
                }
                // Shared by all non-self branches: the end becomes begin plus register 21, which
                // leaves the destination with the source's item count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004u, ctx->GetU32(2));
            }
            // The destination address is returned in register 2 on both paths, including
            // self-assignment.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000u));
            // Frees the 128-byte frame after every saved register has been reloaded.
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            // Control leaves through RuntimeDispatcher.OnReturn with the reloaded register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
