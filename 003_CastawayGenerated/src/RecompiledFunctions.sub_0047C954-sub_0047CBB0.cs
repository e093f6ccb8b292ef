/*
 * Three string routines run over a CPU register file and guest RAM, taking pointer and count
 * arguments in registers 4, 5 and 6. The first copies a zero-terminated byte string and returns
 * the destination. The second counts the bytes before the first zero byte. The third compares at
 * most a given number of bytes and returns 0 or the difference of the first unequal bytes. When
 * the addresses are aligned, each routine first works on 8- or 16-byte blocks using a zero-byte
 * test, then a byte loop finishes from where the blocks stopped. Results go in register 2, and
 * control returns through OnReturn with register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies the string at register 5 to register 4, including its zero terminator. Whole blocks
    /// are copied only when both addresses are multiples of 8.
    /// </summary>
    public static unsafe void sub_0047C954(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x47c954, ctx, ram)) return;
        // Register 7 keeps the original destination for the return value, because register 4 is
        // reused below as a mask.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(5) | ctx->GetU64(7));
        // The OR of both addresses has its low three bits clear only if both are multiples of 8.
        // For example, 0x1000|0x2008 gives 0x3008, and &7 is 0, so blocks are used; a source of
        // 0x2009 sends the copy straight to the byte loop.
        ctx->SetU64(2, ctx->GetU64(8) & 7);
        var b_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 3 is the byte loop's write cursor, so unaligned input starts copying bytes at
        // the destination itself.
        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
        if (!b_0)
        {
            // A nonzero low nibble means at least one address is not a multiple of 16, so 8-byte
            // blocks are used instead of 16-byte ones.
            ctx->SetU64(2, ctx->GetU64(8) & 15);
            // Worked value: 32896 is 0x8080; the two 16-bit shifts give 0x808080808080, the 9-bit
            // shift gives 0x0101010101010000, and OR 257 leaves 0x0101010101010101 in register 9.
            ctx->SetU64(9, ctx->GetU64(0) | 32896);
            ctx->SetU64(9, ctx->GetU64(9) << 16);
            ctx->SetU64(9, ctx->GetU64(9) | 32896);
            ctx->SetU64(9, ctx->GetU64(9) << 16);
            ctx->SetU64(9, ctx->GetU64(9) | 32896);
            ctx->SetU64(9, ctx->GetU64(9) << 9);
            ctx->SetU64(9, ctx->GetU64(9) | 257);
            // Three 16-bit shifts of the same 0x8080 pattern build 0x8080808080808080 in register
            // 4.
            ctx->SetU64(4, ctx->GetU64(0) | 32896);
            ctx->SetU64(4, ctx->GetU64(4) << 16);
            ctx->SetU64(4, ctx->GetU64(4) | 32896);
            ctx->SetU64(4, ctx->GetU64(4) << 16);
            ctx->SetU64(4, ctx->GetU64(4) | 32896);
            ctx->SetU64(4, ctx->GetU64(4) << 16);
            ctx->SetU64(4, ctx->GetU64(4) | 32896);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                // (x - 0x0101…01) & ~x & 0x8080…80 is nonzero exactly when the doubleword holds a
                // zero byte. A 0x00 byte borrows to 0xFF and its complement also has bit 7 set, so
                // that bit survives both masks.
                ctx->SetU64(2, ctx->GetU64(10) - ctx->GetU64(9));
                ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(10)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                var f_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 6 is the block write cursor; if the first block already holds the
                // terminator it stays at the destination.
                ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                if (!f_0)
                {
                    bool g_0;
                    do
                    {
                        // A block is stored only after the test showed it has no zero byte, so the
                        // block holding the terminator is left for the byte loop. The next
                        // doubleword is read ahead for the loop condition.
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(10));
                        // Cursors advance through 32-bit adds whose results are sign-extended into
                        // the 64-bit register.
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(10)));
                        ctx->SetU64(3, ctx->GetU64(10) - ctx->GetU64(9));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                        g_0 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(6) + 8);
                    } while (g_0);
                }
            }
            else
            {
                // Order matters here: register 9's 0x01 mask is copied into both halves of vector
                // 10 before the load overwrites register 9. Likewise, vector 8 copies register 4's
                // 0x80 mask before Pcpyud replaces register 4.
                ctx->SetVec(10, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(9)));
                ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(4), ctx->GetVec(4)));
                // Psubb subtracts the 0x01 mask from each of the 16 bytes separately, so the
                // zero-byte test covers the whole quadword.
                ctx->SetVec(2, Ps2Mmi.Psubb(ctx->GetVec(9), ctx->GetVec(10)));
                ctx->SetVec(3, ~(ctx->GetVec(0) | ctx->GetVec(9)));
                ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(3));
                ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(8));
                // Pcpyud moves the upper doubleword of the test result into register 4's low half,
                // so the OR below checks all 16 bytes with one scalar compare.
                ctx->SetVec(4, Ps2Mmi.Pcpyud(ctx->GetVec(2), ctx->GetVec(9)));
                ctx->SetU64(3, ctx->GetU64(2) | ctx->GetU64(4));
                var c_0 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                if (!c_0)
                {
                    bool e_0;
                    do
                    {
                        // As in the 8-byte loop, only a block with no zero byte is written; the
                        // terminator's block is finished byte by byte.
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6), ctx->GetVec(9));
                        ctx->SetS32(5, ctx->GetS32(5) + 16);
                        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                        ctx->SetVec(2, Ps2Mmi.Psubb(ctx->GetVec(9), ctx->GetVec(10)));
                        ctx->SetVec(3, ~(ctx->GetVec(0) | ctx->GetVec(9)));
                        ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(3));
                        ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(8));
                        ctx->SetVec(4, Ps2Mmi.Pcpyud(ctx->GetVec(2), ctx->GetVec(9)));
                        ctx->SetU64(3, ctx->GetU64(2) | ctx->GetU64(4));
                        e_0 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(6) + 16);
                    } while (e_0);
                }
            }
            // The byte loop resumes at the block that holds the terminator: the source cursor
            // already points at it and the write cursor is set to match.
            ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        }
        bool k_0;
        do
        {
            // Each byte is stored before it is tested, so the terminating zero is copied before
            // the loop exits.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(2)));
            // Shifting left by 24 keeps only the low byte in the 32-bit value, so the test depends
            // on the copied byte alone.
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 24);
            k_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
        } while (k_0);
        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 the number of bytes before the first zero byte at the address in
    /// register 4. Aligned strings are first skipped a block at a time.
    /// </summary>
    public static unsafe void sub_0047CA6C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x47ca6c, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) & 7);
        var b_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 7 keeps the start address for the final subtraction.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b_0)
        {
            ctx->SetU64(3, ctx->GetU64(4) & 15);
            // Builds 0x0101010101010101 in register 2, as traced in the copy routine above.
            ctx->SetU64(2, ctx->GetU64(0) | 32896);
            ctx->SetU64(2, ctx->GetU64(2) << 16);
            ctx->SetU64(2, ctx->GetU64(2) | 32896);
            ctx->SetU64(2, ctx->GetU64(2) << 16);
            ctx->SetU64(2, ctx->GetU64(2) | 32896);
            ctx->SetU64(2, ctx->GetU64(2) << 9);
            ctx->SetU64(2, ctx->GetU64(2) | 257);
            var c_0 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            if (!c_0)
            {
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                // Vector 8 gets the 0x01 mask in both halves, and vector 9 below gets the 0x80
                // mask built in register 4.
                ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(2), ctx->GetVec(2)));
                ctx->SetU64(4, ctx->GetU64(0) | 32896);
                ctx->SetU64(4, ctx->GetU64(4) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | 32896);
                ctx->SetU64(4, ctx->GetU64(4) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | 32896);
                ctx->SetU64(4, ctx->GetU64(4) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | 32896);
                ctx->SetVec(2, Ps2Mmi.Psubb(ctx->GetVec(3), ctx->GetVec(8)));
                ctx->SetVec(3, ~(ctx->GetVec(0) | ctx->GetVec(3)));
                ctx->SetVec(9, Ps2Mmi.Pcpyld(ctx->GetVec(4), ctx->GetVec(4)));
                ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(3));
                ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(9));
                // Only the low doubleword of the Pcpyud result is used, so the second operand's
                // upper half does not affect the test.
                ctx->SetVec(3, Ps2Mmi.Pcpyud(ctx->GetVec(2), ctx->GetVec(8)));
                ctx->SetU64(6, ctx->GetU64(3) | ctx->GetU64(2));
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    // The first block had no zero byte, so scanning moves on 16 bytes at a time
                    // until a block contains one.
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    while (true)
                    {
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                        ctx->SetVec(3, ~(ctx->GetVec(0) | ctx->GetVec(2)));
                        ctx->SetVec(2, Ps2Mmi.Psubb(ctx->GetVec(2), ctx->GetVec(8)));
                        ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(3));
                        ctx->SetVec(4, ctx->GetVec(2) & ctx->GetVec(9));
                        // Vector 6's upper half lands only in the unused upper doubleword; the OR
                        // below tests just the low 64 bits, which hold both halves' results.
                        ctx->SetVec(3, Ps2Mmi.Pcpyud(ctx->GetVec(4), ctx->GetVec(6)));
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                        if (!(ctx->GetU64(3) == ctx->GetU64(0))) break;
                        ctx->SetS32(5, ctx->GetS32(5) + 16);
                    }
                }
                // Register 4 points at the start of the block containing the zero, and the byte
                // scan finds its exact offset.
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            }
            else
            {
                // The address is 8-aligned but not 16-aligned, so the same test runs one
                // doubleword at a time.
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(4, ctx->GetU64(0) | 32896);
                ctx->SetU64(4, ctx->GetU64(4) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | 32896);
                ctx->SetU64(4, ctx->GetU64(4) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | 32896);
                ctx->SetU64(4, ctx->GetU64(4) << 16);
                ctx->SetU64(4, ctx->GetU64(4) | 32896);
                ctx->SetU64(2, ctx->GetU64(3) - ctx->GetU64(2));
                ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(3)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(6, ctx->GetU64(0) | 32896);
                    ctx->SetU64(6, ctx->GetU64(6) << 16);
                    ctx->SetU64(6, ctx->GetU64(6) | 32896);
                    ctx->SetU64(6, ctx->GetU64(6) << 16);
                    ctx->SetU64(6, ctx->GetU64(6) | 32896);
                    ctx->SetU64(6, ctx->GetU64(6) << 9);
                    ctx->SetU64(6, ctx->GetU64(6) | 257);
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                        ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(6));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                    }
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                }
            }
        }
        // For an unaligned start this scans the whole string, since register 4 still holds the
        // start address.
        while (true)
        {
            ctx->SetS32(2, ((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(4, ctx->GetS32(4) + 1);
        }
        // Length is end minus start. For "abc" at 0x1000, the block scan stops at 0x1000, the byte
        // scan stops at 0x1003, and the result is 3.
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(7));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Compares at most the count in register 6 bytes of the strings at registers 4 and 5. It
    /// returns 0 if they match up to the count or end together; otherwise it returns the first
    /// differing byte of the first string minus that of the second, both read unsigned.
    /// </summary>
    public static unsafe void sub_0047CBB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x47cbb0, ctx, ram)) return;
        var b_0 = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(4) | ctx->GetU64(5));
        // A zero count returns 0 before any memory is read.
        if (!b_0) { ReturnZero(ctx); return; }
        ctx->SetU64(2, ctx->GetU64(3) & 7);
        var c_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        if (!c_0)
        {
            ctx->SetU64(2, ctx->GetU64(3) & 15);
            // Blocks of 16 are used only if both addresses are multiples of 16 and the count is at
            // least 16. For example, a count of 10 sets register 7 to 1, which makes register 2
            // nonzero.
            ctx->SetU64(7, (ctx->GetU64(6) < 16) ? 1ul : 0);
            ctx->SetU64(9, ctx->GetU64(0) | 32896);
            ctx->SetU64(9, ctx->GetU64(9) << 16);
            ctx->SetU64(9, ctx->GetU64(9) | 32896);
            ctx->SetU64(9, ctx->GetU64(9) << 16);
            ctx->SetU64(9, ctx->GetU64(9) | 32896);
            ctx->SetU64(9, ctx->GetU64(9) << 9);
            ctx->SetU64(9, ctx->GetU64(9) | 257);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
            var d_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            if (!d_0)
            {
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
                ctx->SetVec(10, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(9)));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(8, ctx->GetU64(0) | 32896);
                ctx->SetU64(8, ctx->GetU64(8) << 16);
                ctx->SetU64(8, ctx->GetU64(8) | 32896);
                ctx->SetU64(8, ctx->GetU64(8) << 16);
                ctx->SetU64(8, ctx->GetU64(8) | 32896);
                ctx->SetU64(8, ctx->GetU64(8) << 16);
                ctx->SetU64(8, ctx->GetU64(8) | 32896);
                // Psubw subtracts 32-bit lanes, so the result is all zero only when the 16 bytes
                // of both blocks are equal; the halves are then ORed for a single compare.
                ctx->SetVec(3, Ps2Mmi.Psubw(ctx->GetVec(3), ctx->GetVec(2)));
                ctx->SetVec(9, Ps2Mmi.Pcpyld(ctx->GetVec(8), ctx->GetVec(8)));
                ctx->SetVec(2, Ps2Mmi.Pcpyud(ctx->GetVec(3), ctx->GetVec(4)));
                // Registers 7 and 8 are the cursors into the first and second strings.
                ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(2) | ctx->GetU64(3));
                var e_0 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                if (!e_0)
                {
                    ctx->SetS32(6, ctx->GetS32(6) + -16);
                    while (true)
                    {
                        // The count ran out with every byte equal, so the strings compare equal.
                        if (ctx->GetU64(6) == ctx->GetU64(0)) { ReturnZero(ctx); return; }
                        // The block just found equal is reloaded and tested for a zero byte. Since
                        // both blocks matched, a terminator there means both strings ended, so 0
                        // is returned.
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7)));
                        ctx->SetVec(3, ~(ctx->GetVec(0) | ctx->GetVec(2)));
                        ctx->SetVec(2, Ps2Mmi.Psubb(ctx->GetVec(2), ctx->GetVec(10)));
                        ctx->SetVec(2, ctx->GetVec(2) & ctx->GetVec(3));
                        ctx->SetVec(3, ctx->GetVec(2) & ctx->GetVec(9));
                        ctx->SetVec(2, Ps2Mmi.Pcpyud(ctx->GetVec(3), ctx->GetVec(4)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        var f_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(7, ctx->GetS32(7) + 16);
                        if (f_0) { ReturnZero(ctx); return; }
                        // With fewer than 16 bytes left, the loop exits with both cursors on the
                        // next block, and the byte loop finishes the compare.
                        ctx->SetU64(2, (ctx->GetU64(6) < 16) ? 1ul : 0);
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7)));
                        var g_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(8, ctx->GetS32(8) + 16);
                        if (g_0) break;
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8)));
                        ctx->SetVec(3, Ps2Mmi.Psubw(ctx->GetVec(3), ctx->GetVec(2)));
                        ctx->SetVec(2, Ps2Mmi.Pcpyud(ctx->GetVec(3), ctx->GetVec(4)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        // A differing block ends the loop, and the byte loop then finds the first
                        // unequal byte inside it.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(6, ctx->GetS32(6) + -16);
                    }
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                }
            }
            else
            {
                // This branch is reached when both addresses are multiples of 8 but blocks of 16
                // cannot be used. With a count under 8, no blocks are compared.
                ctx->SetU64(2, (ctx->GetU64(6) < 8) ? 1ul : 0);
                var i_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
                if (!i_0)
                {
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                    // Doublewords are compared directly for equality; the zero-byte test is
                    // applied only after a match.
                    var j_0 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                    if (!j_0)
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + -8);
                        // Register 10 gets the 0x80 mask, while register 9 already holds the 0x01
                        // mask built earlier in this routine.
                        ctx->SetU64(10, ctx->GetU64(0) | 32896);
                        ctx->SetU64(10, ctx->GetU64(10) << 16);
                        ctx->SetU64(10, ctx->GetU64(10) | 32896);
                        ctx->SetU64(10, ctx->GetU64(10) << 16);
                        ctx->SetU64(10, ctx->GetU64(10) | 32896);
                        ctx->SetU64(10, ctx->GetU64(10) << 16);
                        ctx->SetU64(10, ctx->GetU64(10) | 32896);
                        while (true)
                        {
                            if (ctx->GetU64(6) == ctx->GetU64(0)) { ReturnZero(ctx); return; }
                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                            ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                            ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(9));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
                            var k_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(7, ctx->GetS32(7) + 8);
                            if (k_0) { ReturnZero(ctx); return; }
                            ctx->SetU64(2, (ctx->GetU64(6) < 8) ? 1ul : 0);
                            var l_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(8, ctx->GetS32(8) + 8);
                            if (l_0) break;
                            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(8)));
                            if (!(ctx->GetU64(3) == ctx->GetU64(2))) break;
                            ctx->SetS32(6, ctx->GetS32(6) + -8);
                        }
                        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                }
            }
        }
        // In every path that reaches here, register 2 holds the remaining count. Register 6
        // becomes that count minus one, which is the number of bytes allowed after the current
        // one.
        var m_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        if (!m_0)
        {
            // Bytes are read sign-extended for the equality test; the final difference uses
            // unsigned reads.
            ctx->SetS32(3, ((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
            while (true)
            {
                ctx->SetS32(2, ((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                var p_0 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                if (!p_0) break;
                // A matching byte that was the last one allowed ends the compare with 0.
                if (ctx->GetU64(6) == ctx->GetU64(0)) { ReturnZero(ctx); return; }
                // Register 7 is the unsigned first-string byte; because it matched the second
                // string, zero means both strings ended.
                var o_0 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                if (o_0) { ReturnZero(ctx); return; }
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
            }
        }
        // The difference uses unsigned bytes. For example, 'c' against 'd' gives 0x63 - 0x64 = -1,
        // and 0x80 against 0x01 gives 127 rather than a negative value.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets register 2 to zero (register 0 plus itself) and returns through register 31; the
    /// compare routine uses this for every early equal result.
    /// </summary>
    private static unsafe void ReturnZero(CpuContext* ctx)
    {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
