/*
 * Parses a NUL-terminated input string (r4) against a format string (r5) in scanf style: values
 * are converted and stored through destination pointers taken from the variadic arguments, and the
 * number of conversions is returned in r2. The prologue spills r6–r11 as 8-byte slots at sp+208
 * and keeps a cursor to them at sp+0; each handler reads the slot under that cursor and then
 * advances it by 8. The main loop walks the format. Whitespace there is skipped, a literal
 * character must equal the next input character, and '%' picks a handler through a word table
 * indexed by the conversion character. The handlers share r12 (input cursor), r17 (format cursor)
 * and r18 (count), and rejoin at one point that moves the format past the conversion. Parsing ends
 * on the format's NUL, a literal mismatch, a conversion outside the table, or a table entry that
 * leads to the epilogue.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003D6C98(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry address as handled, the method returns at once,
        // before any frame or register is touched.
        if (RuntimeDispatcher.CheckEntry(0x003D6C98u, ctx, ram)) return;
        // Reserves a 256-byte frame; every stack offset below is relative to this new r29, and the
        // restore path releases it with the matching +256.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // r12 becomes the input cursor for the whole parse; handlers advance it directly, or
        // reload it from the end position they leave at sp+48.
        ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
        // Callee-saved r16–r19 and the return address are spilled so the restore block can reload
        // them on every normal exit, including the early returns on mismatch.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // r19 keeps the frame base so handlers can reach the argument cursor stored at sp+0.
        ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Argument registers r6–r11 are laid out as consecutive 8-byte slots from sp+208;
        // conversions take destination pointers from these slots in order, one slot each.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU64(11));
        // Float argument registers f12, f14, f16 and f18 go to the four words at sp+192..204.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 204u, ctx->GetFpuBits(18));
        // The word at sp+0 is the argument cursor; it starts at the first spilled slot, sp+208.
        ctx->SetS32(2, ctx->GetS32(29) + 208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // The words from sp+4 to sp+36 receive f19 down to f12 and the constant 7; nothing in this
        // method reads them back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(12));
        ctx->SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        // r17 is the format cursor; if the format's first byte is NUL the loop is skipped and 0 is
        // returned.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        bool _cs0 = ctx->GetU64(2) == ctx->GetU64(0);
        // r18 counts conversions and becomes the return value at L_epilogue.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cs0)
        {
            // r9 = ' ' (32) is reloaded on every pass because the signed-decimal handler reuses r9
            // as its accumulator.
            ctx->SetS32(9, 32);
            bool _c32;
            do
            {
                // Tab, LF, CR, FF and '%' are reloaded into r8, r7, r6, r5 and r3 on each pass,
                // since the handlers overwrite these registers.
                ctx->SetS32(8, 9);
                ctx->SetS32(7, 10);
                ctx->SetS32(6, 13);
                ctx->SetS32(5, 12);
                int _d1 = 1;
                ctx->SetS32(3, 37);
                if (_d1 != 0) goto L_003d6e98;
            // Literal match: r4 holds the format character and r2 the current input character. Any
            // difference, including an input that has reached NUL, returns the count so far.
            L_003d6e80:
                bool _c0 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (_c0) goto L_restore;
                ctx->SetS32(2, ctx->GetS32(12) + 1);
                // r4 is nonzero here, so the input cursor always moves on by one, and the format
                // cursor follows.
                if (ctx->GetU64(4) != ((ulong)0))
                {
                    ctx->SetU64(12, ctx->GetU64(2));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            // Skips whitespace in the format; a NUL here returns the count, so a format with
            // trailing spaces still finishes normally.
            L_003d6e98:
                while (true)
                {
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                    bool _c1 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if (_c1) goto L_restore;
                    bool _c2 = ctx->GetU64(4) == ctx->GetU64(9);
                    ctx->SetS32(2, 1);
                    // r2 ends as 1 for space, tab, LF, CR or FF and as 0 for any other byte; 0
                    // stops the skip with r4 holding the first significant format character.
                    if (!_c2 && !(ctx->GetU64(4) == ctx->GetU64(8)) && !(ctx->GetU64(4) == ctx->GetU64(7)) && !(ctx->GetU64(4) == ctx->GetU64(6)))
                    {
                        bool _c3 = !(ctx->GetU64(4) == ctx->GetU64(5));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_c3)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                // Any character other than '%' is a literal and is matched against the input at
                // L_003d6e80.
                if (!(ctx->GetU64(4) == ctx->GetU64(3)))
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(12)));
                    goto L_003d6e80;
                }
                bool _c4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                if (_c4) break;
                // r4 is now the conversion character after '%'. 'c' (99) and 'C' (67) skip the
                // input-whitespace step and go straight to dispatch.
                ctx->SetS32(2, 99);
                ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                bool _c5 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 67);
                if (!_c5)
                {
                    bool _c6 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, ctx->GetS32(4) + -48);
                    if (!_c6)
                    {
                        // A digit right after '%' also skips the input-whitespace step.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ((ulong)10) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                            goto L_003d70d0;
                        }
                        // For every other conversion, leading input whitespace is skipped first.
                        // Reaching the input's NUL still dispatches, so handlers can run on an
                        // empty remainder.
                        ctx->SetS32(8, 32);
                        ctx->SetS32(7, 9);
                        ctx->SetS32(6, 10);
                        ctx->SetS32(5, 13);
                        ctx->SetS32(3, 12);
                        while (true)
                        {
                            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(12)));
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                                goto L_003d70d0;
                            }
                            bool _c7 = ctx->GetU64(4) == ctx->GetU64(8);
                            ctx->SetS32(2, 1);
                            if (!_c7 && !(ctx->GetU64(4) == ctx->GetU64(7)) && !(ctx->GetU64(4) == ctx->GetU64(6)) && !(ctx->GetU64(4) == ctx->GetU64(5)))
                            {
                                bool _c8 = !(ctx->GetU64(4) == ctx->GetU64(3));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!_c8)
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(12, ctx->GetS32(12) + 1);
                        }
                    }
                }
                // r2 receives the conversion character, zero-extended, for the dispatch below.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
            L_003d70d0:
                ctx->SetS32(2, ctx->GetS32(2) + -100);
                ctx->SetS32(2, (int)(uint)ctx->GetU32(2) << 24);
                ctx->SetS32(4, ctx->GetS32(2) >> 24);
                // Only 'd' through 'x' (indices 0–20) reach the table. Every other conversion,
                // including 'c', 'C' and digits, breaks out of the loop and returns the current
                // count.
                ctx->SetU64(3, (ulong)(ctx->GetU64(4) < ((ulong)21) ? 1 : 0));
                bool _c9 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 5242880);
                if (_c9) break;
                // The table address is 5242880 − 7280 + index × 4. The loaded word is matched
                // against five handler addresses; any other value goes to the dispatcher's
                // indirect jump, and this method then returns without running its restore path.
                ctx->SetS32(3, (int)(uint)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -7280);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _sw0 = ctx->GetU32(4);
                if (_sw0 <= 4025988u)
                {
                    if (_sw0 == 4025940u) goto L_003d7074;
                    if (_sw0 == 4025988u) goto L_003d70e4;
                }
                else
                {
                    if (_sw0 == 4026124u) goto L_003d717c;
                    if (_sw0 == 4026352u) goto L_003d727c;
                    if (_sw0 == 4026480u) goto L_epilogue;
                }
                RuntimeDispatcher.JumpIndirect(_sw0, ctx, ram);
                return;
            // Handler: takes the next destination pointer and counts the conversion before
            // parsing. It calls sub_003D6B40 with the input cursor in r4 and sp+48 in r5, stores
            // FPU f0 as a 32-bit word at the destination, then reloads the input cursor from
            // sp+48.
            L_003d7074:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(3, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                ctx->SetU64(31, 4025972ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_003D6B40(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                // r5 carries the format position just past the conversion character to the common
                // rejoin at L_003d726c.
                ctx->SetS32(5, ctx->GetS32(17) + 1);
                int _d2 = 1;
                ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                if (_d2 != 0) goto L_003d726c;
            // Handler: accumulates hexadecimal digits from the input into r6, with no prefix or
            // sign handling and no limit on the number of digits.
            L_003d70e4:
                ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(12)));
                ctx->SetS32(5, ctx->GetS32(17) + 1);
                ctx->SetS32(8, ctx->GetS32(18) + 1);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                bool _c10 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                if (!_c10)
                {
                    // Each digit folds in as r6 × 16 + value: 'a'–'f' subtract 87, 'A'–'F'
                    // subtract 55 and '0'–'9' subtract 48. For "1f": 0×16+1 = 1, then
                    // 1×16+(102−87) = 31. Any other byte ends the loop with the cursor left on it.
                    ctx->SetS32(2, ctx->GetS32(4) + -97);
                    bool _c14;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ((ulong)6) ? 1 : 0));
                        bool _c11 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(uint)ctx->GetU32(6) << 4);
                        if (!_c11)
                        {
                            int _d3 = 1;
                            ctx->SetS32(2, ctx->GetS32(2) + -87);
                            if (_d3 != 0) goto L_003d7140;
                        }
                        ctx->SetS32(2, ctx->GetS32(4) + -65);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ((ulong)6) ? 1 : 0));
                        bool _c12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(uint)ctx->GetU32(6) << 4);
                        if (!_c12)
                        {
                            int _d4 = 1;
                            ctx->SetS32(2, ctx->GetS32(2) + -55);
                            if (_d4 != 0) goto L_003d7140;
                        }
                        ctx->SetS32(2, ctx->GetS32(4) + -48);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ((ulong)10) ? 1 : 0));
                        bool _c13 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(uint)ctx->GetU32(6) << 4);
                        if (_c13) break;
                        ctx->SetS32(2, ctx->GetS32(2) + -48);
                    L_003d7140:
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(12, ctx->GetS32(12) + 1);
                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(12)));
                        _c14 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(4) + -97);
                    } while (_c14);
                }
                // The slot is consumed and the count raised even when no digit was read, in which
                // case 0 is stored. Only the low 32 bits of the value are kept.
                ctx->SetS32(2, ctx->GetS32(3) + 8);
                ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                int _d5 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
                if (_d5 != 0) goto L_003d726c;
            // Handler: parses an optional '-' and decimal digits into r9, with the sign in r11 (1
            // or −1). It writes the stop position to sp+48 and the signed value to the next
            // destination.
            L_003d717c:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
                ctx->SetS32(10, ctx->GetS32(29) + 48);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) + 8);
                ctx->SetS32(11, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(17) + 1);
                ctx->SetS32(8, ctx->GetS32(18) + 1);
                // Skips whitespace again with the same five-character test, starting from this
                // handler's own copy r4 of the input cursor.
                while (true)
                {
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, 32);
                    bool _c15 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 9);
                    if (!_c15)
                    {
                        bool _c16 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 10);
                        if (!_c16)
                        {
                            bool _c17 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 13);
                            if (!_c17)
                            {
                                bool _c18 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 12);
                                if (!_c18)
                                {
                                    bool _c19 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (_c19) goto L_003d71e8;
                                }
                            }
                        }
                    }
                    ctx->SetS32(2, 1);
                L_003d71e8:
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                }
                // A leading '-' sets the sign to −1 and is consumed; any other non-digit, '+'
                // included, leaves the value at 0.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, 45);
                bool _c20 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)((ulong)48) ? 1 : 0));
                if (!_c20)
                {
                    ctx->SetS32(11, -1);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)((ulong)48) ? 1 : 0));
                }
                bool _c21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)((ulong)58) ? 1 : 0));
                // This block runs only when the byte is in '0'..'9' (signed compares against 48
                // and 58). Each step computes r9 = r9 × 10 + digit, so "42" gives 4, then 40+2 =
                // 42. LO and HI receive the product halves as the multiply leaves them.
                if (!_c21 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 10);
                    long mult0 = (long)ctx->GetS32(9) * (long)ctx->GetS32(6);
                    ctx->LO = unchecked((ulong)(int)mult0);
                    ctx->HI = unchecked((ulong)(int)(mult0 >> 32));
                    ctx->SetS32(2, (int)mult0);
                    bool _c24;
                    do
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + -48);
                        ctx->SetS32(9, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)((ulong)48) ? 1 : 0));
                        bool _c23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)((ulong)58) ? 1 : 0));
                        if (_c23) break;
                        _c24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        long mult1 = (long)ctx->GetS32(9) * (long)ctx->GetS32(6);
                        ctx->LO = unchecked((ulong)(int)mult1);
                        ctx->HI = unchecked((ulong)(int)(mult1 >> 32));
                        ctx->SetS32(2, (int)mult1);
                    } while (_c24);
                }
                // The stop position written to sp+48 is reloaded into r12 below, which is how this
                // handler advances the input.
                if (!(ctx->GetU64(10) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(4));
                }
                // The sign is applied by multiplication: "-42" yields 42 × −1 = −42, stored as 32
                // bits. The slot and count are used even when no digit followed.
                long mult2 = (long)ctx->GetS32(9) * (long)ctx->GetS32(11);
                ctx->LO = unchecked((ulong)(int)mult2);
                ctx->HI = unchecked((ulong)(int)(mult2 >> 32));
                ctx->SetS32(2, (int)mult2);
                ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                int _d6 = 1;
                ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                if (_d6 != 0) goto L_003d726c;
            // Handler: copies a run of non-whitespace input bytes into the buffer named by the
            // next pointer slot and NUL-terminates it.
            L_003d727c:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, ctx->GetS32(3) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool _c25 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(17) + 1);
                // A null buffer pointer uses up the slot but skips the copy, leaving both the
                // input cursor and the count unchanged.
                if (!_c25)
                {
                    int _d7 = 1;
                    ctx->SetS32(8, ctx->GetS32(18) + 1);
                    if (_d7 != 0) goto L_003d72bc;
                L_003d72ac:
                    ctx->SetS32(12, ctx->GetS32(12) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                // Each byte is tested for NUL and the five whitespace characters. A plain byte is
                // stored and both cursors advance; NUL or whitespace ends the copy and stays
                // unconsumed in the input.
                L_003d72bc:
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(12)));
                    bool _c26 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 32);
                    if (!_c26)
                    {
                        bool _c27 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, 9);
                        if (!_c27)
                        {
                            bool _c28 = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetS32(2, 10);
                            if (!_c28)
                            {
                                bool _c29 = ctx->GetU64(4) == ctx->GetU64(2);
                                ctx->SetS32(2, 13);
                                if (!_c29)
                                {
                                    bool _c30 = ctx->GetU64(4) == ctx->GetU64(2);
                                    ctx->SetS32(2, 12);
                                    if (!_c30)
                                    {
                                        bool _c31 = !(ctx->GetU64(4) == ctx->GetU64(2));
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (_c31) goto L_003d7324;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(2, 1);
                    L_003d7324:
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(4));
                            goto L_003d72ac;
                        }
                    }
                    // The terminator goes right after the last copied byte, and the count rises
                    // even for an empty copy.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
                    ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
                }
            // Common rejoin: the format cursor moves past the conversion character, and the loop
            // goes on while the format has bytes left.
            L_003d726c:
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                _c32 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, 32);
            } while (_c32);
        }
    // r2 returns the count; the fifth table handler jumps here directly, which ends the parse.
    L_epilogue:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
    // Shared by every normal exit: restores callee-saved registers and r31, releases the frame,
    // then hands control back through the dispatcher using the restored return address.
    L_restore:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
