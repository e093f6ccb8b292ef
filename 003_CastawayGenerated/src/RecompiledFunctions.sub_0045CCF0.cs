/*
 * Looks up one entry in a packed table in emulated memory and hands back the entry's key and
 * value. The entry can be found by name, compared character by character through a lookup table,
 * or by its zero-based position. Three helper calls on the table base give the end of the entry
 * area and a layout mode. The mode fixes where the first entry starts and how wide the key and
 * value fields are. A loop then walks the entries, each made of a key field, a value field and a
 * zero-terminated name, and uses a fourth helper call to step past each name. On a hit it stores
 * the big-endian key and value through optional output addresses and returns the name address;
 * otherwise it zeroes those outputs and returns 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the table base and register 5 a name address or 0. Register 6 holds an
    /// optional word address: it receives the hit's entry index when searching by name, and
    /// supplies the wanted index when register 5 is 0. Registers 7 and 8 are optional destinations
    /// for the key and value words. Register 2 returns the matched name address, or 0.
    /// </summary>
    public static unsafe void sub_0045CCF0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before the stack frame is
        // built, so nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x0045CCF0, ctx, ram)) return;
        // Register 29 is the stack pointer. Reserving 288 bytes gives a frame with saved registers
        // from sp+128 up to sp+272, and scratch words and call spills below sp+128. The same
        // amount is added back just before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // Registers 16 to 23, 30 and 31 are saved because the body reuses them for the base,
        // cursor, widths, end, output addresses and entry counter. The stores are interleaved with
        // the setup moves, but each register is saved before its first overwrite.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240U, ctx->GetVec(18));
        // Adding register 0, which holds zero, is a plain copy. Register 18 keeps the table base
        // for the helper calls and later holds each entry's name address.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(23));
        // Registers 21 and 23 keep the key and value output addresses from registers 7 and 8.
        // Either may be 0, and every store through them is guarded by a non-zero test.
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        // The name address and the index-word address go to sp+0 and sp+4 because registers 5 and
        // 6 are reused as scratch. Both are reread from these slots wherever they are needed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(6));
        // Registers 5 and 6 are cleared ahead of the call to sub_0045CBC0, while register 4 still
        // holds the table base.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetVec(19));
        // These are the defaults unless the mode says otherwise: the first entry starts 16 bytes
        // past the base and the value field is 4 bytes wide. The 4-byte key width is set after the
        // helper calls, because register 16 is needed for a helper result first.
        ctx->SetS32(17, ctx->GetS32(18) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(20));
        ctx->SetS32(19, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(31));
        // Register 31 gets a fixed value before each call. The value on entry is kept at sp+128
        // and restored before OnReturn, so these loads don't change where this method returns.
        ctx->SetU64(31, 4574536UL);
        // Register 30 counts the entries skipped so far, starting at 0. In name mode it becomes
        // the reported index; in index mode it is compared with the wanted index.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0045CBC0(ctx, ram);
        // The first helper result stays in register 16 only long enough to be subtracted below,
        // and is then replaced by the key width.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4574548UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0045CB30(ctx, ram);
        // The end limit in register 20 is the base plus the sub_0045CB30 result minus the
        // sub_0045CBC0 result. For example, base 1000 with results 80 and 16 gives 1064. The
        // cursor must be unsigned-below this limit for an entry to be examined.
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 4574564UL);
        ctx->SetS32(20, ctx->GetS32(2) - ctx->GetS32(16));
        sub_0045CAB0(ctx, ram);
        // The sub_0045CAB0 result picks the layout. A result of 1 gives cursor base+6 with 3-byte
        // key and value fields. A result of 3 reads the widths from the byte at base+3. Any other
        // value keeps cursor base+16 with 4-byte fields.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 2);
        var isTwo = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(16, 4);
        // reload marks the paths where register 2 must be refilled with the saved name address. On
        // the other paths it was already loaded from sp+0 and not touched since, so every path
        // leaves the name address in register 2.
        var reload = true;
        if (!isTwo)
        {
            // This is a signed test, so negative results take this branch too; they get the
            // default layout because they are not equal to 1.
            ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1UL : 0UL);
            var notBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!notBelowThree)
            {
                var isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (isOne)
                {
                    // Mode 1 layout: the first entry is 6 bytes past the base, and the key and
                    // value fields are both 3 bytes.
                    ctx->SetS32(17, ctx->GetS32(18) + 6);
                    ctx->SetS32(16, 3);
                    ctx->SetS32(19, 3);
                }
                else
                {
                    reload = false;
                }
            }
            else
            {
                ctx->SetS32(2, 3);
                var isThree = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (isThree)
                {
                    // Mode 3 takes the width from the signed byte at base+3 minus 48. A byte of 54
                    // gives key width 6, and because 6 is not below 5 the value width is capped at
                    // 4. A byte of 50 gives 2 for both. The key width itself is never capped.
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3U));
                    ctx->SetS32(3, 4);
                    ctx->SetS32(19, ctx->GetS32(2) + -48);
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(19) < 5L ? 1UL : 0UL);
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(19, ctx->GetU64(3));
                    }
                }
                else
                {
                    reload = false;
                }
            }
        }

        if (reload)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }

        var found = false;
        // A non-zero name address selects search by name. With 0, the search is by entry position,
        // matched against the word at the saved index address.
        var byName = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 now says whether the first entry starts below the end limit. If it doesn't,
        // neither loop runs and the not-found path clears the outputs.
        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(20) ? 1UL : 0UL);
        if (byName)
        {
            var atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!atEnd)
            {
                // Registers 25, 13, 14 and 15 get the constants 1 to 4 for the width comparisons
                // below. Register 22 holds the character table address used for every character
                // lookup.
                ctx->SetS32(25, 1);
                ctx->SetS32(22, ctx->GetS32(2) + -27607);
                ctx->SetS32(13, 2);
                ctx->SetS32(14, 3);
                ctx->SetS32(15, 4);
                while (true)
                {
                    // Register 10 gets the value field start (cursor plus key width) and register
                    // 18 the name start (value start plus value width).
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                    // The saved name address is reread on each pass because register 11 is
                    // advanced during the inner comparison.
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
                    // Characters are read as signed bytes and used as offsets into the character
                    // table, so a byte of 200 looks up the byte 56 below the table address.
                    ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11)));
                    ctx->SetS32(8, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                    // Bit 0 of a character's table byte decides whether 32 is added before
                    // comparing; a character without that bit is compared as it is. So a flagged
                    // character c compares equal to an unflagged c+32. Register 6 ends up with the
                    // adjusted search character and register 5 with the adjusted entry character.
                    ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(22));
                    ctx->SetS32(6, ctx->GetS32(7) + 32);
                    ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(22));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, ctx->GetS32(8) + 32);
                    ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                    ctx->SetU64(4, ctx->GetU64(4) & 1UL);
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(6, ctx->GetU64(7));
                    }

                    if (ctx->GetU64(4) == 0UL)
                    {
                        ctx->SetU64(5, ctx->GetU64(8));
                    }

                    // Register 5 becomes the adjusted entry character minus the adjusted search
                    // character; zero means the first characters agree.
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                    var mismatch = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!mismatch)
                    {
                        // When the first characters agree and the entry's first character is the
                        // terminator, both names are empty and the entry counts as a hit without
                        // the inner loop.
                        var ended = ctx->GetU64(8) == ctx->GetU64(0);
                        // The table address is rebuilt because register 2 was overwritten by a
                        // lookup address above. It goes to register 12 for the inner loop, and
                        // register 11 moves on to the second search character.
                        ctx->SetS32(2, 5308416);
                        if (!ended)
                        {
                            ctx->SetS32(12, ctx->GetS32(2) + -27607);
                            ctx->SetS32(11, ctx->GetS32(11) + 1);
                            while (true)
                            {
                                // Register 9 starts at the name start, set just before the
                                // first-character test, and both pointers advance in step. The
                                // loop repeats while the adjusted characters agree and the entry
                                // character just compared is not the terminator.
                                ctx->SetS32(9, ctx->GetS32(9) + 1);
                                ctx->SetS32(8, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9)));
                                ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11)));
                                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(12));
                                ctx->SetS32(6, ctx->GetS32(8) + 32);
                                ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(12));
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, ctx->GetS32(7) + 32);
                                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                                ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(6, ctx->GetU64(8));
                                }

                                if (ctx->GetU64(3) == 0UL)
                                {
                                    ctx->SetU64(4, ctx->GetU64(7));
                                }

                                ctx->SetS32(5, ctx->GetS32(6) - ctx->GetS32(4));
                                // The loop ends on the first non-zero difference, or once the
                                // entry name's terminator has been compared. A zero difference at
                                // that point is a full match.
                                if (ctx->GetU64(5) == ctx->GetU64(0) && ctx->GetU64(8) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(11, ctx->GetS32(11) + 1);
                                    continue;
                                }

                                break;
                            }
                        }

                        // The last difference decides the hit; a mismatch falls through to
                        // stepping to the next entry.
                        mismatch = ctx->GetU64(5) != ctx->GetU64(0);
                    }

                    if (!mismatch)
                    {
                        // The key store is skipped when register 21 is 0. A width below 5 reads
                        // that many bytes from the cursor, most significant first. Only widths 1
                        // to 4 are read, so widths of 0 or less store 0.
                        var noSize = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetS64(16) < 5L ? 1UL : 0UL);
                        if (!noSize)
                        {
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // A width of 5 or more splits the key. The first width-minus-4
                                // bytes form a high part, and no high part is read beyond width 8.
                                // The last four bytes, ending at the value field start, form the
                                // low word. With width 6 and bytes 1,2,3,4,5,6, the high part is
                                // 258 and the low word is built from bytes 3,4,5,6.
                                ctx->SetS32(2, ctx->GetS32(16) + -4);
                                if (ctx->GetU64(2) == ctx->GetU64(25))
                                {
                                    ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                }
                                else if (ctx->GetU64(2) == ctx->GetU64(13))
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                                    ctx->SetU64(7, ctx->GetU64(2) | ctx->GetU64(3));
                                }
                                else if (ctx->GetU64(2) == ctx->GetU64(14))
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                    ctx->SetU64(7, ctx->GetU64(2) | ctx->GetU64(4));
                                }
                                else if (ctx->GetU64(2) != ctx->GetU64(15))
                                {
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3U));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                    ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                    ctx->SetU64(7, ctx->GetU64(2) | ctx->GetU64(5));
                                }

                                ctx->SetS32(5, ctx->GetS32(10) + -4);
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 4294967292U));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U));
                                // The high part moves to bit 32 and up, and the low word is
                                // zero-extended by the shift pair before the two are combined.
                                ctx->SetU64(7, ctx->GetU64(7) << 32);
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 3U));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
                                ctx->SetU64(2, ctx->GetU64(2) << 32);
                                ctx->SetU64(2, ctx->GetU64(2) >> 32);
                                ctx->SetU64(2, ctx->GetU64(7) | ctx->GetU64(2));
                            }
                            else
                            {
                                if (ctx->GetU64(16) == ctx->GetU64(25))
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                }
                                else if (ctx->GetU64(16) == ctx->GetU64(13))
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                }
                                else if (ctx->GetU64(16) == ctx->GetU64(14))
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                }
                                else if (ctx->GetU64(16) != ctx->GetU64(15))
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3U));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                    ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                }

                                // A key narrower than 5 bytes is zero-extended to 32 bits before
                                // the shared store below.
                                ctx->SetU64(2, ctx->GetU64(2) << 32);
                                ctx->SetU64(2, ctx->GetU64(2) >> 32);
                            }

                            // Sign-extending the low 32 bits doesn't change the stored word, since
                            // only the low 32 bits are written. For keys wider than 4 bytes, the
                            // stored word is therefore the last four key bytes.
                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                            ctx->SetS64(2, ctx->GetS64(2) >> 32);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                        }

                        // The saved index address is loaded now for the test after the value
                        // store. It is reread after that store because register 4 is used as
                        // scratch while the value is assembled.
                        var noValue = ctx->GetU64(23) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        if (!noValue)
                        {
                            // The value is assembled the same way, from the value field start,
                            // using the value width. That width never exceeds 4, and widths below
                            // 1 store 0.
                            if (ctx->GetU64(19) == ctx->GetU64(25))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                            }
                            else if (ctx->GetU64(19) == ctx->GetU64(13))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            }
                            else if (ctx->GetU64(19) == ctx->GetU64(14))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 2U));
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                            }
                            else if (ctx->GetU64(19) != ctx->GetU64(15))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1U));
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 2U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 3U));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        }

                        // In name mode, the hit's zero-based position in register 30 is reported
                        // through the saved index address when that address is not 0.
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(30));
                        }

                        // Register 2 returns the matched entry's name address. Setting found skips
                        // the not-found clearing.
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                        found = true;
                        break;
                    }

                    // Registers 13, 14, 15 and 25 hold the width constants and are spilled to
                    // sp+64..112 around the call to sub_0047CA6C, then reloaded after it, so the
                    // constants are intact whatever the call does to those registers.
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(13));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(14));
                    ctx->SetS32(30, ctx->GetS32(30) + 1);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(15));
                    ctx->SetU64(31, 4575436UL);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(25));
                    // sub_0047CA6C is called with the entry's name address in register 4. The
                    // cursor becomes that address plus the result plus 1, so a result of 5 puts
                    // the next entry 6 bytes after the name start.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                    ctx->SetS32(17, ctx->GetS32(2) + 1);
                    ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                    // The unsigned end test is repeated for each new cursor. Reaching or passing
                    // the end leaves found false.
                    ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(20) ? 1UL : 0UL);
                    ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
                    ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                }
            }
        }
        else if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Index mode keeps the constants 1 to 4 in registers 22, 8, 9 and 11. Registers 8, 9
            // and 11 are spilled around the call below, as the name-mode constants are.
            ctx->SetS32(22, 1);
            ctx->SetS32(8, 2);
            ctx->SetS32(9, 3);
            ctx->SetS32(11, 4);
            while (true)
            {
                // The wanted index is read through the saved index address on every pass, so that
                // address must be readable whenever this mode runs with the cursor below the end.
                // An entry is taken when the skipped-entry count equals it; for example, a wanted
                // index of 2 matches the third entry.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                var otherIndex = ctx->GetU64(30) != ctx->GetU64(3);
                ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
                if (!otherIndex)
                {
                    // Key extraction mirrors name mode, with the width constants in their
                    // index-mode registers. For wide keys the high part is built in register 4
                    // before it is shifted into register 7.
                    var noSize = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(16) < 5L ? 1UL : 0UL);
                    if (!noSize)
                    {
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, ctx->GetS32(16) + -4);
                            if (ctx->GetU64(2) == ctx->GetU64(22))
                            {
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                            }
                            else if (ctx->GetU64(2) == ctx->GetU64(8))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(3));
                            }
                            else if (ctx->GetU64(2) == ctx->GetU64(9))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(4));
                            }
                            else if (ctx->GetU64(2) != ctx->GetU64(11))
                            {
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3U));
                                ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(5));
                            }

                            // As in name mode, the low key word comes from the four bytes just
                            // before the value field.
                            ctx->SetS32(5, ctx->GetS32(10) + -4);
                            ctx->SetU64(7, ctx->GetU64(4) << 32);
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 4294967292U));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 3U));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                            ctx->SetU64(2, ctx->GetU64(2) >> 32);
                            ctx->SetU64(2, ctx->GetU64(7) | ctx->GetU64(2));
                        }
                        else
                        {
                            if (ctx->GetU64(16) == ctx->GetU64(22))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                            }
                            else if (ctx->GetU64(16) == ctx->GetU64(8))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            }
                            else if (ctx->GetU64(16) == ctx->GetU64(9))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                            }
                            else if (ctx->GetU64(16) != ctx->GetU64(11))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U));
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2U));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3U));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                            }

                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                            ctx->SetU64(2, ctx->GetU64(2) >> 32);
                        }

                        ctx->SetU64(2, ctx->GetU64(2) << 32);
                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                    }

                    // No index is written back in this mode. Register 2 is set to the name address
                    // up front and set again after the value store, which uses it as scratch.
                    var noValue = ctx->GetU64(23) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!noValue)
                    {
                        if (ctx->GetU64(19) == ctx->GetU64(22))
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                        }
                        else if (ctx->GetU64(19) == ctx->GetU64(8))
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1U));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        }
                        else if (ctx->GetU64(19) == ctx->GetU64(9))
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1U));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 2U));
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        }
                        else if (ctx->GetU64(19) != ctx->GetU64(11))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10)));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 1U));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 2U));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + 3U));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                        }

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(2));
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    }

                    found = true;
                    break;
                }

                // Registers 8, 9 and 11 are spilled to sp+16..48 across the call and reloaded
                // after it. The cursor then steps past the name exactly as in name mode.
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(8));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(9));
                ctx->SetS32(30, ctx->GetS32(30) + 1);
                ctx->SetU64(31, 4576068UL);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(11));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                ctx->SetS32(17, ctx->GetS32(2) + 1);
                ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(20) ? 1UL : 0UL);
                var more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
                if (!more)
                {
                    break;
                }
            }
        }

        // Not-found covers an empty range and a search that runs past the end. Each non-zero
        // output address receives 0 and the return value is 0. In name mode the index word is left
        // as it was.
        if (!found)
        {
            if (ctx->GetU64(21) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
            }

            if (ctx->GetU64(23) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
            }

            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // The saved registers are reloaded from the slots used on entry, register 29 is raised by
        // 288 to drop the frame, and control leaves through OnReturn with the restored register
        // 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
