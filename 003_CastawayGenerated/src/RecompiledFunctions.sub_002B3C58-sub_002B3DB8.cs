/*
 * Two routines that work on a CPU register context and byte-addressed memory. Each reserves a
 * frame below register 29, the stack pointer, on entry and releases it before passing register 31
 * to RuntimeDispatcher.OnReturn. The first builds a 16-byte record of four words in its frame and
 * copies it to the address in register 4; it fills the record with defaults, with a product and
 * magnitudes read from the objects in registers 5 and 6, or with totals summed over an array of
 * 8-byte entries. The second calls a chain of helpers; if a bit in a per-index byte mask is still
 * clear, it sets that bit, builds and fills a new object from its frame, and records it in an
 * 8-byte table slot. Arguments arrive in registers 4 to 6, register 0 serves as the zero operand,
 * and "register X plus register 0" is a plain copy.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns in register 2 the destination address taken from register 4 after storing the
        /// record there; a zero register 6 selects the default record.
        /// </summary>
        public static unsafe void sub_002B3C58(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped, including the frame
            // adjustment and its matching release.
            if (RuntimeDispatcher.CheckEntry(0x002B3C58, ctx, ram))
                return;

            // Reserves 16 bytes for the record: word 0 is a weighted total, word 4 a plain total,
            // word 8 starts at -1 and word 12 starts at zero.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, -1);
            // Register 11 holds the destination across all branches and is copied into register 2
            // at the end as the return value.
            ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // A zero register 6 keeps the defaults {0, 0, -1, 0} and copies them out unchanged.
            bool d = !(ctx->GetU64(6) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
            if (!d)
            {
                // Each LoadDoubleLeft/LoadDoubleRight pair reads one 8-byte doubleword whatever
                // its alignment, so these four loads and the four stores below move the 16-byte
                // record in two halves through registers 2 and 3.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(11) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(11));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(11) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(11) + 8u);
            }
            else
            {
                // Once register 6 is nonzero, word 12 of the record comes from offset 20 of that
                // object in both cases below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xF4u));
                // A nonzero word at offset 0xF4 of the object in register 5 selects the product
                // form; zero selects the summing loop over the entry array.
                bool f = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                if (!f)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x238u));
                    // Register 3 ends up holding the magnitude of register 2: it is copied first,
                    // then replaced by 0 minus itself when the value is negative.
                    bool g = ctx->GetS64(2) >= 0;
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!g)
                    {
                        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
                    }
                    // Only the low 32 bits of the 64-bit product reach register 2, while LO and HI
                    // get the sign-extended low and high halves. Example: -4 times 10 gives -40,
                    // so word 4 becomes 4, word 8 becomes 10 and word 0 becomes 40 after the
                    // negation below.
                    long b = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = unchecked((ulong)(int)b);
                    ctx->HI = unchecked((ulong)(int)(b >> 32));
                    ctx->SetS32(2, unchecked((int)b));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
                    if (ctx->GetS64(2) < 0)
                    {
                        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                }
                else
                {
                    // The array runs from the word at offset 24 up to the word at offset 28 of the
                    // object; if start equals end, the loop is skipped and both totals stay zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
                    ctx->SetS32(2, 0x00510000);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                    bool i = ctx->GetU64(6) == ctx->GetU64(3);
                    // Register 13 gets a pointer read from a fixed global address; the word it
                    // points to is the base of the table searched below.
                    ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4EBCu));
                    if (!i)
                    {
                        // Register 12 holds the end bound and register 14 the constant 1 for the
                        // whole loop.
                        ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(14, 1);
                        bool n;
                        do
                        {
                            // Each entry is two words, an id at offset 0 and a count at offset 4,
                            // and register 6 advances by 8 per entry.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                            // Id 1 uses a factor of 1 directly; any other id is looked up in the
                            // table.
                            if (!(ctx->GetU64(7) == ctx->GetU64(14)))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 0));
                                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                                ctx->SetS32(10, ctx->GetS32(6) + 8);
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                while (true)
                                {
                                    // The table is a word array whose element count sits in the
                                    // word just before it; a null base gives a count of zero, so
                                    // the end equals the start and the search stops at once.
                                    bool m = ctx->GetU64(5) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!m)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967292u));
                                    }
                                    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                    // If the search reaches the end without a match, the factor is
                                    // 0, so that entry adds nothing to word 0 but its count still
                                    // adds to word 4.
                                    if (ctx->GetU64(4) == ctx->GetU64(2))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        break;
                                    }
                                    // Null slots are skipped; a non-null slot matches when its
                                    // word at offset 12 equals the entry id, and its word at
                                    // offset 4 becomes the factor.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                                    bool l = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                                    if (!l)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                                        if (ctx->GetU64(2) == ctx->GetU64(7))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ctx->SetS32(2, 1);
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                ctx->SetS32(10, ctx->GetS32(6) + 8);
                            }
                            // Word 0 gains factor times count, using the low 32 bits of the
                            // product, and word 4 gains the count. Example: entries (id 1, count
                            // 3) and (id 7, count 2), with id 7 found with factor 5, give word 0 =
                            // 3 + 10 = 13 and word 4 = 5.
                            long c = (long)ctx->GetS32(2) * (long)ctx->GetS32(9);
                            ctx->LO = unchecked((ulong)(int)c);
                            ctx->HI = unchecked((ulong)(int)(c >> 32));
                            ctx->SetS32(3, unchecked((int)c));
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                            ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            // The loop repeats until register 6, now the next entry's address,
                            // equals the end bound.
                            n = !(ctx->GetU64(6) == ctx->GetU64(12));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                        }
                        while (n);
                    }
                }
                // Both nonzero cases end by copying the 16-byte record to the destination the same
                // way as the default case.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(11) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(11));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(11) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(11) + 8u);
            }
            // Puts the destination address in register 2 and releases the frame before the return
            // is dispatched.
            ctx->SetU64(2, ctx->GetU64(11) + ctx->GetU64(0));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 in register 2 when it sets a new bit and records a newly filled object, 0
        /// otherwise.
        /// </summary>
        public static unsafe void sub_002B3DB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B3DB8, ctx, ram))
                return;

            // The 224-byte frame holds a work area at its base, a second area from offset 64, the
            // saved return address at 128 and the 128-bit contents of registers 16 to 20 from 144
            // upward; all six are reloaded before exit.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            // Registers 16 and 17 keep the first and third arguments across the calls below, so
            // their old contents are saved first.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
            // Before each call, register 31 gets the address where execution resumes, the same
            // register these routines pass to OnReturn on exit.
            ctx->SetU64(31, 0x002B3DE4u);
            // The first helper receives the frame base in register 4.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00179B48(ctx, ram);
            ctx->SetS32(2, 0x002C0000);
            // The word at offset 0x240 of the argument object becomes the next helper's argument;
            // when it is nonzero, 1 is first stored at its offset 0xB8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x240u));
            ctx->SetS32(2, ctx->GetS32(2) + -2088);
            ctx->SetS32(3, ctx->GetS32(16) + 596);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            // The third argument is stored into the object at offset 244, and the work area gets a
            // cleared word at 4 and the object pointer at 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 244u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (!b)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xB8u, ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x002B3E1Cu);
            sub_00177FC8(ctx, ram);
            // Register 19 is the index read back from frame offset 4 after the call, and register
            // 18 the object the call returned; both are passed to the next helper.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3E30u);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00178038(ctx, ram);
            // A zero result from that helper leaves the flag below false, so nothing is built and
            // register 2 returns 0.
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            bool d = false;
            if (!c)
            {
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 60u));
                // The mask is 1 shifted by the index modulo 32, cut to 8 bits. Example: index 3
                // gives 8; a byte of 5 has that bit clear, so the bit is set to make 13 and an
                // object is built. An index of 8 or more gives a zero mask, so the test always
                // passes and the byte is stored unchanged.
                ctx->SetS32(2, (int)ctx->GetU32(2) << (ctx->GetS32(19) & 31));
                ctx->SetU64(2, ctx->GetU64(2) & 0xFFu);
                ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                d = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
            }
            if (!d)
            {
                // When the bit was already set, register 20 is 0 and only the area at frame offset
                // 64 is passed on.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(29) + 64);
            }
            else
            {
                ctx->SetS32(20, 1);
                // Sets the bit in the byte at offset 60, then calls a helper with 80 in register 4
                // and passes its result to the same helper used at entry; that result becomes the
                // new object in register 16.
                ctx->SetS32(4, 80);
                ctx->SetU64(31, 0x002B3E6Cu);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 60u, (byte)ctx->GetU32(2));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002B3E74u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00179B48(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(29) + 64);
                // The word at offset 16 of the new object is saved at frame offset 80 and written
                // back after the copy, so it keeps the helper's value instead of the work area's
                // word 16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(4, ctx->GetS32(16) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                // The work-area fields from offset 0 to 60 are copied into the new object field by
                // field, using doubleword pairs for bytes 0 to 23 and 52 to 59 and sized reads and
                // writes for the rest.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 16u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(7));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32u, (byte)ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 40u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 40u, (ushort)ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 59u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 52u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 59u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 52u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(3));
                // The frame area at offset 64 goes to a helper together with the new object's own
                // area at offset 64.
                ctx->SetU64(31, 0x002B3F18u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00248C08(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                // Words 68 to 76 are then copied directly, and the index's 8-byte slot is found in
                // the table at offset 44 of the object in register 18. Example: index 3 gives a
                // byte offset of 24.
                ctx->SetS32(5, (int)ctx->GetU32(19) << 3);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                // The slot receives the new object's first word and the object pointer, staged at
                // frame offset 96 and moved with one unaligned doubleword store.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(4));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(16));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            }
            // Both paths end by passing the frame area at offset 64 and the value 2 to a final
            // helper.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3F6Cu);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            // The result flag is copied from register 20 to register 2 before register 20 is
            // restored.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(3, 0x004B0000);
            ctx->SetS32(3, ctx->GetS32(3) + 5848);
            // Registers 16 to 20 and 31 are reloaded from the slots saved on entry, and a fixed
            // word is stored at frame offset 16 just before the frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
