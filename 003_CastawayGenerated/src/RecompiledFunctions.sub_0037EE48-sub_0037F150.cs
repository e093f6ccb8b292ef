/*
 * Seven routines that work on a register file (CpuContext) and a flat byte memory (ram) through
 * Ps2Memory reads and writes. Arguments arrive in registers 4 to 7 and results are left in
 * register 2. Register 29 serves as the stack pointer, and register 31 holds the return address
 * passed to RuntimeDispatcher.OnReturn. Each routine first lets RuntimeDispatcher.CheckEntry skip
 * its body. Routines that make calls save registers 16 and up plus 31 in a stack frame, set 31
 * before each call, and reload everything before returning. The work covers popping and calling
 * entries from an object's array, a wrapping cursor over 20-byte records, a hashed table lookup of
 * a byte string, and filling object fields at offsets 8 to 44.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and reads a count from its offset 20. For that many passes it
    /// takes the last word of the array whose address sits at offset 28, calls through it, and
    /// writes the count minus one back. Example: a count of 3 calls on elements 2, 1 and 0 and
    /// leaves 0 at offset 20.
    /// </summary>
    public static unsafe void sub_0037EE48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0037ee48, ctx, ram)) return;
        // The 96-byte frame holds registers 16 to 20 as 128-bit values at offsets 80 down to 16
        // and the return address at 0. All are reloaded from the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 20u));
        // The signed test runs on the sign-extended count, so a zero or negative count skips the
        // loop and only restores the frame.
        var b = ctx->GetS64(2) <= 0;
        // Register 17 is the pass counter fixed at entry. The count in memory is reread each pass,
        // so a callee that changes it shifts which element is picked but not how many passes run.
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!b)
        {
            ctx->SetS32(18, ctx->GetS32(16) + 20);
            // Registers 19 and 20 hold one upper address from which the callee's second and third
            // arguments are formed each pass, at minus 496 and minus 456.
            ctx->SetS32(20, 5111808);
            ctx->SetS32(19, 5111808);
            bool d;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 20u));
                ctx->SetS32(5, ctx->GetS32(20) + -496);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 8u));
                ctx->SetS32(6, ctx->GetS32(19) + -456);
                // The count times 4 plus the array base points one past the last element, so the
                // read at minus 4 fetches the last word.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(7, 126);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u)));
                // The element's word at +8 points to a table. Its signed halfword at +16 is added
                // to the element pointer to form the first argument, its word at +20 is the call
                // target, and 126 is passed as the fourth argument.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 8u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20u));
                var c = ctx->GetU32(3);
                ctx->SetU64(31, 3665592u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect((uint)c, ctx, ram);
                // After the call the count is reloaded, decremented and written back, so each pass
                // removes one entry even if the callee altered the count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 20u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                d = ctx->GetU64(17) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 20u, (uint)ctx->GetU32(2));
            }
            while (d);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 12 of the object in register 4 and passes it to sub_003A2580 when
    /// it is nonzero. Either way it stores 1 at offset 16 and returns 1.
    /// </summary>
    public static unsafe void sub_0037EEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037eee8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u));
        var b = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!b)
        {
            ctx->SetU64(31, 3665676u);
            sub_003A2580(ctx, ram);
            // Register 2 is set to 1 again because the callee may overwrite it.
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        // The store goes through register 16, which is kept across the call, since register 4 was
        // replaced by the field value.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), (uint)ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Shifts its two arguments up by one register and puts a word loaded from 5439488 minus 26344
    /// in register 4 before calling sub_003AD7F8. Whatever that callee leaves in register 2 is
    /// returned.
    /// </summary>
    public static unsafe void sub_0037EF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037ef28, ctx, ram)) return;
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, 5439488);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // The large unsigned addend wraps the 32-bit sum to 26344 below the base held in register
        // 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 4294940952u));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3665736u);
        // Register 2 still holds the first argument copied at entry, because register 4 was
        // overwritten by the load.
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003AD7F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Advances a pointer over 20-byte records whose base is the word at offset 0 and whose count
    /// is the word at offset 16 of the header in register 4. It returns the next record, or the
    /// base when the next one would be one past the end. Example: base 0x1000, count 3 and current
    /// 0x1028 give 0x103C, which equals the end, so 0x1000 is returned.
    /// </summary>
    public static unsafe void sub_0037EF58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037ef58, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 16u));
        ctx->SetS32(6, 20);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(5, ctx->GetS32(5) + 20);
        var b = (long)ctx->GetS32(3) * ctx->GetS32(6);
        // LO and HI receive the sign-extended low and high 32-bit halves of the product, so code
        // reading them afterwards sees this product.
        ctx->LO = unchecked((ulong)(int)b);
        ctx->HI = unchecked((ulong)(int)(b >> 32));
        ctx->SetS32(3, (int)b);
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
        // The XOR is zero only when the next record equals the end address exactly. In every other
        // case register 2 is replaced by the next record, so a pointer beyond the end is not
        // wrapped.
        ctx->SetU64(3, (ulong)(ctx->GetU64(5) ^ ctx->GetU64(3)));
        if (ctx->GetU64(3) != 0)
            ctx->SetU64(2, ctx->GetU64(5));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up a byte string (address in register 4, length in register 5) in a 28-entry table of
    /// 8-byte entries and returns the matching entry's address or 0. Only lengths 3 to 8 are tried:
    /// shorter lengths minus 3 wrap to large unsigned values and fail the below-6 test.
    /// </summary>
    public static unsafe void sub_0037EF98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037ef98, ctx, ram)) return;
        ctx->SetU64(6, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // The 288-byte frame holds a 256-byte table copy at offset 0, the return address at 256
        // and register 16 at 272.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        ctx->SetS32(2, ctx->GetS32(6) + -3);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetU64(31));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 6 ? 1 : 0));
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        var found = false;
        if (!b)
        {
            // The 256-byte source table sits at 5111808 plus 4304. Its alignment picks unaligned
            // left/right doubleword pairs or plain 64-bit reads, and both paths copy 32 bytes per
            // pass for eight passes into the frame.
            ctx->SetS32(3, 5111808);
            ctx->SetS32(3, ctx->GetS32(3) + 4304);
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 7u));
            var c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!c)
            {
                ctx->SetS32(5, ctx->GetS32(3) + 256);
                // Register 2 points one past the string's end, so the read at minus 1 after the
                // loop fetches its last byte.
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                bool d;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)ctx->GetU32(3) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)ctx->GetU32(3) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)ctx->GetU32(3) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)ctx->GetU32(4) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(4) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)ctx->GetU32(4) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)ctx->GetU32(4) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)ctx->GetU32(4) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)ctx->GetU32(4) + 24u);
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    d = ctx->GetU64(3) != ctx->GetU64(5);
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                }
                while (d);
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967295u)));
            }
            else
            {
                ctx->SetS32(5, ctx->GetS32(3) + 256);
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                bool f;
                do
                {
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 8u), ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 16u), ctx->GetU64(10));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 24u), ctx->GetU64(11));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    f = ctx->GetU64(3) != ctx->GetU64(5);
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                }
                while (f);
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 4294967295u)));
            }
            // The hash is the length plus the copied-table bytes indexed by the string's first and
            // last bytes. Example: length 5 with table values 3 and 10 gives 18, which is below
            // 28, so entry 18 at 4849664 minus 7456 plus 144 is checked.
            ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(7)));
            ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(8));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4)));
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            // Hash values of 28 or more skip the comparison and return 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 28 ? 1 : 0));
            var g = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!g)
            {
                ctx->SetS32(4, (int)(ctx->GetU32(3) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + -7456);
                // Shifting left, then arithmetically right by 24 sign-extends the first byte, so
                // it compares like the entry string's first byte, which is also read signed.
                ctx->SetS32(3, (int)(ctx->GetU32(8) << 24));
                ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                // The entry's first word is the address of its string. The remaining bytes are
                // compared only when the first bytes match.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // sub_0047C808 gets the string and the candidate, each advanced by one byte,
                    // with the length still in register 6. A zero result counts as a match.
                    ctx->SetS32(4, ctx->GetS32(7) + 1);
                    ctx->SetU64(31, 3666104u);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    sub_0047C808(ctx, ram);
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    var h = ctx->GetU64(3) == ctx->GetU64(0);
                    // Register 2 takes the entry address here and is cleared after the branch when
                    // the callee's result was nonzero.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    found = h;
                }
            }
        }
        // Every path without a match returns 0 in register 2, including a length out of range and
        // a hash out of range.
        if (!found)
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the object in register 4 and returns it in register 2. It calls sub_003ACB48
    /// with 22 and sub_003A2418 on the field at +12 with 8. It then clears bits 8 and 9 of the word
    /// at +32 and zeroes +36, +40 and +44.
    /// </summary>
    public static unsafe void sub_0037F0D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037f0d8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 22);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3666160u);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3666184u);
        // The word at +8 holds 5177344 plus 4928 while sub_003A2418 runs, and is overwritten with
        // 5111808 plus 5448 afterwards.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        // A zero byte is stored at +32 before the whole word there is read back, so that byte is
        // already cleared in the value that is masked and stored.
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (byte)ctx->GetU32(0));
        ctx->SetS32(4, -257);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(5, -513);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
        ctx->SetS32(2, ctx->GetS32(2) + 5448);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU32(2));
        // The masks -257 and -513 clear bit 8 and bit 9 and keep every other bit of the word.
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(4)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40u), (uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), (uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44u), (uint)ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object in register 4. It stores 5177344 plus 17464 at +8, calls sub_003A2478 on
    /// the field at +12 with 2, then calls sub_003ACCC8 with the object and 0. When bit 0 of the
    /// second argument is set, it also calls sub_003AD028 with the word at 5439488 minus 26340, the
    /// object and 48.
    /// </summary>
    public static unsafe void sub_0037F150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037f150, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // The flag argument is kept in register 16 because the calls reuse register 5 for their
        // own arguments.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), (uint)ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        ctx->SetU64(31, 3666304u);
        ctx->SetS32(5, 2);
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3666316u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACCC8(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(16) & 1u));
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!b)
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // This word sits 4 bytes above the one sub_0037EF28 loads from the same base.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956u)));
            ctx->SetU64(31, 3666344u);
            ctx->SetS32(6, 48);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
