/*
 * Inserts one 16-byte element into a contiguous array at a given position, and also provides a
 * second entry that releases a stack frame and continues into the next routine. sub_00241E90 takes
 * the array header in register 4, with begin, end and capacity-end words at offsets 0, 4 and 8. It
 * takes the insertion position in register 5 and a pointer to the source element in register 6.
 * When there is spare capacity it shifts the tail up one slot in place; otherwise it gets a buffer
 * for twice the element count (at least one) from sub_003C0748, copies the prefix, the new element
 * and the suffix into it, passes the old buffer to sub_003C0540 and rewrites the header. Registers
 * follow the MIPS convention: 29 is the stack pointer, 31 the return address, 16 to 20 are
 * preserved across calls, and register 0 reads as zero, so "x + r0" is a plain move.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Saves registers 16 to 20 as full 128-bit values, plus the return address, in a 96-byte
        /// frame, because the copies and calls below overwrite them; all of them are restored
        /// before OnReturn.
        /// </summary>
        public static unsafe void sub_00241E90(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry skips the whole body before the stack pointer is
            // changed.
            if (RuntimeDispatcher.CheckEntry(0x241E90, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // Register 16 keeps the insertion position and register 17 the header address across
            // the calls below; register 18 holds the source element pointer.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // Loads end and capacity end; if they are equal the buffer is full and the
            // reallocating branch runs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                // A source element at or after the position but before end is itself shifted up
                // one slot, so it is read from source + 16. For example, position 0x1000, end
                // 0x1040 and source 0x1020 give a read from 0x1030. A source before the position,
                // or outside the array, is read where it is.
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(16) ? 1UL : 0UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(3) ? 1UL : 0UL);
                    ctx->SetS32(4, ctx->GetS32(18) + 16);
                    if (ctx->GetU64(2) == 0) ctx->SetU64(4, ctx->GetU64(18));
                }
                // Builds a new last slot at end by copying the 16 bytes at end - 16; the large
                // constants wrap to -9, -16, -1 and -8 under 32-bit addition. Each doubleword
                // moves through a left/right pair, which works on unaligned addresses.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967287);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967280);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8);
                // Moves the elements in [position, end - 16) up by 16 bytes, walking backwards so
                // that no element is overwritten before it is read; when end - 16 equals the
                // position, the loop is skipped.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -16);
                if (ctx->GetU64(2) != ctx->GetU64(16)) do {
                    ctx->SetS32(3, ctx->GetS32(3) + -16);
                    ctx->SetS32(2, ctx->GetS32(2) + -16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 0);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8);
                } while (ctx->GetU64(2) != ctx->GetU64(16));
                // Writes the source element into the freed slot at the position, then stores the
                // new end, 16 bytes further on.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 0);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
            } else {
                // The new capacity in elements is twice the current count, or 1 when the array is
                // empty. For example, begin 0x2000 and end 0x2030 give a count of 3 and a capacity
                // of 6, which is 96 bytes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(3));
                ctx->SetS32(5, 4980736);
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    // Sets up the arguments for sub_003C0748: the byte count in register 4, two
                    // addresses built from 0x4C0000 in registers 5 and 8, zeros in registers 6 and
                    // 7, and 209 in register 9. The call's result in register 2 becomes the new
                    // buffer in register 19.
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 4);
                    ctx->SetS32(8, 4980736);
                    ctx->SetS32(5, ctx->GetS32(5) + -30096);
                    ctx->SetS32(8, ctx->GetS32(8) + -30088);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    // Register 31 holds the guest return address for the call, and register 20
                    // keeps the byte size for computing the capacity end later.
                    ctx->SetU64(31, 0x241FB4UL);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    // A zero capacity leaves both the new buffer pointer and its size at zero.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Copies the prefix [begin, position) forward into the new buffer; register 2
                // stops at the slot reserved for the new element.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (ctx->GetU64(3) != ctx->GetU64(16)) {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    do {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 8);
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                        ctx->SetS32(2, ctx->GetS32(2) + 16);
                    } while (ctx->GetU64(3) != ctx->GetU64(4));
                }
                // The source element is read from its original address, because the old buffer
                // stays intact until it is handed to sub_003C0540 below.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 0);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 15);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 8);
                // Copies the suffix [position, end) after the new element; register 2 ends one
                // past the last copied element and becomes the new end in register 16.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                if (ctx->GetU64(5) != ctx->GetU64(3)) do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 0);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8);
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                } while (ctx->GetU64(5) != ctx->GetU64(3));
                // Reloads the old begin into register 4, which serves both as the argument to
                // sub_003C0540 and as the null test below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                    while (true) {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == 0) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    }
                }
                // A null old begin means there was no previous buffer, so the release call is
                // skipped.
                bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is computed again after the call because the callee may overwrite it;
                // it holds new begin plus byte size, which is the capacity end.
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
                if (!noBuffer) {
                    ctx->SetU64(31, 0x2420A8UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
                }
                // Rewrites the header with the new end, capacity end and begin.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
            }
            // Restores the saved registers and the stack pointer, then returns through the
            // dispatcher using register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases 144 bytes of stack and continues straight into sub_002420E0 without calling
        /// OnReturn, so that routine runs with this caller's return address still in register 31.
        /// </summary>
        public static unsafe void sub_002420D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2420D8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            sub_002420E0(ctx, ram);
        }
    }
}
