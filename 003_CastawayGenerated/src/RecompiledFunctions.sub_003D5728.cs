/*
 * Parses one printf-style directive from a byte string in emulated memory and writes the result as
 * a 28-byte, seven-word record. Register 8 is the cursor and starts one byte past the address in
 * register 4. The directive is read in stages: flag bytes, a width, an optional precision after a
 * byte 46, a length code, and a final conversion byte. Each stage updates a record built in a
 * 32-byte stack frame. Register 6 supplies values when a width or precision is given as byte 42.
 * At the end the record is copied to the address held in register 5, and register 2 returns the
 * address one past the last byte consumed.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Record layout in the frame, as this code uses it: word 0 and word 4 start at 1, word 8 at 0,
    /// word 12 (width) at 0, word 16 (precision) at the sentinel 0x7FFFFFFF, word 20 (length code)
    /// at 0, and word 24 (conversion byte) at 0. The record is copied out on every exit except the
    /// indirect-jump ones, and even a rejected directive is copied in whatever state it had
    /// reached. Register 29 acts as the stack pointer and register 31 as the return address.
    /// </summary>
    public static unsafe void sub_003D5728(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely and nothing
        // in registers or memory is touched here.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(4020008U, ctx, ram))
            return;
        // The first byte examined is the one after register 4. Register 8 keeps pointing at the
        // byte currently held, sign-extended, in register 7.
        ctx->SetS32(8, ctx->GetS32(4) + 1);
        // Together with the OR of 65535 a few lines below, this builds 0x7FFFFFFF in register 2.
        // That value is the "no precision given" sentinel stored at word 16.
        ctx->SetS32(2, unchecked((int)2147418112U));
        // Reserves 32 bytes for the seven-word record. Every normal exit adds the 32 back before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(3, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        // Adding register 0, which always reads as zero, copies the destination pointer from
        // register 5 into register 9.
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // The stores from here down initialise all seven record words. Word 24 is zeroed before
        // the first byte test, so the early exit below overwrites it with the byte itself.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
        ctx->SetS32(4, 37);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(0));
        // A first byte equal to 37 is a complete directive on its own. The record keeps all its
        // defaults except word 24, which receives that byte.
        bool _tmp67 = ctx->GetU64(7) != ctx->GetU64(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(0));
        if (!_tmp67)
        {
            // Early exit: word 24 gets the byte, register 2 gets the address after it, and the
            // record is copied to register 9.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(7));
            ctx->SetS32(2, ctx->GetS32(8) + 1);
            // Each LoadDoubleLeft/LoadDoubleRight pair moves 8 bytes without requiring alignment.
            // Three pairs plus the Read32 at offset 24 cover the 28-byte record, and the store
            // pairs write it to the destination in the same way.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7U);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15U);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8U);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23U);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16U);
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + 7U);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(9));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 15U);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 8U);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(9) + 23U);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(9) + 16U);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 24U, ctx->GetU32(6));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // Control returns through the dispatcher to the address in register 31 after the frame
            // has been released.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Flag loop. It consumes bytes as long as the jump table maps them to one of the five flag
        // handlers, and stops at the first byte that does not map.
        while (true)
        {
            ctx->SetS32(2, ctx->GetS32(7) + -32);
            // The shift left by 24 and then right by 24 keeps only the low byte of (byte − 32),
            // sign-extended. The unsigned compare with 17 therefore accepts only bytes 32 through
            // 48. For example, byte 45 gives index 13, while byte 31 gives −1, which is huge as an
            // unsigned value and ends the loop.
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << 24)));
            ctx->SetS32(4, ctx->GetS32(2) >> 24);
            ctx->SetU64(3, ctx->GetU64(4) < 17UL ? 1UL : 0UL);
            bool _tmp69 = ctx->GetU64(3) != ctx->GetU64(0);
            // 5242880 is 0x500000, so the table base works out to 0x500000 − 8464. Each 4-byte
            // entry holds a code address, selected by index × 4.
            ctx->SetS32(2, unchecked((int)5242880U));
            if (!_tmp69)
                break;
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4) << 2)));
            ctx->SetS32(2, ctx->GetS32(2) + -8464);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint _computedTarget = ctx->GetU32(4);
            // This table target means the byte is within the range but is not a flag, so the loop
            // ends with the cursor still on that byte.
            if (_computedTarget == 4020276U)
                break;
            switch (_computedTarget)
            {
                // Clears word 0.
                case 4020192U:
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
                    break;
                }

                // Sets word 4 to 2 unconditionally.
                case 4020200U:
                {
                    ctx->SetS32(2, 2);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                    break;
                }

                // Sets word 4 to 3 unless an earlier flag has already set it to 2. The value 2
                // therefore takes priority over 3 regardless of the order in which the flags
                // appear.
                case 4020212U:
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                    ctx->SetS32(2, 2);
                    bool _tmp72 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (_tmp72)
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                    break;
                }

                // Sets word 8 to 1.
                case 4020236U:
                {
                    ctx->SetS32(2, 1);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(2));
                    break;
                }

                // Changes word 0 to 2 only while it is nonzero. If the flag at the case for
                // 4020192 has cleared it earlier, word 0 stays at 0.
                case 4020248U:
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0U));
                    bool _tmp75 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (_tmp75)
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(2));
                    break;
                }

                default:
                {
                    // An unexpected table target passes control to the dispatcher, and the
                    // function returns at once. It does this without the record copy and without
                    // the stack-pointer restore done on the other exits.
                    Castaway.Core.RuntimeDispatcher.JumpIndirect(_computedTarget, ctx, ram);
                    return;
                }
            }

            // Moves to the next byte and reloads register 7 with it, sign-extended, before the
            // loop re-tests it.
            ctx->SetS32(8, ctx->GetS32(8) + 1);
            ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
        }

        // Width stage. Byte 42 takes the width from the argument list. Otherwise a run of decimal
        // digits is parsed into word 12.
        ctx->SetS32(2, 42);
        bool _tmp76 = ctx->GetU64(7) != ctx->GetU64(2);
        ctx->SetS32(2, ctx->GetS32(7) + -48);
        if (!_tmp76)
        {
            // Register 6 holds the address of a word that holds the argument pointer. That pointer
            // is advanced by 8, and the width is read from its old target. For example, a pointer
            // of 0x1000 becomes 0x1008, and the value comes from 0x1000.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(4) + 8);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool _tmp77 = ctx->GetS64(2) >= 0L;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(2));
            // A negative width is stored as its magnitude, and word 0 is cleared as well.
            if (!_tmp77)
            {
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(2));
            }

            ctx->SetS32(8, ctx->GetS32(8) + 1);
            ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
        }
        else
        {
            // Register 2 already holds byte − 48. The unsigned compare with 10 accepts exactly the
            // bytes 48 through 57, because smaller bytes wrap around to huge values.
            ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
            bool _tmp79 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
            if (_tmp79)
            {
                ctx->SetS32(4, 10);
                // The running value in word 12 is multiplied by 10 ahead of the loop. LO and HI
                // receive the product halves exactly as a hardware multiply would leave them.
                long _product80 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)_product80;
                ctx->HI = (ulong)(int)(_product80 >> 32);
                ctx->SetS32(2, (int)_product80);
                bool _tmp81;
                do
                {
                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + -48);
                    // new = old×10 − 48 + byte. With bytes 49, 50, 51 the value goes 1, 12, 123.
                    // The loop exits with register 8 on the first non-digit, and no overflow check
                    // is made on the value.
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, ctx->GetS32(7) + -48);
                    ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
                    _tmp81 = ctx->GetU64(2) != ctx->GetU64(0);
                    long _product82 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)_product82;
                    ctx->HI = (ulong)(int)(_product82 >> 32);
                    ctx->SetS32(2, (int)_product82);
                }
                while (_tmp81);
                // Only the final accumulated value is written back to word 12.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(3));
            }
        }

        // A width of 513 or more skips the rest of parsing. It goes to the exit below with the
        // length flag still false.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
        ctx->SetU64(2, ctx->GetS64(2) < 513L ? 1UL : 0UL);
        bool _tmp83 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 46);
        bool _lengthParsed = false;
        if (_tmp83)
        {
            // Register 2 was set to 46 just before this. Only that byte starts a precision, and
            // register 3 holds the current word 16 whether or not one follows.
            bool _tmp84 = ctx->GetU64(7) == ctx->GetU64(2);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
            if (_tmp84)
            {
                ctx->SetS32(8, ctx->GetS32(8) + 1);
                ctx->SetS32(2, 42);
                ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                bool _tmp85 = ctx->GetU64(7) != ctx->GetU64(2);
                ctx->SetS32(2, ctx->GetS32(7) + -48);
                if (!_tmp85)
                {
                    // The same argument fetch as for the width, this time through registers 4 and
                    // 5. It also advances the shared argument pointer by 8.
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, ctx->GetS32(5) + 8);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    bool _tmp86 = ctx->GetS64(3) >= 0L;
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(3));
                    // A negative precision taken from an argument is replaced by 0 rather than by
                    // its magnitude.
                    if (!_tmp86)
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(0));
                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                    ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
                    bool _tmp88 = ctx->GetU64(2) != ctx->GetU64(0);
                    // Word 16 becomes 0 as soon as a non-42 byte follows the 46. A precision
                    // marker with no digits after it therefore yields precision 0.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(0));
                    if (_tmp88)
                    {
                        ctx->SetS32(4, 10);
                        // The accumulator starts at zero here, not from word 16, so the digit loop
                        // below parses the precision from scratch.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        long _product89 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)_product89;
                        ctx->HI = (ulong)(int)(_product89 >> 32);
                        ctx->SetS32(2, (int)_product89);
                        bool _tmp90;
                        do
                        {
                            ctx->SetS32(8, ctx->GetS32(8) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + -48);
                            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(7));
                            ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                            ctx->SetS32(2, ctx->GetS32(7) + -48);
                            ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
                            _tmp90 = ctx->GetU64(2) != ctx->GetU64(0);
                            long _product91 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                            ctx->LO = (ulong)(int)_product91;
                            ctx->HI = (ulong)(int)(_product91 >> 32);
                            ctx->SetS32(2, (int)_product91);
                        }
                        while (_tmp90);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(3));
                    }
                }

                // Reloads the precision so the range check below sees the final value from
                // whichever branch ran.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
            }

            // A precision is accepted if it is below 513 or still equals the unset sentinel
            // 0x7FFFFFFF. Any other value of 513 or more leaves the length flag false and takes
            // the early copy-out.
            ctx->SetU64(2, ctx->GetS64(3) < 513L ? 1UL : 0UL);
            bool _tmp92 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(7) + -73);
            bool _tmp93 = false;
            if (!_tmp92)
            {
                ctx->SetS32(2, unchecked((int)2147418112U));
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                _tmp93 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, ctx->GetS32(7) + -73);
            }

            if (!_tmp93)
            {
                // From here the directive counts as parsed, unless the multi-byte length match
                // below fails.
                _lengthParsed = true;
                // The length index is the sign-extended (byte − 73), which must be below 50, so
                // bytes 73 through 122 are looked up. Register 5 = 1 marks that a length byte was
                // consumed.
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << 24)));
                ctx->SetS32(4, ctx->GetS32(2) >> 24);
                ctx->SetU64(3, ctx->GetU64(4) < 50UL ? 1UL : 0UL);
                bool _tmp94 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!_tmp94)
                {
                    // A byte outside the range is not a length code. Clearing register 5 leaves
                    // the cursor on it for the conversion stage.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // This is a second table at 0x500000 − 8384, indexed the same way, by index ×
                    // 4.
                    ctx->SetS32(2, unchecked((int)5242880U));
                    ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4) << 2)));
                    ctx->SetS32(2, ctx->GetS32(2) + -8384);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint _computedTarget = ctx->GetU32(4);
                    switch (_computedTarget)
                    {
                        // If the following byte is 104, code 1 is stored and the cursor moves onto
                        // that second byte. Otherwise code 2 is stored and the cursor stays put.
                        case 4020628U:
                        {
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1U));
                            ctx->SetS32(2, 104);
                            bool _tmp95 = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(2, 2);
                            if (!_tmp95)
                            {
                                ctx->SetS32(2, 1);
                                ctx->SetS32(8, ctx->GetS32(8) + 1);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                                ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                            }
                            else
                            {
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                            }

                            break;
                        }

                        // The same doubling test against byte 108: code 4 when doubled, 3 when
                        // single.
                        case 4020664U:
                        {
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1U));
                            ctx->SetS32(2, 108);
                            bool _tmp98 = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(2, 3);
                            if (!_tmp98)
                            {
                                ctx->SetS32(2, 4);
                                ctx->SetS32(8, ctx->GetS32(8) + 1);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                                ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                            }
                            else
                            {
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                            }

                            break;
                        }

                        // Single-byte length codes 5 through 8 need no look-ahead.
                        case 4020700U:
                        {
                            ctx->SetS32(2, 5);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                            break;
                        }

                        case 4020712U:
                        {
                            ctx->SetS32(2, 6);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                            break;
                        }

                        case 4020724U:
                        {
                            ctx->SetS32(2, 7);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                            break;
                        }

                        case 4020736U:
                        {
                            ctx->SetS32(2, 8);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                            break;
                        }

                        // Multi-byte suffixes are tried in order against the bytes after the
                        // cursor: 56 gives code 10 and advances 1. The pairs 49,54 give 11, 51,50
                        // give 12, and 54,52 give 13, each advancing 2. The triple 49,50,56 gives
                        // 14 and advances 3.
                        case 4020748U:
                        {
                            ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1U));
                            ctx->SetS32(2, 56);
                            bool _tmp105 = ctx->GetU64(3) != ctx->GetU64(2);
                            // The unsigned copy of the next byte is kept in register 4. Each later
                            // test shifts it left and back right by 24 to recover the signed byte.
                            ctx->SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1U));
                            bool _matched = !_tmp105;
                            if (_matched)
                            {
                                ctx->SetS32(2, 10);
                                ctx->SetS32(8, ctx->GetS32(8) + 1);
                            }
                            else
                            {
                                ctx->SetS32(2, 49);
                                bool _tmp107 = ctx->GetU64(3) != ctx->GetU64(2);
                                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 24)));
                                if (!_tmp107)
                                {
                                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2U));
                                    ctx->SetS32(2, 54);
                                    bool _tmp108 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 24)));
                                    if (!_tmp108)
                                    {
                                        ctx->SetS32(2, 11);
                                        ctx->SetS32(8, ctx->GetS32(8) + 2);
                                        _matched = true;
                                    }
                                }
                            }

                            // Each further suffix test runs only while nothing has matched yet.
                            // Register 2 carries the shifted next byte into each one.
                            if (!_matched)
                            {
                                ctx->SetS32(3, 51);
                                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                                bool _tmp110 = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 24)));
                                if (!_tmp110)
                                {
                                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2U));
                                    ctx->SetS32(2, 50);
                                    bool _tmp111 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 24)));
                                    if (!_tmp111)
                                    {
                                        ctx->SetS32(2, 12);
                                        ctx->SetS32(8, ctx->GetS32(8) + 2);
                                        _matched = true;
                                    }
                                }
                            }

                            if (!_matched)
                            {
                                ctx->SetS32(3, 54);
                                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                                bool _tmp113 = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 24)));
                                if (!_tmp113)
                                {
                                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2U));
                                    ctx->SetS32(2, 52);
                                    bool _tmp114 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 24)));
                                    if (!_tmp114)
                                    {
                                        ctx->SetS32(2, 13);
                                        ctx->SetS32(8, ctx->GetS32(8) + 2);
                                        _matched = true;
                                    }
                                }
                            }

                            if (!_matched)
                            {
                                ctx->SetS32(3, 49);
                                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                                bool _tmp116 = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(2, 50);
                                if (!_tmp116)
                                {
                                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2U));
                                    bool _tmp117 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, 56);
                                    if (!_tmp117)
                                    {
                                        ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 3U));
                                        bool _tmp118 = ctx->GetU64(3) != ctx->GetU64(2);
                                        ctx->SetS32(2, 14);
                                        if (!_tmp118)
                                        {
                                            ctx->SetS32(8, ctx->GetS32(8) + 3);
                                            _matched = true;
                                        }
                                    }
                                }
                            }

                            // On a match, the cursor sits on the last suffix byte, not past it.
                            // Register 5 is still 1, so the step after the length stage moves
                            // beyond it.
                            if (_matched)
                            {
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                                ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                            }
                            else
                            {
                                // No suffix matched. Clearing the flag sends control to the early
                                // copy-out, with the cursor still on the length byte.
                                _lengthParsed = false;
                            }

                            break;
                        }

                        // A mapped byte that is not a length code clears register 5. That byte is
                        // left as the conversion byte.
                        case 4021024U:
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        }

                        default:
                        {
                            // As in the flag loop, an unknown target hands control to the
                            // dispatcher and returns without copying the record or restoring the
                            // stack pointer.
                            Castaway.Core.RuntimeDispatcher.JumpIndirect(_computedTarget, ctx, ram);
                            return;
                        }
                    }
                }
            }
        }

        // This exit is reached when width or precision is out of range, or a multi-byte suffix is
        // unmatched. The record is copied in its current state, and register 2 is set one past the
        // current cursor byte.
        if (!_lengthParsed)
        {
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7U);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15U);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8U);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23U);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16U);
            // Register 6 is overwritten here with word 24.
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + 7U);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(9));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 15U);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 8U);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(9) + 23U);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(9) + 16U);
            ctx->SetS32(2, ctx->GetS32(8) + 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 24U, ctx->GetU32(6));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Register 5 is nonzero only after a consumed length code. In that case the cursor steps
        // past it so that register 7 holds the conversion byte.
        bool _tmp121 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(7) + -65);
        if (_tmp121)
        {
            ctx->SetS32(8, ctx->GetS32(8) + 1);
            ctx->SetS32(7, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(2, ctx->GetS32(7) + -65);
        }

        // The conversion index is the sign-extended (byte − 65), which must be below 56, so bytes
        // 65 through 120 are looked up. Word 24 receives the conversion byte even when it falls
        // outside that range.
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << 24)));
        ctx->SetS32(4, ctx->GetS32(2) >> 24);
        ctx->SetU64(3, ctx->GetU64(4) < 56UL ? 1UL : 0UL);
        bool _tmp122 = ctx->GetU64(3) != ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(7));
        if (_tmp122)
        {
            // A third table is used, at 0x500000 − 8176.
            ctx->SetS32(2, unchecked((int)5242880U));
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4) << 2)));
            ctx->SetS32(2, ctx->GetS32(2) + -8176);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint _computedTarget = ctx->GetU32(4);
            switch (_computedTarget)
            {
                // An unset precision becomes 1. Otherwise word 0 changes from 2 to 1, and any
                // other value is left as it is.
                case 4021096U:
                {
                    ctx->SetS32(2, unchecked((int)2147418112U));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    bool _tmp123 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0U));
                    if (!_tmp123)
                    {
                        ctx->SetS32(2, 1);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                        break;
                    }

                    ctx->SetS32(2, 2);
                    bool _tmp125 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 1);
                    if (!_tmp125)
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(2));
                    break;
                }

                // Two table targets share this code. The first sets an unset precision to 1 and
                // stops there. The second sets an unset precision to 6. A precision that was
                // already set is left unchanged by both.
                case 4021148U:
                case 4021172U:
                {
                    if (_computedTarget == 4021148U)
                    {
                        ctx->SetS32(2, unchecked((int)2147418112U));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                        bool _tmp127 = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(2, 1);
                        if (_tmp127)
                            break;
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                    }

                    ctx->SetS32(2, unchecked((int)2147418112U));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    bool _tmp128 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 6);
                    if (!_tmp128)
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                    break;
                }

                // Overwrites the length code with 12 and the conversion byte with 120, and sets
                // words 8 and 16 to 1. Any parsed precision is replaced.
                case 4021200U:
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(3, 12);
                    ctx->SetS32(4, 120);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(3));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(4));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                    break;
                }

                // Rewrites the length code: 2 becomes 1 and 3 becomes 9. Any other code becomes 1
                // when the conversion byte is 115 or 99, and 9 otherwise.
                case 4021232U:
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
                    ctx->SetS32(2, 2);
                    bool _tmp131 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (!_tmp131)
                    {
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        bool _tmp133 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 115);
                        if (!_tmp133)
                        {
                            bool _tmp134 = ctx->GetU64(7) == ctx->GetU64(2);
                            ctx->SetS32(2, 99);
                            if (!_tmp134)
                            {
                                bool _tmp135 = ctx->GetU64(7) != ctx->GetU64(2);
                                ctx->SetS32(2, 9);
                                if (!_tmp135)
                                    ctx->SetS32(2, 1);
                            }
                            else
                            {
                                ctx->SetS32(2, 1);
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 9);
                        }
                    }

                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                    break;
                }

                // This conversion byte is accepted with the record unchanged.
                case 4021296U:
                {
                    break;
                }

                default:
                {
                    Castaway.Core.RuntimeDispatcher.JumpIndirect(_computedTarget, ctx, ram);
                    return;
                }
            }
        }

        // Normal exit: the same 28-byte copy as before, this time using registers 2 through 5.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15U);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8U);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23U);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16U);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7U);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + 15U);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(9) + 8U);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 23U);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 16U);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 24U, ctx->GetU32(5));
        // Register 2 is set to the address one past the conversion byte, which is the first byte
        // after the directive.
        ctx->SetS32(2, ctx->GetS32(8) + 1);
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
