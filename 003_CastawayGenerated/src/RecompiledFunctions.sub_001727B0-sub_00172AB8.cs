/*
 * Three routines maintain a growable array of 8-byte elements whose header in emulated memory
 * holds three 32-bit addresses: the start at offset 0, the used end at offset 4 and the storage
 * end at offset 8. sub_001727B0 and sub_00172AB8 run the same logic. When capacity falls below the
 * count in register 5, they get a new block through sub_001249B0, copy the used elements, pass the
 * old start to sub_003C0540 and rewrite the header. sub_001728E0 inserts one element before a
 * position: it shifts in place when a spare slot exists, and otherwise regrows and copies in three
 * parts. Each routine follows a MIPS-style calling convention on CpuContext: arguments in
 * registers 4-7, scratch in 2 and 3, and registers 16-20 plus return address 31 saved in a 96-byte
 * frame below register 29 and restored before OnReturn. Elements move through paired left/right
 * doubleword loads and stores, which do not need 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Makes room for at least the element count in register 5 in the array whose header
        /// address is in register 4; when capacity already suffices, nothing in the header changes.
        /// </summary>
        public static unsafe void sub_001727B0(CpuContext* ctx, byte* ram)
        {
            // Passes this routine's own entry address; a true result returns before the stack
            // pointer or any register is touched.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1517488, ctx, ram)) return;
            // Opens a 96-byte frame: registers 16-20 go at offsets 80 down to 16 as full 128-bit
            // values, the return address at offset 0 as 64 bits, mirroring the restores at the
            // end.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // The header address moves to register 16 so it survives both calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Capacity in elements is (storage end - start) >> 3, compared unsigned against the
            // request: start 0x1000 and storage end 0x1020 give 4, so a request of 6 sets register
            // 2 to 1 and grows, while a request of 4 leaves everything as is.
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(5)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Only register 16 is restored on this path; the growth path restores it
                // separately, and both then share the epilogue below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            else
            {
                bool countIsZero = (ctx->GetU64(5) == ctx->GetU64(0));
                // The old used end is read before the allocation call so the copy bound survives
                // it in register 18.
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                if (!countIsZero)
                {
                    // Allocation arguments: register 4 is the header address plus 12, register 5
                    // the byte size (count times 8), register 6 holds 4 and register 7 zero; the
                    // byte size is also kept in register 20 to form the new storage end.
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 3));
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // The return address is set to the instruction following the call, as a linked
                    // jump would leave it.
                    ctx->SetU64(31, 1517584);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    // The block start returned in register 2 is kept in register 17 as the new
                    // array start.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Copies the used range [old start, old end) into the new block 8 bytes per step;
                // start equal to end copies nothing, and the loop stops only when the source
                // reaches the old end exactly.
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                bool isEmpty = (ctx->GetU64(2) == ctx->GetU64(18));
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                if (!isEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    bool copyDone;
                    do
                    {
                        // Left and right halves together move one whole doubleword through
                        // register 5, which no longer needs to hold the count.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                        copyDone = (ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (!copyDone);
                }
                // Steps register 3 from the old start toward the old used end in 8-byte strides;
                // these loops read and write no memory, so only register values change.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    bool walkDone;
                    do
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        walkDone = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (!walkDone);
                    // Register 4 is reloaded with the old start, the argument for the release
                    // call.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                // The release call is skipped when the old start is zero.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                }
                else
                {
                    ctx->SetU64(31, 1517716);
                    sub_003C0540(ctx, ram);
                    // The old used end is read again after the call, since the call may change
                    // register 2.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                }
                // New storage end is the new start plus the allocated byte size kept in register
                // 20.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(20));
                // The old start is read before the header start is overwritten, because the new
                // used end depends on the old element count.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                // New used end = new start + ((old end - old start) >> 3 << 3): old start 0x1000,
                // old end 0x1018 and new start 0x2000 give 0x2018, so the same three elements stay
                // in use.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            // Shared epilogue restores registers 17-20 and the return address, pops the 96-byte
            // frame, then passes the restored return address to OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Inserts a copy of the 8-byte element at the address in register 6 before the position in
        /// register 5, in the array whose header address is in register 4; used end equal to
        /// storage end selects the reallocating path.
        /// </summary>
        public static unsafe void sub_001728E0(CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1517792, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // Header, position and value address end up in registers 16, 17 and 18 so they survive
            // the calls on the growth path.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            bool isFull = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (!isFull)
            {
                // A value lying at or after the position but before the used end gets shifted up
                // one slot by the move below, so its source address is advanced by 8; a value
                // before the position or at or past the used end is read where it is.
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(17)) ? 1 : 0));
                bool notBefore = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (notBefore)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(3)) ? 1 : 0));
                    ctx->SetS32(4, ctx->GetS32(18) + 8);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(4, ctx->GetU64(18));
                    }
                }
                // Copies the last element into the spare slot at the used end; the left load at
                // end - 1 and the right load at end - 8 address the same doubleword.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                // Shifts the remaining elements up one slot, highest first, so each is moved
                // before anything overwrites it; when the last element sits at the position, the
                // loop is skipped and only the copy above happens.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -8);
                if (ctx->GetU64(2) != ctx->GetU64(17))
                {
                    bool shiftDone;
                    do
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + -8);
                        ctx->SetS32(2, ctx->GetS32(2) + -8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                        // The loop ends when the source pointer equals the position, so the
                        // element at the position has just moved one slot up.
                        shiftDone = (ctx->GetU64(2) == ctx->GetU64(17));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                    } while (!shiftDone);
                }
                // Writes the value into the vacated slot at the position, reading through the
                // address adjusted above.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17));
                // Used end grows by one element. With start B, used end B+24 and position B+8:
                // B+16 moves to B+24, B+8 moves to B+16, the value lands at B+8 and the used end
                // becomes B+32.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            }
            else
            {
                // New count is twice the current element count, or 1 when the array is empty: 4
                // elements give 8 (64 bytes), 0 give 1 (8 bytes).
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(3, unchecked((int)ctx->GetU32(2) << 1));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(4, ctx->GetU64(3));
                }
                bool countIsZero = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(6, 4);
                if (!countIsZero)
                {
                    // Same allocation arguments as the reserve routines: header plus 12 in
                    // register 4, byte size in register 5 and kept in register 20, 4 in register 6
                    // and zero in register 7; the returned start goes to register 19.
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(4) << 3));
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1518020);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Builds the new block in three parts: elements from the old start up to the
                // position, then the value, then the elements from the position to the old used
                // end; register 2 holds the write address throughout.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                bool nothingBefore = (ctx->GetU64(3) == ctx->GetU64(17));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!nothingBefore)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    bool headDone;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        headDone = (ctx->GetU64(3) == ctx->GetU64(4));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                    } while (!headDone);
                }
                // The value is copied before the old block is released, so a value address inside
                // the old storage still reads the element.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                // A position equal to the old used end is an append, and the tail copy is skipped.
                bool nothingAfter = (ctx->GetU64(5) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                if (!nothingAfter)
                {
                    bool tailDone;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        tailDone = (ctx->GetU64(5) == ctx->GetU64(3));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                    } while (!tailDone);
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // After the copies, register 2 points just past the last written element; it
                // becomes the new used end in register 17, which no longer needs the position.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                // Same register-only stride from old start to old used end as in the reserve
                // routines, after which a non-zero old start in register 4 goes to sub_003C0540.
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                bool oldEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!oldEmpty)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                }
                bool noOldBuffer = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
                if (!noOldBuffer)
                {
                    ctx->SetU64(31, 1518216);
                    sub_003C0540(ctx, ram);
                    // New storage end is recomputed after the release call, since the call may
                    // change register 2.
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
                }
                // Header fields are written only after all copies and the release: used end,
                // storage end, then start.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            }
            // Epilogue restores registers 16-20 and the return address, pops the frame, then
            // passes the return address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same reserve logic as sub_001727B0, step for step; only the entry address given to
        /// CheckEntry and the return addresses stored before each call differ.
        /// </summary>
        public static unsafe void sub_00172AB8(CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1518264, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // Unsigned comparison of capacity in elements against the requested count in register
            // 5; a result of zero means the storage is already large enough.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(5)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            else
            {
                bool countIsZero = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                if (!countIsZero)
                {
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 3));
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1518360);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Copies [old start, old used end) into the new block, 8 bytes per step.
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                bool isEmpty = (ctx->GetU64(2) == ctx->GetU64(18));
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                if (!isEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    bool copyDone;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                        copyDone = (ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (!copyDone);
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    bool walkDone;
                    do
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        walkDone = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (!walkDone);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                // The release call runs only for a non-zero old start; the old used end is read
                // after it in both branches.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                }
                else
                {
                    ctx->SetU64(31, 1518492);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                }
                // Header rewrite as in sub_001727B0: storage end = new start + byte size, then
                // start, then used end = new start + old byte length rounded down to whole
                // elements.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(20));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
