/*
 * Five routines that work on image rows held in emulated memory. Each reads its arguments and
 * working values from the register file in `ctx` and reads or writes the `ram` byte array.
 * Register 0 is read as zero, following the MIPS convention. Each routine first asks
 * `RuntimeDispatcher.CheckEntry` and skips its body when that returns true. The last three
 * routines read one descriptor through register 4: +0 destination, +4 byte offset, +8 and +12 row
 * counts for the first and second pass, +16 row stride, +20 and +24 two source pointers.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads 128 bytes of signed halfwords per pass from register 5, clamps and narrows them to 64
    /// bytes at register 4, for six passes: 768 bytes in, 384 out.
    /// </summary>
    public static unsafe void sub_00473B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473B38u, ctx, ram)) return;
    // The counter drops by 4 per pass and the loop ends when it reaches zero: 24, 20, 16, 12, 8,
    // 4, 0 gives six passes.
    ctx->SetS32(2, 24);
    ctx->SetS32(10, 4653056);
    ctx->SetS32(10, ctx->GetS32(10) + 15328);
    // The 128-bit value at the fixed address holds the per-halfword upper bound that every `Pminh`
    // below uses.
    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(10)));
    bool b;
    do
    {
        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -4);
        // Register 25 keeps the block start, so the loads at +16 to +112 still work after register
        // 5 has moved on by 128.
        ctx->SetU64(25, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 128);
        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 16u));
        ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 32u));
        ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 48u));
        ctx->SetVec(12, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 64u));
        ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 80u));
        ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 96u));
        ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(25) + 112u));
        // Signed min against the bound, then max against zero, puts each halfword in [0, bound].
        // For example, -5 becomes 0, and a value above the bound becomes the bound.
        ctx->SetVec(8, Ps2Mmi.Pminh(ctx->GetVec(8), ctx->GetVec(3)));
        ctx->SetVec(8, Ps2Mmi.Pmaxh(ctx->GetVec(8), ctx->GetVec(0)));
        ctx->SetVec(9, Ps2Mmi.Pminh(ctx->GetVec(9), ctx->GetVec(3)));
        ctx->SetVec(9, Ps2Mmi.Pmaxh(ctx->GetVec(9), ctx->GetVec(0)));
        // `Ppacb` packs the 16 halfwords of two clamped vectors into one 16-byte vector, so each
        // pair of 16-byte loads yields one 16-byte store.
        ctx->SetVec(9, Ps2Mmi.Ppacb(ctx->GetVec(9), ctx->GetVec(8)));
        ctx->SetVec(10, Ps2Mmi.Pminh(ctx->GetVec(10), ctx->GetVec(3)));
        ctx->SetVec(10, Ps2Mmi.Pmaxh(ctx->GetVec(10), ctx->GetVec(0)));
        ctx->SetVec(11, Ps2Mmi.Pminh(ctx->GetVec(11), ctx->GetVec(3)));
        ctx->SetVec(11, Ps2Mmi.Pmaxh(ctx->GetVec(11), ctx->GetVec(0)));
        ctx->SetVec(11, Ps2Mmi.Ppacb(ctx->GetVec(11), ctx->GetVec(10)));
        ctx->SetVec(12, Ps2Mmi.Pminh(ctx->GetVec(12), ctx->GetVec(3)));
        ctx->SetVec(12, Ps2Mmi.Pmaxh(ctx->GetVec(12), ctx->GetVec(0)));
        ctx->SetVec(13, Ps2Mmi.Pminh(ctx->GetVec(13), ctx->GetVec(3)));
        ctx->SetVec(13, Ps2Mmi.Pmaxh(ctx->GetVec(13), ctx->GetVec(0)));
        ctx->SetVec(13, Ps2Mmi.Ppacb(ctx->GetVec(13), ctx->GetVec(12)));
        ctx->SetVec(14, Ps2Mmi.Pminh(ctx->GetVec(14), ctx->GetVec(3)));
        ctx->SetVec(14, Ps2Mmi.Pmaxh(ctx->GetVec(14), ctx->GetVec(0)));
        ctx->SetVec(15, Ps2Mmi.Pminh(ctx->GetVec(15), ctx->GetVec(3)));
        ctx->SetVec(15, Ps2Mmi.Pmaxh(ctx->GetVec(15), ctx->GetVec(0)));
        ctx->SetVec(15, Ps2Mmi.Ppacb(ctx->GetVec(15), ctx->GetVec(14)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(9));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetVec(11));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetVec(13));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetVec(15));
        b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The destination advances by 64, half the source step.
        ctx->SetS32(4, ctx->GetS32(4) + 64);
    } while (b);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Builds a list of 32-byte entries from tables in a 320-byte record, calls `sub_004894F0`,
    /// writes four words to fixed addresses, and then either returns or hands off to
    /// `sub_00489540`.
    /// </summary>
    public static unsafe void sub_00473BF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473BF8u, ctx, ram)) return;
    // Reserves 64 bytes of stack and saves registers 16, 31, 18 and 17; both exits read these
    // slots back.
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
    // Register 16 keeps the base pointer from register 4 for the whole method, because register 4
    // is reused as scratch.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2172u));
    // A nonzero word at base+2172 skips all the work and goes straight to the epilogue.
    var e = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    if (!e)
    {
    // The index at base+2080 selects a 320-byte record. For example, index 2 gives offset 640.
    ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
    ctx->SetS32(4, 320);
    ctx->SetS32(18, 5963776);
    ctx->SetS32(2, 268369920);
    var b = (long)ctx->GetS32(24) * (long)ctx->GetS32(4);
    // The product's low and high halves are also stored in LO and HI, as a MIPS multiply does.
    ctx->LO = (ulong)(int)b; ctx->HI = (ulong)(int)(b >> 32);
    ctx->SetS32(3, (int)b);
    // 268369920 ORed with 65535 gives a mask of the low 28 bits.
    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
    ctx->SetS32(5, 536870912);
    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(16));
    ctx->SetS32(3, ctx->GetS32(18) + -17984);
    // The entry count is read from record+1740.
    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1740u));
    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
    var f = ctx->GetS64(12) <= 0L;
    // The write pointer is the address from register 18 minus 17984, masked to 28 bits, with the
    // 536870912 bit set.
    ctx->SetU64(11, ctx->GetU64(3) | ctx->GetU64(5));
    if (!f)
    {
    ctx->SetS32(15, ctx->GetS32(16) + 1448);
    ctx->SetS32(14, ctx->GetS32(16) + 1464);
    // Register 13 holds count-1, the index of the last entry.
    ctx->SetS32(13, ctx->GetS32(12) + -1);
    ctx->SetS32(17, ctx->GetS32(16) + 1440);
    bool g;
    do
    {
        ctx->SetS32(4, 320);
        ctx->SetS32(2, (int)ctx->GetU32(10) << 2);
        var m = (long)ctx->GetS32(24) * (long)ctx->GetS32(4);
    ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32);
        ctx->SetS32(4, (int)m);
        ctx->SetU64(3, ctx->GetU64(10) ^ ctx->GetU64(13));
        ctx->SetS32(5, 3);
        ctx->SetS32(6, 268369920);
        // The XOR is zero only when the index equals count-1, so only the last entry gets tag 0.
        // With count 2, index 0 gets 3<<28 and index 1 gets 0.
        if (ctx->GetU64(3) == 0) ctx->SetU64(5, ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 65535ul);
        ctx->SetS32(9, 805306368);
        ctx->SetU64(5, ctx->GetU64(5) << 28);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(7, 48);
        // The two words come from record+1464+4i and record+1448+4i.
        ctx->SetS32(4, ctx->GetS32(14) + ctx->GetS32(2));
        ctx->SetS32(10, ctx->GetS32(10) + 1);
        ctx->SetS32(2, ctx->GetS32(15) + ctx->GetS32(2));
        // This compares the incremented index, so the loop continues while entries remain.
        ctx->SetU64(8, (ulong)(ctx->GetS64(10) < ctx->GetS64(12) ? 1 : 0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Each word is masked to 28 bits and moved to the upper half. The lower half gets 48 plus
        // a tag in bits 28–29: the first word always gets 805306368, the second gets register 5.
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        ctx->SetU64(3, ctx->GetU64(3) << 32);
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(9));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
        // Each entry is two doublewords 16 bytes apart, and the pointer then steps by 32.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(11), ctx->GetU64(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(11) + 16u, ctx->GetU64(2));
        g = !(ctx->GetU64(8) == ctx->GetU64(0));
        ctx->SetS32(11, ctx->GetS32(11) + 32);
    } while (g);
    }
    else
    {
    // Register 17 gets the same value on both paths because the code after the call reads
    // record+1440 through it.
    ctx->SetS32(17, ctx->GetS32(16) + 1440);
    }
    ctx->SetU64(31, 0x473CF4ul);
    sub_004894F0(ctx, ram);
    // The index is read again after the call instead of reusing register 24.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
    ctx->SetS32(3, 320);
    ctx->SetS32(7, 268435456);
    ctx->SetS32(8, 268435456);
    var c = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
    ctx->LO = (ulong)(int)c; ctx->HI = (ulong)(int)(c >> 32);
    ctx->SetS32(4, (int)c);
    // Four fixed addresses are formed by ORing 268435456 with 54400, 54320, 54304 and 54272.
    ctx->SetU64(7, ctx->GetU64(7) | 54400ul);
    ctx->SetS32(10, ctx->GetS32(18) + -17984);
    ctx->SetU64(8, ctx->GetU64(8) | 54320ul);
    ctx->SetS32(3, 268435456);
    ctx->SetS32(9, 261);
    ctx->SetU64(3, ctx->GetU64(3) | 54304ul);
    ctx->SetS32(6, ctx->GetS32(4) + ctx->GetS32(17));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
    ctx->SetS32(4, 268435456);
    ctx->SetU64(4, ctx->GetU64(4) | 54272ul);
    // The four stores run in this order: the word from record+1440, the unmasked address from
    // register 18 minus 17984, zero, and finally 261.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(10));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(9));
    // Register 2 is not set between the call to `sub_004894F0` and this test, so the branch
    // depends on what that call left there.
    var d = ctx->GetU64(2) == ctx->GetU64(0);
    // Register 31 is reloaded before the branch, so both exits use this method's caller's return
    // address.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    if (!d)
    {
    ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    // On a nonzero result the frame is popped before `sub_00489540` runs, so it sees the caller's
    // stack and return address, and this method skips `OnReturn`.
    sub_00489540(ctx, ram);
    return;
    }
    }
    ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies rows that start at an unaligned byte offset, widening each 16 source bytes into 16
    /// halfwords, over at most two passes.
    /// </summary>
    public static unsafe void sub_00473D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473D78u, ctx, ram)) return;
    ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
    // SA is the offset's low four bits times 8. For example, offset 0x23 gives 3 bytes and SA 24.
    ctx->SA = ((ctx->GetU32(8) ^ 0u) & 0xFu) * 8u;
    // The destination stride is twice the source stride because each byte becomes a halfword.
    ctx->SetS32(11, (int)ctx->GetU32(12) << 1);
    // Register 15 marks the first pass; it is cleared after the first count is used up.
    ctx->SetS32(15, -1);
    while (true)
    {
    ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
    ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
    ctx->SetS32(7, ctx->GetS32(7) + -1);
    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(12));
    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(12));
    // `Qfsrv` shifts the 32-byte pair right by SA bits, so the 16 bytes starting at the offset
    // come out. With offset 3 these are bytes 3 to 18.
    ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(9), ctx->GetVec(8), ctx->SA));
    // Interleaving with zero bytes zero-extends the low 8 and high 8 bytes into halfwords.
    ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
    ctx->SetVec(9, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(10)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(8));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14) + 16u, ctx->GetVec(9));
    // The row is processed before the count is tested, so a count of zero or less still copies one
    // row.
    var b = ctx->GetS64(7) > 0L;
    ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(11));
    if (!b)
    {
        // Between passes both sources jump 128 bytes past their current row; the destination just
        // continues.
        ctx->SetS32(5, ctx->GetS32(5) + 128);
        ctx->SetS32(6, ctx->GetS32(6) + 128);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // The flag AND the second count is nonzero only after the first pass, and only when the
        // count at +12 is nonzero. After the second pass the flag is 0, so there are at most two
        // passes.
        ctx->SetU64(10, ctx->GetU64(15) & ctx->GetU64(7));
        var c = !(ctx->GetU64(10) == ctx->GetU64(0));
        ctx->SetU64(15, ctx->GetU64(0) + ctx->GetU64(0));
        if (!c) break;
    }
    }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Widens 8 bytes per row at an unaligned offset into 8 halfwords. Two outer passes each run
    /// two inner passes.
    /// </summary>
    public static unsafe void sub_00473DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473DF0u, ctx, ram)) return;
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
    ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
    ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
    ctx->SetS32(11, (int)ctx->GetU32(13) << 1);
    ctx->SA = ((ctx->GetU32(12) ^ 0u) & 0xFu) * 8u;
    // Register 24 allows one repeat of the outer loop; register 25 does the same for the inner
    // loop.
    ctx->SetS32(24, -1);
    bool d;
    do
    {
    ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
    ctx->SetS32(25, -1);
    while (true)
    {
    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
    // The two doublewords are combined into one quadword, then rotated by SA using the same
    // operand on both sides. The 8 bytes at the offset land in the low half, wrapping past byte
    // 15; offset 3 gives bytes 3 to 10.
    ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
    ctx->SetVec(9, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
    // Only the low 8 bytes are widened, so each row writes 16 bytes while the destination steps by
    // twice the stride.
    ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(9)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(8));
    ctx->SetS32(15, ctx->GetS32(15) + -1);
    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(13));
    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(11));
    var b = ctx->GetS64(15) > 0L;
    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(13));
    if (!b)
    {
        // Between inner passes both sources skip 320 bytes beyond the current row.
        ctx->SetS32(6, ctx->GetS32(6) + 320);
        ctx->SetS32(7, ctx->GetS32(7) + 320);
        ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->SetU64(10, ctx->GetU64(25) & ctx->GetU64(15));
        var c = !(ctx->GetU64(10) == ctx->GetU64(0));
        ctx->SetU64(25, ctx->GetU64(0) + ctx->GetU64(0));
        if (!c) break;
    }
    }
    // The second outer pass starts again from the descriptor pointers, with sources +64 and
    // destination +128.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
    ctx->SetS32(5, ctx->GetS32(5) + 128);
    ctx->SetS32(6, ctx->GetS32(6) + 64);
    ctx->SetS32(7, ctx->GetS32(7) + 64);
    d = !(ctx->GetU64(24) == ctx->GetU64(0));
    ctx->SetU64(24, ctx->GetU64(0) + ctx->GetU64(0));
    } while (d);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes each output row as the rounded average of two consecutive source rows, widened to
    /// halfwords, over at most two passes.
    /// </summary>
    public static unsafe void sub_00473E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473E88u, ctx, ram)) return;
    ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
    ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
    ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
    // All-ones shifted right by 15 leaves 1 in every halfword, which is the rounding term.
    ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
    ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), 15));
    // The first row is loaded and widened before the loop as the previous row; it is never written
    // on its own. So n output rows need n+1 source rows.
    ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
    ctx->SetS32(12, (int)ctx->GetU32(24) << 1);
    ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
    ctx->SA = ((ctx->GetU32(13) ^ 0u) & 0xFu) * 8u;
    ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(9), ctx->GetVec(8), ctx->SA));
    ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
    ctx->SetS32(11, -1);
    // A first count of exactly zero skips the first pass's rows; the pass-end bookkeeping still
    // runs.
    var b = ctx->GetU64(7) == ctx->GetU64(0);
    ctx->SetVec(9, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(10)));
    while (true)
    {
    if (!b)
    {
    bool c;
    do
    {
    // The sources advance before loading, so each step reads the row after the previous one.
    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(24));
    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(24));
    ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
    ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
    ctx->SetVec(2, Ps2Mmi.Qfsrv(ctx->GetVec(15), ctx->GetVec(10), ctx->SA));
    ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(2)));
    ctx->SetS32(7, ctx->GetS32(7) + -1);
    ctx->SetVec(15, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(2)));
    ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(8), ctx->GetVec(10)));
    ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(15)));
    // The current row becomes the previous row for the next step.
    ctx->SetVec(8, ctx->GetVec(10) | ctx->GetVec(0));
    ctx->SetVec(9, ctx->GetVec(15) | ctx->GetVec(0));
    ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(25)));
    ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(25)));
    // Each output halfword is (previous + current + 1) >> 1. For example, 3 and 4 give 4; the
    // largest sum, 255+255+1 = 511, fits in 16 bits.
    ctx->SetVec(2, Ps2Mmi.Psrlh(ctx->GetVec(2), 1));
    ctx->SetVec(3, Ps2Mmi.Psrlh(ctx->GetVec(3), 1));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(2));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14) + 16u, ctx->GetVec(3));
    c = ctx->GetS64(7) > 0L;
    ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(12));
    } while (c);
    }
    b = false;
    // The previous-row vectors carry over into the second pass, and the sources jump 128 bytes
    // without loading a fresh first row.
    ctx->SetS32(5, ctx->GetS32(5) + 128);
    ctx->SetS32(6, ctx->GetS32(6) + 128);
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
    // After the first pass the flag is -1, so a nonzero count at +12 starts a second pass; after
    // that the flag is 0 and the loop stops.
    ctx->SetU64(10, ctx->GetU64(11) & ctx->GetU64(7));
    var d = !(ctx->GetU64(10) == ctx->GetU64(0));
    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
    if (!d) break;
    }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
