/*
 * Resizes an array of 224-byte records described by a three-word header: data pointer at offset 0,
 * count at 4 and capacity at 8. Register 4 points at the header, register 5 holds the new count,
 * and register 6 holds the requested capacity, with the new count used instead when register 6 is
 * zero. When shrinking, each dropped record is passed to a function reached through the pointer
 * stored at its offset 220. If the requested capacity differs from the stored one, a new buffer is
 * obtained from sub_00412C50 and its records are initialized and filled from the old records,
 * preserving their offset-220 word. The old records then go through the same indirect call, and
 * the old buffer goes to sub_00412CE0. A zero capacity releases the buffer and clears the header,
 * and records added by growth are initialized in place at the end.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0044CB70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken over this entry address, the whole body is
        // skipped, including the frame setup and the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0044CB70u, ctx, ram))
            return;

        // Opens a 192-byte stack frame in register 29. Registers 16–23 and 30 are saved as full
        // 128-bit values, register 31 as 64 bits, and FPU registers 20 and 21 as 32 bits. The
        // epilogue restores them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        // Register 0 always reads as zero, so adding it is a plain move; register 18 keeps the
        // header pointer until the final fill loop reuses it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 23 is the target capacity; it defaults to the new count and is replaced by
        // register 6 below whenever that argument is nonzero.
        ctx->SetU64(23, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // Register 21 holds the current count, so register 2 becomes 1 only when shrinking (new
        // count below current count).
        ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetU64(2, ((ctx->GetS64(20) < ctx->GetS64(21)) ? 1UL : 0UL));
        var var_L_0044CBE0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (ctx->GetU64(6) != 0) { ctx->SetU64(23, ctx->GetU64(6)); }
        if (!var_L_0044CBE0)
        {
            ctx->SetS32(2, 224);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            {
                // Record offset is index times 224. The full product updates LO/HI, but only the
                // low 32 bits are used; for example, new count 3 gives byte offset 672.
                var __prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)__prod);
                ctx->HI = unchecked((ulong)(int)(__prod >> 32));
                ctx->SetS32(2, unchecked((int)__prod));
            }
            // The loop counter is old minus new minus one and the loop stops once it reaches -1,
            // so it runs old minus new times. For example, going from 5 records to 2 gives a
            // counter of 2, which yields three iterations, one for each of records 2, 3 and 4.
            ctx->SetS32(17, ctx->GetS32(21) - ctx->GetS32(20));
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            ctx->SetS32(3, -1);
            var var_L_0044CCF4 = ctx->GetU64(17) == ctx->GetU64(3);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
            if (!var_L_0044CCF4)
            {
                ctx->SetS32(19, -1);
                // The word at offset 220 of a record points to a table: the signed 16-bit value at
                // +8 adjusts the record address passed in register 4, and the word at +12 is the
                // call target.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220)));
                while (true)
                {
                    // Register 6 keeps the current record's address for the adjustment, and
                    // register 5 is fixed at 2 as the second argument. Register 16 is advanced
                    // before the call so it already points at the next record afterwards.
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(16, ctx->GetS32(16) + 224);
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8))));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
                    var __target = ctx->GetU32(2);
                    // Register 31 is loaded with the continuation address before every call,
                    // matching the return address the callee expects.
                    ctx->SetU64(31, 0x0044CC08u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    { RuntimeDispatcher.CallIndirect(__target, ctx, ram); }
                    if (ctx->GetU64(17) == ctx->GetU64(19))
                        break;
                    // The next record's table pointer is read only after the exit test, so nothing
                    // past the last dropped record is touched.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220)));

                }
            }
        }
        // A nonzero target capacity keeps a buffer; the else branch handles a zero capacity by
        // freeing everything.
        if (!(ctx->GetU64(23) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)));
            var var_L_0044CE64 = !(ctx->GetU64(2) == ctx->GetU64(23));
            ctx->SetS32(5, 224);
            // When the stored capacity already matches, no reallocation happens and only the count
            // is updated. Register 30 records whether the array grows, which the tail fill loop
            // uses.
            if (!var_L_0044CE64)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(20));
                ctx->SetU64(30, ((ctx->GetS64(21) < ctx->GetS64(20)) ? 1UL : 0UL));
            }
            else
            {
                // The allocation call receives this constant-derived address as its first
                // argument, the byte size (capacity times 224) as the second, and 16 as the third.
                // sub_00412CE0 later receives the same first argument when the old buffer is
                // released.
                ctx->SetS32(4, 5832704);
                {
                    var __prod = (long)ctx->GetS32(23) * (long)ctx->GetS32(5);
                    ctx->LO = unchecked((ulong)(int)__prod);
                    ctx->HI = unchecked((ulong)(int)(__prod >> 32));
                    ctx->SetS32(5, unchecked((int)__prod));
                }
                ctx->SetS32(4, ctx->GetS32(4) + -16576);
                ctx->SetS32(6, 16);
                ctx->SetU64(30, ((ctx->GetS64(21) < ctx->GetS64(20)) ? 1UL : 0UL));
                // Shifting left then right by 32 zero-extends the 32-bit byte size so that no sign
                // bits reach the allocator.
                ctx->SetU64(5, ctx->GetU64(5) << 32);
                ctx->SetU64(31, 0x0044CC70u);
                ctx->SetU64(5, ctx->GetU64(5) >> 32);
                { sub_00412C50(ctx, ram); }
                // The returned pointer is kept in register 22. If it is zero, none of the header
                // fields are written.
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                if (!(ctx->GetU64(22) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    // With no existing buffer there is nothing to carry over, so the new pointer
                    // is simply stored before capacity and count are set.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(22));
                    }
                    else
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                        // Register 19 becomes the smaller of the stored count and the new count,
                        // which is how many records are carried over. For example, 5 stored and 3
                        // new gives 3, while 2 stored and 6 new gives 2.
                        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(20)) ? 1UL : 0UL));
                        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0) { ctx->SetU64(19, ctx->GetU64(20)); }
                        var var_L_0044D060 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(17, ctx->GetS32(19) + -1);
                        if (!var_L_0044D060)
                        {
                            // 1065353216 and -1082130432 are the IEEE single-precision bit
                            // patterns of 1.0 and -1.0, written into each record below.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(1, -1082130432);
                            ctx->SetFpuBits(21, ctx->GetU32(1));
                            while (true)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(2, 5242880);
                                // Register 16 is advanced before the stores, so the wrapped
                                // negative offsets address the current record. For example,
                                // 4294967292 acts as -4, which is offset 220 of the record, and
                                // 4294967228 acts as -68, which is offset 156.
                                ctx->SetS32(16, ctx->GetS32(16) + 224);
                                ctx->SetS32(2, ctx->GetS32(2) + 23352);
                                ctx->SetS32(11, 1);
                                // Offset 220 receives the fixed table pointer built from 5242880
                                // plus 23352, offset 156 is cleared and offset 160 is set to 1,
                                // all before the call.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967292, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967228, ctx->GetU32(0));
                                // sub_0047C480 is called with the record start, zero and 148 as
                                // its arguments.
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967232, ctx->GetU32(11));
                                ctx->SetS32(6, 148);
                                ctx->SetU64(31, 0x0044CCE8u);
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                                { sub_0047C480(ctx, ram); }
                                // After the call, offsets 164, 148, 152 and 204 are cleared, and
                                // offsets 208, 212 and 216 receive 1.0, -1.0 and 1.0.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967236, ctx->GetU32(0));
                                ctx->SetS32(12, -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967220, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967224, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967276, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967280, ctx->GetFpuBits(20));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967284, ctx->GetFpuBits(21));
                                var var_L_0044D058 = ctx->GetU64(17) == ctx->GetU64(12);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967288, ctx->GetFpuBits(20));
                                if (var_L_0044D058)
                                    break;
                            }
                        }
                        // Register 8 walks the new buffer and register 6 walks the old one;
                        // register 7 counts down from the carried-over count minus one to -1.
                        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                        var var_L_0044D0B0 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(7, ctx->GetS32(19) + -1);
                        if (!var_L_0044D0B0)
                        {
                            ctx->SetS32(10, -1);
                            while (true)
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 220)));
                                ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(8));
                                ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                                // If either address is not a multiple of 8, the unaligned
                                // load/store pairs are used; otherwise plain 64-bit accesses are
                                // used. Both paths copy the same 224 bytes.
                                ctx->SetU64(2, ctx->GetU64(2) & 7);
                                var var_L_0044D120 = ctx->GetU64(2) == ctx->GetU64(0);
                                // The destination record's offset-220 word, set during
                                // initialization, is parked at the bottom of the stack frame
                                // because the 224-byte copy overwrites it. It is written back
                                // after the copy.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                                if (!var_L_0044D120)
                                {
                                    ctx->SetS32(2, ctx->GetS32(6) + 224);
                                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(9, ctx->GetS32(8) + 224);
                                    while (true)
                                    {
                                        // Each LoadDoubleLeft/LoadDoubleRight pair assembles one
                                        // unaligned 64-bit value, and the matching Store pair
                                        // writes it. Four registers move 32 bytes per pass.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, ctx->GetU32(4) + 7);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 13, ctx->GetU32(4));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 23);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 16);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(4) + 31);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(4) + 24);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, ctx->GetU32(5) + 7);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 13, ctx->GetU32(5));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(5) + 23);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(5) + 16);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(5) + 31);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(5) + 24);
                                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                                        // The chunk loop ends when the source pointer reaches the
                                        // end of the record (source plus 224), which is exactly
                                        // seven 32-byte passes.
                                        var var_L_0044D190 = ctx->GetU64(4) == ctx->GetU64(2);
                                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                                        if (var_L_0044D190)
                                            break;
                                    }
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                }
                                else
                                {
                                    // Register 3 holds the end of the current source record and
                                    // becomes the next source pointer, because register 6 is
                                    // overwritten as a data temporary during the copy.
                                    ctx->SetS32(2, ctx->GetS32(6) + 224);
                                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(9, ctx->GetS32(8) + 224);
                                    while (true)
                                    {
                                        ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
                                        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8));
                                        ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16));
                                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24));
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5), ctx->GetU64(13));
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU64(6));
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16, ctx->GetU64(11));
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU64(12));
                                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                                        var var_L_0044D2A0 = ctx->GetU64(4) == ctx->GetU64(2);
                                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                                        if (var_L_0044D2A0)
                                            break;
                                    }
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                }
                                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 220, ctx->GetU32(2));
                                var var_L_0044D2B8 = ctx->GetU64(7) == ctx->GetU64(10);
                                // Register 9 was set to the next destination record before the
                                // copy, so both pointers step by one record per iteration.
                                ctx->SetU64(8, ctx->GetU64(9) + ctx->GetU64(0));
                                if (var_L_0044D2B8)
                                    break;
                            }
                        }
                        // The header count has not been updated yet, so this pass calls each old
                        // record's indirect function over the full old count, using the same
                        // pattern as the shrink loop.
                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        var var_L_0044D320 = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                        if (!var_L_0044D320)
                        {
                            ctx->SetS32(19, -1);
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220)));
                            while (true)
                            {
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(16, ctx->GetS32(16) + 224);
                                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8))));
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
                                var __target = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0044CE30u);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                { RuntimeDispatcher.CallIndirect(__target, ctx, ram); }
                                if (ctx->GetU64(17) == ctx->GetU64(19))
                                    break;
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220)));

                            }
                        }
                        // The old buffer is released through sub_00412CE0 only after all of its
                        // records have been processed, and then the header switches to the new
                        // buffer.
                        ctx->SetS32(13, 5832704);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                        ctx->SetU64(31, 0x0044CE48u);
                        ctx->SetS32(4, ctx->GetS32(13) + -16576);
                        { sub_00412CE0(ctx, ram); }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(22));
                    }
                    // Capacity and count are written last, and only on the path where allocation
                    // returned a nonzero pointer.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(20));
                }
            }
        }
        else
        {
            // With a zero target capacity, the current buffer is released and all three header
            // words are cleared. Register 30 is still set from the old and new counts.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            ctx->SetU64(31, 0x0044CC2Cu);
            ctx->SetU64(30, ((ctx->GetS64(21) < ctx->GetS64(20)) ? 1UL : 0UL));
            { sub_00412CE0(ctx, ram); }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        }
        // Register 30 is 1 only when the new count exceeds the old one, and only then are the
        // extra records initialized.
        var var_L_0044D338 = ctx->GetU64(30) == ctx->GetU64(0);
        ctx->SetS32(2, 224);
        if (!var_L_0044D338)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            {
                var __prod = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)__prod);
                ctx->HI = unchecked((ulong)(int)(__prod >> 32));
                ctx->SetS32(2, unchecked((int)__prod));
            }
            // Iterates new minus old times from record index old. For example, going from 2 to 5
            // records gives a counter of 2, which initializes records 2, 3 and 4.
            ctx->SetS32(17, ctx->GetS32(20) - ctx->GetS32(21));
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            ctx->SetS32(3, -1);
            var var_L_0044D3F0 = ctx->GetU64(17) == ctx->GetU64(3);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            if (!var_L_0044D3F0)
            {
                // Registers 18, 19 and 20 are reused here: register 20 holds the offset-220 table
                // pointer, register 19 holds 1, and register 18 holds the -1 loop sentinel. The
                // header pointer is no longer needed at this point.
                ctx->SetS32(2, 5242880);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(20, ctx->GetS32(2) + 23352);
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(19, 1);
                ctx->SetS32(18, -1);
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 224);
                    ctx->SetS32(6, 148);
                    // The stores mirror the initialization loop above: the same wrapped offsets
                    // relative to the already-advanced register 16, the same call to sub_0047C480
                    // with 0 and 148, and the same float values.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967292, ctx->GetU32(20));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967228, ctx->GetU32(0));
                    ctx->SetU64(31, 0x0044CEC4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967232, ctx->GetU32(19));
                    { sub_0047C480(ctx, ram); }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967236, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967220, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967224, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967276, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967280, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967284, ctx->GetFpuBits(21));
                    var var_L_0044D3EC = ctx->GetU64(17) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967288, ctx->GetFpuBits(20));
                    if (var_L_0044D3EC)
                        break;
                }
            }
        }
        // Restores the saved registers from the frame offsets written at entry, then releases the
        // 192 bytes before returning to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
