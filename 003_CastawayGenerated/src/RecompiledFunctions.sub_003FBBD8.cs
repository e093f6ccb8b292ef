/*
 * Rebuilds an array of 12-byte entries for the object passed in register 4, listing those 224-byte
 * records from the structure passed in register 5 that match at least one of the object's 80-byte
 * elements. It first hands every entry's word at +8, and then the old array at offset 72, to
 * sub_00412CE0, and zeroes the count at offset 76. It then gathers matching record indices into a
 * temporary buffer taken from sub_00412C50, and copies the matching record addresses into a new
 * array of count*12 bytes, also from sub_00412C50. Register 2 returns 1 when that array is built
 * and 0 otherwise.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the MIPS convention: 4 and 5 carry arguments, 2 carries the result, 29 is
    /// the stack pointer and 31 the return address. Register 0 reads as zero, so "x + register 0"
    /// is a plain copy.
    /// </summary>
    public static unsafe void sub_003FBBD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x003FBBD8u, ctx, ram)) return;
        // Reserves a 112-byte frame. Registers 16–21 are saved as 128-bit values at offsets 96
        // down to 16, and register 31 at offset 0. The restore block at the end must use the same
        // offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        // Register 19 holds the second argument for the whole call; its word at +4 is the record
        // count N, and its word at +0 is the base of the 224-byte records.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // With N equal to 0, nothing is released or rebuilt. Offsets 72 and 76 of the object are
        // left as they were, and the result is 0.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 21 keeps 5832704, so each later "register 21 - 16576" rebuilds the same
            // first argument that every call to sub_00412C50 and sub_00412CE0 receives.
            ctx->SetS32(4, (int)5832704);
            // The buffer size is N*4 bytes, one 32-bit index per record; for N = 5 that is 20
            // bytes.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -16576));
            // Register 31 is loaded before each call so that the callee's return goes to the given
            // address.
            ctx->SetU64(31, 4176936UL);
            ctx->SetS32(6, (int)16);
            sub_00412C50(ctx, ram);
            // Register 20 keeps the returned buffer until the final sub_00412CE0 call.
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // Clears the old array: i in register 18 counts up to the word at offset 76, which
                // is re-read every pass, and register 16 steps 12 bytes per entry.
                if (!(ctx->GetS64(2) <= 0L))
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
                        ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        // A zero word at entry+8 is skipped. Any other value is passed to
                        // sub_00412CE0 and then zeroed.
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                        }
                        else
                        {
                            ctx->SetU64(31, 4176996UL);
                            ctx->SetS32(4, (int)(ctx->GetS32(21) + -16576));
                            sub_00412CE0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
                            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                        }
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 12));
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
                // After the entries, the array pointer itself goes to sub_00412CE0, and both the
                // pointer and the count are cleared. From here on, offset 76 counts the matches.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
                ctx->SetU64(31, 4177040UL);
                ctx->SetS32(4, (int)(ctx->GetS32(21) + -16576));
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 72), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // Outer loop over record index j (register 10, next value kept in 16), from 0 to N-1.
            // The element count M is read from offset 24, which is 4 past the array pointer at
            // offset 20.
            if (!(ctx->GetS64(2) <= 0L))
            {
                ctx->SetS32(15, (int)(ctx->GetS32(17) + 20));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(15) + 4)));
                while (true)
                {
                    // Register 13 is the per-record match flag, and register 9 counts elements.
                    // Registers 11 and 12 both walk the element array in 80-byte steps.
                    ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, (int)(ctx->GetS32(10) + 1));
                    if (!(ctx->GetS64(2) <= 0L))
                    {
                        ctx->SetU64(14, ctx->GetU64(15) + ctx->GetU64(0));
                        ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(18, (int)224);
                        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                            ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(12)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                            // An element with a zero word at +12 has no list and cannot match.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(14) + 4)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                // The element's list has P slots (word at +44), 4 bytes apart,
                                // starting at the address in word +12. Only the first byte of each
                                // slot is examined.
                                if (!(ctx->GetS64(2) <= 0L))
                                {
                                    // The record offset is j*224. For j = 2, the record starts 448
                                    // bytes past the record base.
                                    var m0 = (long)ctx->GetS32(10) * ctx->GetS32(18);
                                    ctx->LO = (ulong)(int)m0;
                                    ctx->HI = (ulong)(int)(m0 >> 32);
                                    ctx->SetS32(8, (int)m0);
                                    ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(11)));
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44)));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                                    do
                                    {
                                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                                        // A zero byte is skipped. A nonzero byte b matches when
                                        // 2*b equals the record's byte at +128. For example, b = 5
                                        // matches a stored 10. Because both values are
                                        // zero-extended, b of 128 or more can never match.
                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
                                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(8)));
                                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 128)));
                                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
                                            if (ctx->GetU64(3) == ctx->GetU64(4))
                                            {
                                                ctx->SetS32(13, (int)1);
                                                break;
                                            }
                                        }
                                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? 1UL : 0UL);
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                                }
                                if (ctx->GetU64(13) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(14) + 4)));
                                }
                                else
                                {
                                    // Stores j into the buffer at position count (count*4 bytes
                                    // in), then increments offset 76. The element loop is left, so
                                    // each record index is added at most once.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(10));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), ctx->GetU32(3));
                                    break;
                                }
                            }
                            ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                            ctx->SetS32(12, (int)(ctx->GetS32(12) + 80));
                            ctx->SetU64(2, ctx->GetS64(9) < ctx->GetS64(2) ? 1UL : 0UL);
                            ctx->SetS32(11, (int)(ctx->GetS32(11) + 80));
                        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                    // The loop ends once j+1 reaches N, which is re-read from the second
                    // argument's +4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(10) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(15) + 4)));
                }
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
            ctx->SetS32(16, (int)12);
            // With no matches, the temporary buffer is handed back through sub_00412CE0 and the
            // result is 0. Offset 72 stays zero from the earlier clearing.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(ctx->GetS32(21) + -16576));
                ctx->SetU64(31, 4177300UL);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00412CE0(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(6, (int)16);
                // The new array is count*12 bytes; for 3 matches that is 36 bytes, requested with
                // the same 16 as the first call.
                var m1 = (long)ctx->GetS32(5) * ctx->GetS32(16);
                ctx->LO = (ulong)(int)m1;
                ctx->HI = (ulong)(int)(m1 >> 32);
                ctx->SetS32(5, (int)m1);
                ctx->SetS32(4, (int)(ctx->GetS32(21) + -16576));
                ctx->SetU64(31, 4177328UL);
                ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                sub_00412C50(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // The new array pointer is stored at offset 72 before it is filled, so later reads
                // of offset 72 see the new array.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 72), ctx->GetU32(2));
                var m2 = (long)ctx->GetS32(6) * ctx->GetS32(16);
                ctx->LO = (ulong)(int)m2;
                ctx->HI = (ulong)(int)(m2 >> 32);
                // sub_0047C480 receives the new array, 0, and count*12, which is taken from LO.
                ctx->SetU64(6, ctx->LO);
                ctx->SetU64(31, 4177356UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Walks the index buffer with register 5, 4 bytes per step, and the new array with
                // register 7, 12 bytes per step. Each entry's first word becomes the record base
                // plus index*224.
                if (!(ctx->GetS64(3) <= 0L))
                {
                    ctx->SetS32(8, (int)224);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                        var m3 = (long)ctx->GetS32(2) * ctx->GetS32(8);
                        ctx->LO = (ulong)(int)m3;
                        ctx->HI = (ulong)(int)(m3 >> 32);
                        ctx->SetS32(2, (int)m3);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
                        ctx->SetS32(3, (int)(ctx->GetS32(7) + ctx->GetS32(3)));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 12));
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
                // The temporary index buffer goes to sub_00412CE0. The result of 1 signals that
                // the array at offset 72 now holds count entries.
                ctx->SetS32(4, (int)(ctx->GetS32(21) + -16576));
                ctx->SetU64(31, 4177448UL);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00412CE0(ctx, ram);
                ctx->SetS32(2, (int)1);
            }
        }
        // Restores registers 16–21 and 31 from the offsets used at entry, and releases the
        // 112-byte frame before returning to the restored address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
