/*
 * Resizes a record in emulated memory whose three words hold an element-array pointer, an element
 * count and a capacity; each 12-byte element in turn begins with an item pointer and an item
 * count, and items are also 12 bytes. Register 4 gives the record, register 5 the new count and
 * register 6 a capacity that falls back to the new count when zero. Elements past the new count
 * are handed to sub_003BFF60, which also receives sub_003BD250's result. Then a changed capacity
 * gets a new array from sub_003BFB58, the kept elements are deep-copied into it via sub_00101548,
 * the old array goes to sub_003BFF60, and the new array is installed; a zero capacity instead
 * clears the record. When the count grows, the added slots are zeroed, using a flag carried in the
 * 176-byte stack frame.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Auto-generated from MIPS at 0x00101750.</summary>
    public static unsafe void sub_00101750(Core.CpuContext* ctx, byte* ram)
    {
        // Entry check against this function's own address, since 1054544 is 0x00101750 in decimal.
        // When the dispatcher returns true, the body does not run and the return hook at the end
        // is skipped too.
        if (Core.RuntimeDispatcher.CheckEntry((uint)1054544, ctx, ram)) return;
        // Opens a 176-byte frame. Registers 16–23 and 30 are saved as full 128-bit values and
        // register 31 as 64 bits, so the calls below can reuse them. Frame word 0 holds the
        // requested capacity, word 4 the new array and word 8 the grow flag.
        ctx->SetS32(29, (ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)96), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(22));
        // Adding register 0, which always reads zero, is a plain copy. Register 20 keeps the
        // record address and register 22 the new count across every call below.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)160), ctx->GetVec(16));
        ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)144), ctx->GetVec(17));
        ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)128), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)80), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + (uint)16), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(30));
        // Register 30 holds the count before resizing, read from record offset 4. The shrink loop
        // does not touch that field, so later reads of offset 4 on the copy path still see the old
        // count.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)4)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)0), (uint)ctx->GetU32(22));
        // The requested capacity is register 6 when nonzero, otherwise the new count. For example,
        // a new count of 4 with register 6 equal to 0 leaves 4 in frame word 0.
        if (ctx->GetU64(6) != 0ul) {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)0), (uint)ctx->GetU32(2));
        // Shrinking happens only when the new count is below the old one, by signed comparison; an
        // equal or larger count skips to the capacity step.
        ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(30) ? 1ul : 0ul));
        bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 12);
        if (!_cond)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            // The element stride is 12 bytes, so register 19 starts at the first element to drop;
            // a new count of 3 gives byte offset 36. LO and HI are set as the multiply leaves
            // them, but only the low 32 bits are used.
            var _mult = (long)(int)ctx->GetS32(22) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(_mult); ctx->HI = (ulong)(int)(_mult >> 32);
            ctx->SetS32(2, (int)_mult);
            // The loop counter is old − new − 1 and counts down to −1, so the body runs old − new
            // times. With old 5 and new 3, elements 3 and 4 are dropped.
            ctx->SetS32(5, (ctx->GetS32(30) - ctx->GetS32(22)));
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            ctx->SetS32(3, -1);
            bool _cond3 = (ctx->GetU64(5) == ctx->GetU64(3));
            ctx->SetS32(19, (ctx->GetS32(2) + ctx->GetS32(4)));
            if (!_cond3)
            {
                ctx->SetS32(21, -1);
                do {
                    ctx->SetU64(17, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetS32(18, (ctx->GetS32(5) + -1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 4u));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    bool _cond2 = (ctx->GetU64(2) == ctx->GetU64(21));
                    ctx->SetS32(19, (ctx->GetS32(17) + 12));
                    if (!_cond2)
                    {
                        ctx->SetS32(3, -1);
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        bool _condR2;
                        do {
                            _condR2 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        } while (_condR2);
                    }
                    // Before each call, register 31 is set to a resume address inside this
                    // function, as a jump-and-link would store it.
                    ctx->SetU64(31, 1054728ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    sub_003BD250(ctx, ram);
                    // The element's item pointer from offset 0 goes as register 5, with
                    // sub_003BD250's result as register 4, to sub_003BFF60. The counter survives
                    // the calls in register 18, and afterwards all three element words are zeroed.
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1054740ul);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)4), (uint)ctx->GetU32(0));
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)0), (uint)ctx->GetU32(0));
                    _cond = !(ctx->GetU64(5) == ctx->GetU64(21));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)8), (uint)ctx->GetU32(0));
                } while (_cond);
            }
        }
        // Capacity step: a nonzero requested capacity keeps or replaces the array. Zero, which
        // needs both register 6 and the new count to be zero, takes the branch that empties the
        // record.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 8u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            // When the requested capacity equals the one stored at offset 8, no array is built and
            // only the count at offset 4 is set to the new count.
            bool _cond2 = (ctx->GetU64(2) == ctx->GetU64(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            if (_cond2)
            {
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)4), (uint)ctx->GetU32(22));
                // The grow flag is 1 when old count < new count. Every branch stores it in frame
                // word 8, because the calls made before the final phase reuse registers 5–8.
                ctx->SetU64(7, (ctx->GetS64(30) < ctx->GetS64(22) ? 1ul : 0ul));
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)8), (uint)ctx->GetU32(7));
            }
            else
            {
                ctx->SetS32(16, 12);
                ctx->SetU64(8, (ctx->GetS64(30) < ctx->GetS64(22) ? 1ul : 0ul));
                var _mult2 = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(16);
                ctx->LO = (ulong)(int)(_mult2); ctx->HI = (ulong)(int)(_mult2 >> 32);
                ctx->SetS32(16, (int)_mult2);
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)8), (uint)ctx->GetU32(8));
                // The byte size is capacity × 12 truncated to 32 bits. Shifting left then
                // logically right by 32 zero-extends it, and the later arithmetic shift pair
                // sign-extends it for register 5; a capacity of 5 gives 60.
                ctx->SetU64(16, (ctx->GetU64(16) << 32));
                ctx->SetU64(31, 1054872ul);
                ctx->SetU64(16, (ctx->GetU64(16) >> 32));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(16) << 32));
                ctx->SetS64(5, (ctx->GetS64(5) >> 32));
                ctx->SetU64(31, 1054892ul);
                // sub_003BFB58 receives sub_003BD250's result, the byte size and zero. Its return
                // in register 2 becomes the new array; a zero return leaves the record's pointer,
                // count and capacity as they were.
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFB58(ctx, ram);
                _cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)4), (uint)ctx->GetU32(2));
                if (!_cond2)
                {
                    // With no old array there is nothing to copy or hand back, so control goes
                    // straight to installing the new array.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
                    bool _cond3 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
                    if (!_cond3)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 4u));
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(22) ? 1ul : 0ul));
                        ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                        // The number of elements carried over is min(old count, new count). Old 7
                        // and new 4 gives 4; old 2 and new 4 gives 2.
                        if (ctx->GetU64(2) == 0ul) {
                            ctx->SetU64(5, ctx->GetU64(22));
                        }
                        bool _cond4 = (ctx->GetU64(5) == ctx->GetU64(0));
                        // Zeroes that many 12-byte slots at the start of the new array before they
                        // are filled.
                        ctx->SetS32(3, (ctx->GetS32(5) + -1));
                        if (!_cond4)
                        {
                            ctx->SetS32(6, -1);
                            do {
                                ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                                ctx->SetS32(3, (ctx->GetS32(3) + -1));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + (uint)4), (uint)ctx->GetU32(0));
                                ctx->SetS32(4, (ctx->GetS32(4) + 12));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + (uint)0), (uint)ctx->GetU32(0));
                                _cond3 = !(ctx->GetU64(3) == ctx->GetU64(6));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + (uint)8), (uint)ctx->GetU32(0));
                            } while (_cond3);
                        }
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)4)));
                        ctx->SetS32(18, (ctx->GetS32(5) + -1));
                        _cond3 = (ctx->GetU64(5) == ctx->GetU64(0));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 0u));
                        if (!_cond3)
                        {
                            ctx->SetS32(23, -1);
                            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                            // Deep copy, one element per pass. Register 16 walks the old elements
                            // and register 21 the new ones, and the loop runs exactly the
                            // carried-over count of times, because the counter is decremented into
                            // register 4 before the break test.
                            do {
                                ctx->SetU64(17, (ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 1055024ul);
                                ctx->SetS32(19, (ctx->GetS32(19) + 12));
                                // sub_00101548 is called with the new element, the old element's
                                // item count and zero. Afterwards the new element's offset 0 is
                                // read as the copy destination, so the items are written wherever
                                // that call leaves the pointer.
                                sub_00101548(ctx, ram);
                                ctx->SetS32(21, (ctx->GetS32(21) + 12));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                                ctx->SetS32(4, (ctx->GetS32(18) + -1));
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0u));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                // Copies the old element's item count of 12-byte items. The first
                                // 8 bytes of each item move through register 5 with left/right
                                // double loads and stores, which work at addresses not aligned to
                                // 8; the last 4 bytes move as a word.
                                bool _cond5 = (ctx->GetU64(2) == ctx->GetU64(23));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0u));
                                if (!_cond5)
                                {
                                    ctx->SetS32(3, -1);
                                    bool _condR3;
                                    do {
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(16) + 7u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(16));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(17) + 7u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(17));
                                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)8), (uint)ctx->GetU32(6));
                                        ctx->SetS32(16, (ctx->GetS32(16) + 12));
                                        _condR3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                        ctx->SetS32(17, (ctx->GetS32(17) + 12));
                                    } while (_condR3);
                                }
                                ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
                                if (ctx->GetU64(18) == ctx->GetU64(23)) break;
                                ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                            } while (true);
                        }
                        // Once copying is done, each old element up to the old count at offset 4
                        // has its item array passed to sub_003BFF60 and its three words zeroed, in
                        // the same walk the shrink loop uses.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)4)));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        _cond3 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 0u));
                        if (!_cond3)
                        {
                            ctx->SetS32(21, -1);
                            bool _cond6;
                            do {
                                ctx->SetU64(17, (ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetS32(18, (ctx->GetS32(3) + -1));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 4u));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                _cond6 = (ctx->GetU64(2) == ctx->GetU64(21));
                                ctx->SetS32(19, (ctx->GetS32(17) + 12));
                                if (!_cond6)
                                {
                                    ctx->SetS32(3, -1);
                                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                    bool _condR4;
                                    do {
                                        _condR4 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                    } while (_condR4);
                                }
                                ctx->SetU64(31, 1055200ul);
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(31, 1055212ul);
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_003BFF60(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)4), (uint)ctx->GetU32(0));
                                ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)0), (uint)ctx->GetU32(0));
                                _cond6 = !(ctx->GetU64(3) == ctx->GetU64(21));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(17) + (uint)8), (uint)ctx->GetU32(0));
                            } while (_cond6);
                        }
                        // The old element array itself then goes to sub_003BFF60, together with
                        // sub_003BD250's result.
                        ctx->SetU64(31, 1055240ul);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 0u));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1055252ul);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003BFF60(ctx, ram);
                    }
                    // Installs the new array: the pointer comes from frame word 4, the count is
                    // set to the new count, and the capacity is the requested value from frame
                    // word 0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)4)));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)0), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)0)));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)4), (uint)ctx->GetU32(22));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)8), (uint)ctx->GetU32(3));
                }
            }
        }
        else {
            // Zero capacity: the array at offset 0 is handed to sub_003BFF60 and all three record
            // words are cleared. The flag stored here is old < 0, so the final phase does nothing
            // for non-negative counts.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            ctx->SetU64(5, (ctx->GetS64(30) < ctx->GetS64(22) ? 1ul : 0ul));
            ctx->SetU64(31, 1054788ul);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)8), (uint)ctx->GetU32(5));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1054800ul);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)0), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)8), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(20) + (uint)4), (uint)ctx->GetU32(0));
        }
        // The final phase reads the grow flag from the frame, since the calls above reuse register
        // 5.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + (uint)8)));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)160)));
        }
        else {
            // When growing, the elements from the old count up to new count − 1 of the array at
            // offset 0 are zeroed. Old 2 and new 5 zeroes the slots at byte offsets 24, 36 and 48.
            ctx->SetS32(2, 12);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            var _mult3 = (long)(int)ctx->GetS32(30) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(_mult3); ctx->HI = (ulong)(int)(_mult3 >> 32);
            ctx->SetS32(2, (int)_mult3);
            ctx->SetS32(5, (ctx->GetS32(22) - ctx->GetS32(30)));
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            ctx->SetS32(3, -1);
            bool _cond3 = (ctx->GetU64(5) == ctx->GetU64(3));
            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
            if (!_cond3)
            {
                bool _condR5;
                do {
                    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                    ctx->SetS32(5, (ctx->GetS32(5) + -1));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + (uint)4), (uint)ctx->GetU32(0));
                    ctx->SetS32(4, (ctx->GetS32(4) + 12));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + (uint)0), (uint)ctx->GetU32(0));
                    _condR5 = !(ctx->GetU64(5) == ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + (uint)8), (uint)ctx->GetU32(0));
                } while (_condR5);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)160)));
        }
        // Restores the saved registers and the return address from the same offsets used at entry,
        // then gives back the 176-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 176));
        // Control leaves through the dispatcher's return hook with the restored register 31.
        Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
