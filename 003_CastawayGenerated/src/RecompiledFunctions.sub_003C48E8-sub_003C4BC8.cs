/*
 * Both methods work on flat guest RAM through CpuContext registers and Ps2Memory. Each copies its
 * argument registers into registers 16–23, whose old 128-bit values are saved in the stack frame
 * and restored before OnReturn. sub_003C48E8 fills a caller buffer with zero-terminated data:
 * sub_003C1778 writes first, then up to four optional sections follow, each fetched through
 * sub_003C4D40 and appended only when enough room is left; it returns the bytes used. sub_003C4BC8
 * finds a data block, either by a chained hash lookup in a table held in the r4 object or from a
 * header word just below the r5 pointer, and passes it to sub_003D8F60, returning that result or
 * 0. Both wrap their work in sub_003D8428 and sub_003D8510 calls on the word at offset 1340 of the
 * r4 object, making them only when that word is nonzero.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// On entry r4 is an object whose bytes at 1160 and 1161 and word at 1340 are read, r5 is a
    /// value that plus 8 goes to every sub_003C4D40 call, r6 is the buffer start, r7 its capacity
    /// and r8 a flag. Returns in r2 the cursor minus the buffer start.
    /// </summary>
    public static unsafe void sub_003C48E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C48E8, ctx, ram)) return;
        // The 768-byte frame holds the saved 1340 word at sp+0, a 512-byte buffer at sp+16, an
        // 8-byte value at sp+528, a 64-byte buffer at sp+544 (544 + 64 = 608), words at sp+608 and
        // sp+612, and register saves from sp+624 up.
        ctx->SetS32(29, ctx->GetS32(29) + -768);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 752), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 736), ctx->GetVec(17));
        // Arguments move into saved registers so they survive the calls: r16 capacity, r17 object,
        // r18 the r5 value, r21 buffer start, r23 flag.
        ctx->SetU64(16, ctx->GetU64(7) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 720), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 672), ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(5) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 640), ctx->GetVec(23));
        ctx->SetU64(21, ctx->GetU64(6) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 704), ctx->GetVec(19));
        ctx->SetU64(23, ctx->GetU64(8) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 688), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 656), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 624), ctx->GetU64(31));
        // The word at offset 1340 is kept at sp+0 so the closing sub_003D8510 call uses this same
        // value; both calls are skipped when it is 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1340)));
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(4));
        if (!b)
        {
            ctx->SetU64(31, 3950904);
            sub_003D8428(ctx, ram);
        }
        ctx->SetU64(7, ctx->GetU64(16) + 0u);
        ctx->SetU64(5, ctx->GetU64(18) + 0u);
        ctx->SetU64(4, ctx->GetU64(17) + 0u);
        ctx->SetU64(6, ctx->GetU64(21) + 0u);
        ctx->SetU64(8, ctx->GetU64(0) + 0u);
        ctx->SetU64(31, 3950932);
        // r19 is the buffer end, used for every room check below; for example start 0x1000 and
        // capacity 256 give 0x1100.
        ctx->SetS32(19, ctx->GetS32(21) + ctx->GetS32(16));
        sub_003C1778(ctx, ram);
        // The cursor is the buffer start plus sub_003C1778's r2; the unsigned compare is true only
        // when the cursor has moved past the start.
        ctx->SetS32(16, ctx->GetS32(21) + ctx->GetS32(2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(16) ? 1UL : 0UL));
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, ctx->GetS32(18) + 8);
        if (!c)
        {
            // Adding 4294967295 wraps in 32-bit arithmetic, so this reads the byte just before the
            // cursor, the last one written.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 4294967295u)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 1161u)));
            bool d = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(17) + 0u);
            // When that last byte equals the byte at offset 1161, the cursor steps back onto it
            // and it becomes a 0 terminator, so later sections overwrite it.
            if (!d)
            {
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(0));
            }
        }
        // First query: r6 = 3 with up to 4 bytes returned at sp+608 and no pointer in r9.
        ctx->SetU64(4, ctx->GetU64(17) + 0u);
        ctx->SetU64(5, ctx->GetU64(20) + 0u);
        ctx->SetS32(6, 3);
        ctx->SetS32(7, ctx->GetS32(29) + 608);
        ctx->SetS32(8, 4);
        ctx->SetU64(9, ctx->GetU64(0) + 0u);
        ctx->SetU64(31, 3951004);
        ctx->SetS32(10, 2);
        sub_003C4D40(ctx, ram);
        // A nonzero r2 from sub_003C4D40 counts as success; the word at sp+608 is loaded either
        // way but used only then.
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 608u)));
        if (!e)
        {
            bool f = ctx->GetU64(2) == ctx->GetU64(0);
            // Room left is the end minus the cursor, checked signed against 24; the fixed steps 6,
            // 5 and 8, the separator and the terminator use at most 21 bytes.
            ctx->SetS32(2, ctx->GetS32(19) - ctx->GetS32(16));
            if (!f)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 24L ? 1UL : 0UL));
                bool g = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, ctx->GetS32(29) + 612);
                if (!g)
                {
                    // sub_0047C954 gets the cursor in r4 and the address 5242880 minus 8776 in r5;
                    // the cursor then moves by a fixed 6 bytes, not by any result of the call.
                    ctx->SetS32(5, 5242880);
                    ctx->SetU64(4, ctx->GetU64(16) + 0u);
                    ctx->SetS32(5, ctx->GetS32(5) + -8776);
                    ctx->SetU64(31, 3951052);
                    ctx->SetS32(16, ctx->GetS32(16) + 6);
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 608u)));
                    // Bit 0 of the queried word adds a 5-byte piece, and bit 1 below adds an
                    // 8-byte piece.
                    ctx->SetU64(3, (ctx->GetU64(3) & 1UL));
                    bool h = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, 5242880);
                    if (!h)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + 0u);
                        ctx->SetS32(5, ctx->GetS32(5) + -8768);
                        ctx->SetU64(31, 3951084);
                        ctx->SetS32(16, ctx->GetS32(16) + 5);
                        sub_0047C954(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 608u)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 2UL));
                    bool i = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 5242880);
                    if (!i)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + 0u);
                        ctx->SetS32(5, ctx->GetS32(5) + -8760);
                        ctx->SetU64(31, 3951116);
                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                        sub_0047C954(ctx, ram);
                    }
                    // The section ends with the byte at offset 1160 and a 0; the cursor stays on
                    // that 0, so the next append overwrites it.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 1160u)));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(2));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(0));
                }
            }
        }
        // Second query: r6 = 5 into the 512-byte buffer at sp+16, with the word at sp+612 set to
        // 512 and passed by address in r9; it is read back afterwards as a byte count.
        ctx->SetS32(9, ctx->GetS32(29) + 612);
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        ctx->SetS32(2, 512);
        // r22 keeps the address sp+612 for the fourth query.
        ctx->SetU64(22, ctx->GetU64(9) + 0u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 612u), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(17) + 0u);
        ctx->SetU64(5, ctx->GetU64(20) + 0u);
        ctx->SetS32(6, 5);
        ctx->SetU64(7, ctx->GetU64(18) + 0u);
        ctx->SetS32(8, 512);
        ctx->SetU64(31, 3951180);
        ctx->SetS32(10, 2);
        sub_003C4D40(ctx, ram);
        bool j = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 612u)));
        if (!j)
        {
            bool k = ctx->GetU64(2) == ctx->GetU64(0);
            // This section needs the count plus 12 bytes, compared unsigned; for example a count
            // of 100 needs 112, so with 111 bytes left it is skipped.
            ctx->SetS32(2, ctx->GetS32(2) + 12);
            if (!k)
            {
                ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(16));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + 0u);
                if (!l)
                {
                    // sub_003D6A70 gets the cursor, the address 5242880 minus 8744, the buffer at
                    // sp+16 and the byte at offset 1160; its r2 moves the cursor.
                    ctx->SetS32(6, 5242880);
                    ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 1160u)));
                    ctx->SetU64(4, ctx->GetU64(16) + 0u);
                    ctx->SetS32(6, ctx->GetS32(6) + -8744);
                    ctx->SetU64(31, 3951236);
                    ctx->SetU64(7, ctx->GetU64(18) + 0u);
                    sub_003D6A70(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
            }
        }
        // Third query: r6 = 6 with an 8-byte value returned at sp+528.
        ctx->SetU64(4, ctx->GetU64(17) + 0u);
        ctx->SetU64(5, ctx->GetU64(20) + 0u);
        ctx->SetS32(6, 6);
        ctx->SetS32(7, ctx->GetS32(29) + 528);
        ctx->SetS32(8, 8);
        ctx->SetU64(9, ctx->GetU64(0) + 0u);
        ctx->SetU64(31, 3951272);
        ctx->SetS32(10, 2);
        sub_003C4D40(ctx, ram);
        bool m = ctx->GetU64(2) == ctx->GetU64(0);
        // r18 is pointed at the 64-byte buffer for the fourth query on every path.
        ctx->SetS32(18, ctx->GetS32(29) + 544);
        if (!m)
        {
            ctx->SetU64(31, 3951288);
            // sub_0047CA6C gets the first word of the 8-byte value; its r2 plus 22 is the room
            // this section needs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 528u)));
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(16));
            ctx->SetS32(2, ctx->GetS32(2) + 22);
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
            bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(29) + 544);
            if (!n)
            {
                ctx->SetS32(6, 5242880);
                // Both words of the value, at sp+528 and sp+532, go to sub_003D6A70 in r7 and r8.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 528u)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 532u)));
                ctx->SetU64(4, ctx->GetU64(16) + 0u);
                ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 1160u)));
                ctx->SetU64(31, 3951336);
                ctx->SetS32(6, ctx->GetS32(6) + -8728);
                sub_003D6A70(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(18, ctx->GetS32(29) + 544);
            }
        }
        // Fourth query: r6 = 7 into the 64-byte buffer at sp+544, with r9 again pointing at the
        // word at sp+612.
        ctx->SetU64(5, ctx->GetU64(20) + 0u);
        ctx->SetU64(9, ctx->GetU64(22) + 0u);
        ctx->SetU64(4, ctx->GetU64(17) + 0u);
        ctx->SetS32(6, 7);
        ctx->SetU64(7, ctx->GetU64(18) + 0u);
        ctx->SetS32(8, 64);
        ctx->SetU64(31, 3951376);
        ctx->SetS32(10, 2);
        sub_003C4D40(ctx, ram);
        bool o = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 612u)));
        if (!o)
        {
            bool p = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) - ctx->GetS32(16));
            if (!p)
            {
                // This section runs only with at least 33 bytes left, compared signed.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 33L ? 1UL : 0UL));
                bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + 0u);
                if (!q)
                {
                    // A fixed 7-byte piece goes at the cursor before the buffer contents.
                    ctx->SetS32(5, 5242880);
                    ctx->SetS32(5, ctx->GetS32(5) + -8712);
                    ctx->SetU64(31, 3951420);
                    ctx->SetS32(16, ctx->GetS32(16) + 7);
                    sub_0047C954(ctx, ram);
                    // sub_003E0DB0 gets the 64-byte buffer in r4, the word at sp+612 divided by 4
                    // in r5 (64 becomes 16), the cursor in r6 and the room left minus 4 in r7; its
                    // r2 moves the cursor.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 612u)));
                    ctx->SetS32(7, ctx->GetS32(19) - ctx->GetS32(16));
                    ctx->SetU64(6, ctx->GetU64(16) + 0u);
                    ctx->SetU64(4, ctx->GetU64(18) + 0u);
                    ctx->SetS32(7, ctx->GetS32(7) + -4);
                    ctx->SetU64(31, 3951448);
                    ctx->SetS32(5, (int)ctx->GetU32(5) >>> 2);
                    sub_003E0DB0(ctx, ram);
                    // Ends with the byte at offset 1160 and a 0 terminator, as in the first
                    // section.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 1160u)));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(3));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(0));
                }
            }
        }
        // A nonzero r8 argument appends the byte at offset 1161 and a terminator.
        bool r = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        if (!r)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 1161u)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        }
        bool s = ctx->GetU64(4) == ctx->GetU64(0);
        // The result is the cursor minus the buffer start, so the byte at the cursor is not
        // counted.
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(21));
        if (!s)
        {
            ctx->SetU64(31, 3951512);
            sub_003D8510(ctx, ram);
        }
        ctx->SetU64(2, ctx->GetU64(16) + 0u);
        // Restores registers 16–23 and the return address from the frame and frees the 768 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 736)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 752)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 720)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 704)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 688)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 672)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 656)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 640)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 624)));
        ctx->SetS32(29, ctx->GetS32(29) + 768);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// On entry r4 is an object read at offsets 1340 and 1748 to 1764, r5 a key or data pointer, r6
    /// a mode and r7 a value passed on to sub_003D8F60. Returns that call's r2, or 0 when no block
    /// is found.
    /// </summary>
    public static unsafe void sub_003C4BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C4BC8, ctx, ram)) return;
        // The 112-byte frame holds the saved 1340 word at sp+0, the found entry address at sp+4,
        // and register saves from sp+16 up.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + 0u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        ctx->SetU64(20, ctx->GetU64(7) + 0u);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1340)));
        bool d = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(4));
        if (!d)
        {
            ctx->SetU64(31, 3951624);
            sub_003D8428(ctx, ram);
        }
        // An r6 of exactly 2 is replaced by the word at offset 1748, so that field picks the
        // branch below; r19 starts at 0 as the default result.
        ctx->SetS32(2, 2);
        bool e = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetU64(19, ctx->GetU64(0) + 0u);
        if (!e)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1748)));
        }
        bool callNeeded = false;
        // A nonzero mode looks the r5 key up in a hash table; a zero mode reads a header from the
        // 8 bytes before r5.
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // The lookup runs only when the word at 1752 is nonzero; r2 keeps the address of
            // offset 1756 so the bucket count is read at +8, offset 1764.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1752)));
            bool i = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(17) + 1756);
            if (!i)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1756u)));
                // sp+4 is cleared so a miss leaves no entry address behind.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(0));
                bool j = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(29) + 4);
                if (!j)
                {
                    // Bucket index is (key >> 3) mod the word at 1764, unsigned; key 0x1234 gives
                    // 582, and with 64 buckets 582 mod 64 = 6, so the head is read at table + 24.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                    ctx->SetS32(2, (int)ctx->GetU32(18) >>> 3);
                    uint b = ctx->GetU32(2);
                    uint c = ctx->GetU32(4);
                    // A zero divisor sets LO to all ones and HI to the dividend, then calls Break
                    // with code 7 before HI is used.
                    if (c == 0)
                    {
                        ctx->LO = 18446744073709551615UL;
                        ctx->HI = (ulong)(int)b;
                    }
                    else
                    {
                        ctx->LO = (ulong)(int)(b / c);
                        ctx->HI = (ulong)(int)(b % c);
                    }
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7);
                    }
                    // The remainder times 4 plus the table base at offset 1756 gives the bucket
                    // slot, whose word is the first node or 0.
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    bool k = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + 0u);
                    if (!k)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        // Each node holds its key at +0, its data reference at +4 and the next
                        // node at +8; a match stores node+4 at sp+4 and sets r2 to 1, and a null
                        // next link ends with r2 = 0.
                        while (true)
                        {
                            if (ctx->GetU64(2) == ctx->GetU64(18))
                            {
                                bool l = ctx->GetU64(5) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(3) + 4);
                                if (!l)
                                {
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(2));
                                }
                                ctx->SetS32(2, 1);
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + 0u);
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        }
                    }
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + 0u);
                }
                bool n = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                if (!n)
                {
                    bool o = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    if (!o)
                    {
                        // The word at node+4 points to a block whose first halfword is its length
                        // including that 2-byte header; a length of 10 passes r5 = block + 2 and
                        // r6 = 8, and a length of 0 skips the call and returns 0.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
                        bool p = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + 0u);
                        if (!p)
                        {
                            ctx->SetS32(5, ctx->GetS32(5) + 2);
                            ctx->SetS32(6, ctx->GetS32(6) + -2);
                            callNeeded = true;
                        }
                    }
                }
            }
        }
        else
        {
            // The word at r5 - 4 has flags in its low bits; the mask 2147418112 | 65528 =
            // 0x7FFFFFF8 clears bit 31 and the low three bits. For 0x29 bit 1 is clear, 40 + 4 =
            // 44 and r6 = 36; for 0x2B bit 1 is set, giving 32.
            ctx->SetS32(5, ctx->GetS32(18) + -8);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
            ctx->SetU64(2, (ctx->GetU64(6) & 2UL));
            bool f = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 2147418112);
            ctx->SetU64(2, (ctx->GetU64(2) | 65528UL));
            ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
            if (!f)
            {
                ctx->SetS32(2, ctx->GetS32(2) + 4);
            }
            ctx->SetU64(4, ctx->GetU64(17) + 0u);
            ctx->SetS32(5, ctx->GetS32(5) + 8);
            ctx->SetS32(6, ctx->GetS32(2) + -8);
            callNeeded = true;
        }
        if (callNeeded)
        {
            // sub_003D8F60 gets the object in r4, the data start in r5, the byte count in r6 and
            // the caller's r7; its r2 becomes the result.
            ctx->SetU64(31, 3951872);
            ctx->SetU64(7, ctx->GetU64(20) + 0u);
            sub_003D8F60(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + 0u);
        }
        // The saved 1340 word from sp+0 decides the closing call, and r2 is set again after it so
        // the result survives.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        bool q = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(19) + 0u);
        if (!q)
        {
            ctx->SetU64(31, 3951896);
            sub_003D8510(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + 0u);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
