/*
 * Resizes a block whose header, addressed by register 4, holds a data pointer at +0, an element
 * count at +4 and a capacity at +8, with 36-byte elements. The new count comes from register 5,
 * and the new capacity from register 6 when that is nonzero. Shrinking first runs a per-element
 * call, taken from a table that each element's first word points to, on every element past the new
 * count. A capacity change gets a new buffer from sub_00412C50, sets up and copies the kept
 * elements, runs the call on each old element and passes the old buffer to sub_00412CE0, while a
 * zero capacity just passes the buffer on and clears the header. Growing ends by writing constant
 * initial values into each added element, and registers 16 to 23, 30 and 31 are saved in a
 * 176-byte frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Generated signature must match indirect call pointer.")]
        public static unsafe void sub_0044BAE0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, the method returns at once and
            // none of the body below runs, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x44BAE0u, ctx, ram)) return;
            // Opens a 176-byte frame on the register-29 stack; the saves below use offsets that
            // the restores at the end mirror, so the two lists must stay in step.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-176);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)128), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112), ctx->GetVec(19));
            // Register 0 reads as zero, so adding it is a plain copy. Register 18 keeps the header
            // address, register 19 the requested count, and register 22 starts as that count,
            // which is the capacity target unless register 6 overrides it below.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64), ctx->GetVec(22));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)160), ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)144), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96), ctx->GetVec(20));
            // Register 20 holds the current count from header offset 4, and register 2 then flags
            // whether the requested count is smaller, which selects the shrinking loop.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)4)));
            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(19)) < (long)(ctx->GetS64(20))) ? 1 : 0));
            var branch1 = (ctx->GetU64(2) == ctx->GetU64(0));
            // A nonzero register 6 replaces the capacity target, while zero keeps the requested
            // count as the target.
            if (!(ctx->GetU64(6) == 0))
                ctx->SetU64(22, ctx->GetU64(6));
            if (!branch1)
            {
                ctx->SetS32(2, (int)36);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                // MULT-style product: LO and HI receive the low and high 32 bits, and register 2
                // gets the byte offset of the first element to drop at 36 bytes per element, so a
                // requested count of 3 gives 108.
                long result = ((long)(ctx->GetS32(19))) * ((long)(ctx->GetS32(2)));
                ctx->LO = (ulong)(long)((int)result);
                ctx->HI = (ulong)(long)((int)(result >> 32));
                ctx->SetS32(2, (int)result);
                // Register 17 counts down from old minus new minus one, and the loop stops once it
                // reaches -1. Old 5 and new 2 gives 2, 1, 0, which makes three calls, for elements
                // 2, 3 and 4.
                ctx->SetS32(17, (int)(ctx->GetS32(20) - ctx->GetS32(19)));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                ctx->SetS32(3, (int)-1);
                var branch2 = (ctx->GetU64(17) == ctx->GetU64(3));
                ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                if (!branch2)
                {
                    ctx->SetS32(21, (int)-1);
                    // Each element's first word points to a table. The signed halfword at +48 is
                    // added to the element address to form the first argument, the word at +52 is
                    // the call target, and 2 is passed as the second argument.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)0)));
                    while (true)
                    {
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)2);
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)36));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)48)));
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)52)));
                        var call1 = ctx->GetU32(2);
                        // The return point goes into register 31 before the indirect call, as a
                        // MIPS jump-and-link would leave it.
                        ctx->SetU64(31, 0x44BB70ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(call1, ctx, ram);
                        // The exit test runs after the call, so every counted element gets its
                        // call before the loop ends, and register 3 is loaded for the next element
                        // only when the loop continues.
                        if (ctx->GetU64(17) == (ulong)(long)((long)(ctx->GetS64(21)))) break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)0)));
                    }
                }
            }
            // A zero capacity target, possible only when both the requested count and register 6
            // are zero, passes the data pointer to sub_00412CE0 together with the constant built
            // in register 4, then clears pointer, capacity and count.
            if (ctx->GetU64(22) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)5767168);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)21856));
                ctx->SetU64(31, 0x44BB94ul);
                // Register 30 flags growth (old count below requested), and the tail uses it to
                // set up the added elements; it is computed in each of the three paths.
                ctx->SetU64(30, (ulong)(((long)(ctx->GetS64(20)) < (long)(ctx->GetS64(19))) ? 1 : 0));
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0), (uint)ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)8), (uint)ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)4), (uint)ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)8)));
                // A matching capacity needs no new buffer, so only the count is updated.
                var sameCapacity = (ctx->GetU64(2) == ctx->GetU64(22));
                ctx->SetS32(5, (int)36);
                if (sameCapacity)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)4), (uint)ctx->GetU64(19));
                    ctx->SetU64(30, (ulong)(((long)(ctx->GetS64(20)) < (long)(ctx->GetS64(19))) ? 1 : 0));
                }
                else
                {
                    ctx->SetS32(4, (int)5767168);
                    // The byte size for sub_00412C50 is capacity times 36. Shifting left and then
                    // right by 32 clears the upper half of register 5, so capacity 2 passes 72,
                    // and register 6 passes 16.
                    long result1 = ((long)(ctx->GetS32(22))) * ((long)(ctx->GetS32(5)));
                    ctx->LO = (ulong)(long)((int)result1);
                    ctx->HI = (ulong)(long)((int)(result1 >> 32));
                    ctx->SetS32(5, (int)result1);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)21856));
                    ctx->SetS32(6, (int)16);
                    ctx->SetU64(30, (ulong)(((long)(ctx->GetS64(20)) < (long)(ctx->GetS64(19))) ? 1 : 0));
                    ctx->SetU64(5, ctx->GetU64(5) << 32);
                    ctx->SetU64(31, 0x44BBD8ul);
                    ctx->SetU64(5, ctx->GetU64(5) >> 32);
                    sub_00412C50(ctx, ram);
                    // Register 21 keeps the new buffer from register 2; when it is zero, nothing
                    // in the header is written.
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0)));
                        // With no old buffer there is nothing to move, so the new pointer is
                        // stored directly, followed by capacity and count below.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0), (uint)ctx->GetU64(21));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)4)));
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            // Register 6 becomes the smaller of the old and requested counts,
                            // since the old count is kept only when it is below the requested one;
                            // old 5 and requested 2 gives 2.
                            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3)) < (long)(ctx->GetS64(19))) ? 1 : 0));
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0)
                                ctx->SetU64(6, ctx->GetU64(19));
                            var branch3 = (ctx->GetU64(6) == ctx->GetU64(0));
                            // Sets up that many elements in the new buffer, zeroing offset 32 and
                            // writing the constant from register 5 at offset 0. Register 3 counts
                            // down from the count minus one to -1.
                            ctx->SetS32(3, (int)(ctx->GetS32(6) + (int)-1));
                            if (!branch3)
                            {
                                ctx->SetS32(2, (int)5242880);
                                ctx->SetS32(7, (int)-1);
                                ctx->SetS32(5, (int)(ctx->GetS32(2) + (int)4432));
                                bool branch4;
                                do
                                {
                                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)-1));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)32), (uint)ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)36));
                                    branch4 = (ctx->GetU64(3) != ctx->GetU64(7));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (uint)ctx->GetU64(5));
                                } while (branch4);
                            }
                            ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0)));
                            var branch5 = (ctx->GetU64(6) == ctx->GetU64(0));
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + (int)-1));
                            if (!branch5)
                            {
                                // Copies the kept elements from the old buffer to the new one, 36
                                // bytes apart. The destination's first word is parked in the stack
                                // slot at offset 0, bytes 0 to 31 move as four unaligned
                                // doubleword load and store pairs, the word at 32 is copied, and
                                // the parked word is written back. The destination therefore keeps
                                // the first word set by the loop above.
                                ctx->SetS32(6, (int)-1);
                                bool branch6;
                                do
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0)));
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)-1));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), (uint)ctx->GetU64(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + (uint)7)); Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(5) + (uint)0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + (uint)15)); Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + (uint)8));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + (uint)23)); Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(5) + (uint)16));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(5) + (uint)31)); Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(5) + (uint)24));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + (uint)7)); Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + (uint)0));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + (uint)15)); Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + (uint)8));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + (uint)23)); Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + (uint)16));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + (uint)31)); Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + (uint)24));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)32)));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)32), (uint)ctx->GetU64(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)36));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0), (uint)ctx->GetU64(2));
                                    branch6 = (ctx->GetU64(4) != ctx->GetU64(6));
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)36));
                                } while (branch6);
                            }
                            // Every old element, counted from the count still in the header, gets
                            // the same table call as in the shrinking loop, with register 23 as
                            // the -1 stop value; an old count of 0 skips the loop.
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)4)));
                            ctx->SetS32(2, (int)-1);
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                            var branch7 = (ctx->GetU64(17) == ctx->GetU64(2));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0)));
                            if (!branch7)
                            {
                                ctx->SetS32(23, (int)-1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)0)));
                                while (true)
                                {
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)2);
                                    ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)36));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)48)));
                                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)52)));
                                    var call2 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x44BCF0ul);
                                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(call2, ctx, ram);
                                    if (ctx->GetU64(17) == (ulong)(long)((long)(ctx->GetS64(23)))) break;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)0)));
                                }
                            }
                            // The old buffer then goes to sub_00412CE0 with the same constant as
                            // the clearing path, and only after that does the new pointer replace
                            // it at offset 0.
                            ctx->SetS32(2, (int)5767168);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0)));
                            ctx->SetU64(31, 0x44BD08ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)21856));
                            sub_00412CE0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0), (uint)ctx->GetU64(21));
                        }
                        // Capacity and count are written after any move, both when there was no
                        // old buffer and when elements were moved.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)8), (uint)ctx->GetU64(22));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)4), (uint)ctx->GetU64(19));
                    }
                }
            }
            // When not growing, only register 16 is restored here, and the shared restores follow.
            if (ctx->GetU64(30) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)160)));
            }
            else
            {
                // The first added element sits at the data pointer plus old count times 36.
                // Register 5 counts from requested minus old minus one down to -1, so old 2 and
                // requested 5 sets up elements 2, 3 and 4, writing 0 at +32 and the same constant
                // as the kept-element setup at +0.
                ctx->SetS32(2, (int)36);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                long result2 = ((long)(ctx->GetS32(20))) * ((long)(ctx->GetS32(2)));
                ctx->LO = (ulong)(long)((int)result2);
                ctx->HI = (ulong)(long)((int)(result2 >> 32));
                ctx->SetS32(2, (int)result2);
                ctx->SetS32(5, (int)(ctx->GetS32(19) - ctx->GetS32(20)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-1));
                ctx->SetS32(3, (int)-1);
                var branch8 = (ctx->GetU64(5) == ctx->GetU64(3));
                ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                if (!branch8)
                {
                    ctx->SetS32(2, (int)5242880);
                    ctx->SetS32(6, (int)-1);
                    ctx->SetS32(3, (int)(ctx->GetS32(2) + (int)4432));
                    bool branch9;
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-1));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)32), (uint)ctx->GetU64(0));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)36));
                        branch9 = (ctx->GetU64(5) != ctx->GetU64(6));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (uint)ctx->GetU64(3));
                    } while (branch9);
                }
                // Register 16 is restored in each branch before the common restores below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)160)));
            }
            // The restores read back the slots the saves wrote, then the 176-byte frame is
            // released and control returns through the address reloaded into register 31.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)144)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)128)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)176));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
