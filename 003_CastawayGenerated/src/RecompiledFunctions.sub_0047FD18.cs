/*
 * Formats text printf-style into the output object given in $a1. The format string comes from $a2
 * and the arguments from a list of 8-byte slots at $a3. The count of characters the formatted
 * result spans is returned in $v0. Each outer pass copies literal text up to the next 37 byte
 * (ASCII '%'), then collects flag bits in $s2, a width at sp+84 and a precision in $fp. It
 * converts one argument into a stack buffer and emits the sign or prefix, padding, text and
 * trailing padding. Output goes either into memory (pointer at +0, room at +8) or through
 * sub_0047FC10, as chosen by bit 512 of the halfword at +12.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works in a 288-byte frame. sp+0 holds a one-character text, and digits are built downward so
    /// that they end at sp+40. sp+48 and sp+49 hold a two-byte prefix and sp+64 a sign byte. sp+68
    /// and sp+72 are decoder output and state, sp+76 the text length, sp+80 the running count,
    /// sp+84 the width and sp+88 the precision. sp+92 is the field size, sp+96 the hex digit table,
    /// sp+100 a width-exceeds-size flag and sp+112 the left-justify bit. The callee-saved registers
    /// are stored from sp+128 upward.
    /// </summary>
    public static unsafe void sub_0047FD18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, nothing below runs and the
        // method returns at once, without touching the frame.
        if (RuntimeDispatcher.CheckEntry(0x0047FD18U, ctx, ram)) { return; }
        // 0x0047FD18: addiu $sp, $sp, -0x120
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // 0x0047FD1C: addiu $v0, $sp, 0x44
        ctx->SetS32(2, ctx->GetS32(29) + 68);
        // 0x0047FD20: addiu $v1, $sp, 0x48
        ctx->SetS32(3, ctx->GetS32(29) + 72);
        // 0x0047FD24: sq $s1, 0x100($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetVec(17));
        // 0x0047FD28: sq $s3, 0xE0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetVec(19));
        // 0x0047FD2C: daddu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0047FD30: sq $s7, 0xA0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(23));
        // 0x0047FD34: daddu $s3, $a3, $zero
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // 0x0047FD38: sq $s0, 0x110($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(16));
        // 0x0047FD3C: daddu $s7, $a2, $zero
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x0047FD40: sq $s2, 0xF0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240U, ctx->GetVec(18));
        // 0x0047FD44: sq $s4, 0xD0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(20));
        // 0x0047FD48: sq $s5, 0xC0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(21));
        // 0x0047FD4C: sq $s6, 0xB0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(22));
        // 0x0047FD50: sq $fp, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(30));
        // 0x0047FD54: sd $ra, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(31));
        // 0x0047FD58: sw $zero, 0x48($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetU32(0));
        // 0x0047FD5C: sw $zero, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(0));
        // 0x0047FD60: sw $v0, 0x68($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetU32(2));
        // 0x0047FD64: sw $v1, 0x6C($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108U, ctx->GetU32(3));
        // Each pass handles one stretch of literal text and then at most one conversion. A
        // count-storing conversion restarts this loop directly. A zero byte reaching the dispatch
        // breaks out, and a nonpositive decoder result jumps straight to the final flush.
        while (true)
        {
            // $s4 remembers where this literal stretch begins. $s2 is loaded with 37 as the
            // terminator value, and it is only reused for flag bits after the stretch is written.
            ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(18, 37);
            bool keepScanning;
            // Decodes one character per iteration with sub_00481E00 and advances the cursor by the
            // byte count it returns. The loop stops after the value left in sp+68 equals 37, or as
            // soon as the count is zero or less.
            do
            {
                // Arguments for sub_00481E00 are set here. $a0 and $a3 are words loaded from
                // 0x4A0000+20500 and 0x4A0000+20560, $a1 is the decoder output address, $a2 the
                // cursor and $t0 the state address.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(6, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20500U));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20560U));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104U));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                // Puts the guest return address of this call site in $ra before the call, as the
                // guest calling convention requires. Every later call in this method does the same
                // with its own value.
                ctx->SetU64(31, 4717968UL);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108U));
                sub_00481E00(ctx, ram);
                // $s0 keeps the decoder's byte count. After the literal copy it is tested again to
                // tell the end of the format (nonpositive) from a found 37.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The test is taken before $v0 is reloaded from sp+68. A count of zero or less
                // ends the stretch at once, without advancing or backing up the cursor.
                bool nothingRead = ctx->GetS64(16) <= 0L;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68U));
                if (nothingRead) { goto label_0; }
                // Both the stop test and the advance use values captured here, so the cursor moves
                // past the decoded character even when that character is the 37.
                keepScanning = ctx->GetU64(2) != ctx->GetU64(18);
                ctx->SetS32(23, ctx->GetS32(23) + ctx->GetS32(16));
            } while (keepScanning);
            // Steps back one byte so that the cursor points at the 37 and the literal length below
            // leaves it out. The step is one byte, matching a 37 that was consumed as a single
            // byte.
            ctx->SetS32(23, ctx->GetS32(23) + -1);
        label_0: ;
            // $s2 becomes the literal length. For example, with format "ab%d" the cursor stops at
            // start+3, steps back to start+2, and the length is 2.
            ctx->SetS32(18, ctx->GetS32(23) - ctx->GetS32(20));
            // A zero-length stretch, such as a format starting with 37, writes nothing and leaves
            // the count unchanged.
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                // Bit 512 of the halfword at +12 selects in-memory output. The same test, with the
                // same two branches, guards every write in this method.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // In stream mode $v0 is reloaded as the whole word covering +12 and +14. The
                    // later test only asks whether that word is zero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                }
                else
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    // The literal is copied whole only when it is strictly shorter than the room
                    // at +8. sub_00463750 receives the destination pointer, the source and the
                    // length in $a0-$a2.
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(6) ? 1UL : 0UL);
                    bool noRoom = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!noRoom)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 4718048UL);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        // Reloads the pointer and room after the call, since the call can clobber
                        // registers. It then advances the pointer by the length and shrinks the
                        // room by the same amount, e.g. room 10 and length 3 leave room 7.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                        goto label_1;
                    }
                    // When the literal does not fit, $a2 still holds the room read above, so only
                    // that many bytes are copied. The room is then set to 0 and the pointer
                    // advanced by the old room, dropping the rest of the literal.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(31, 4718088UL);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    goto label_1;
                }
                // A zero word at +12 means both halfwords are zero. +14 is then set to 1 before
                // being read back, sign-extended, as the first argument of sub_0047FC10.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                }
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                }
                // sub_0047FC10 receives the +14 value, the literal start, its length and 0 in $a3.
                // The final flush at label_63 passes 1 in $a3 instead, with a zero pointer and
                // length.
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 4718148UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0047FC10(ctx, ram);
            label_1: ;
                // The count at sp+80 grows by the full literal length even when in-memory output
                // was truncated or the room was already zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(2));
            }
            // A nonpositive decoder result means the format has ended. This jumps to the final
            // flush with $v0 already holding the +12 halfword that the flush tests.
            if (ctx->GetS64(16) <= 0L)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                goto label_63;
            }
            // With room left at +8 the sign byte at sp+64 is cleared and parsing starts. With no
            // room, in-memory output returns the count at once, while stream mode carries on,
            // because its room field is not used.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            if (ctx->GetS64(2) > 0L)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(0));
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                bool unbuffered = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
                // Skips the final flush as well, returning the count in $v0 that was loaded from
                // sp+80 just above.
                if (unbuffered) { goto label_64; }
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(0));
            }
            // Moves past the 37 and resets the state for this conversion: precision slot sp+88 and
            // width sp+84 to 0, flag bits $s2 to 0, and $fp to -1, the marker for no precision
            // given.
            ctx->SetS32(23, ctx->GetS32(23) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88U, ctx->GetU32(0));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(0));
            ctx->SetS32(30, -1);
        // Every jump back to label_2 reads the next format byte into $s5 and advances the cursor.
        // Flag, width, precision and size handlers all return this way.
        label_2: ;
            while (true)
            {
                // Format bytes are sign-extended, so bytes of 128 and above become negative. They
                // then wrap to huge unsigned values in the range test and go to label_44.
                ctx->SetS32(21, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
            // Entry point for a $s5 that has already been loaded, so only the cursor advance
            // remains to be done.
            label_3: ;
                ctx->SetS32(23, ctx->GetS32(23) + 1);
                // Dispatches on the byte in $s5. The handlers that read a run of digits come back
                // here with the first non-digit already in $s5 and the cursor past it.
                while (true)
                {
                    // Bytes 32 through 120 index an 89-entry table of 4-byte targets at
                    // 0x510000-26528. For example, byte 48 gives index 16 and loads the word at
                    // table+64. Any byte outside that range, including the zero that ends the
                    // format, goes to label_44.
                    ctx->SetS32(3, ctx->GetS32(21) + -32);
                    ctx->SetU64(2, ctx->GetU64(3) < 89UL ? 1UL : 0UL);
                    bool outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (outOfTable) { goto label_44; }
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -26528);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // The loaded target is matched against the handler addresses this method
                    // implements, and each match continues at the label for it.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint target = ctx->GetU32(4);
                    switch (target)
                    {
                        case 0x0047FEBCU: goto label_4;
                        case 0x0047FED4U: goto label_5;
                        case 0x0047FEDCU: goto label_6;
                        case 0x0047FEE4U: goto label_7;
                        case 0x0047FEFCU: goto label_8;
                        case 0x0047FF04U: goto label_9;
                        case 0x0047FF10U: goto label_10;
                        case 0x0047FF84U: goto label_11;
                        case 0x0047FF8CU: goto label_12;
                        case 0x0047FFC0U: goto label_13;
                        case 0x0047FFC8U: goto label_14;
                        case 0x0047FFDCU: goto label_15;
                        case 0x0047FFE4U: goto label_16;
                        case 0x00480010U: goto label_17;
                        case 0x00480014U: goto label_18;
                        case 0x00480064U: goto label_21;
                        case 0x004800CCU: goto label_22;
                        case 0x004800D0U: goto label_23;
                        case 0x00480110U: goto label_26;
                        case 0x00480134U: goto label_27;
                        case 0x00480194U: goto label_29;
                        case 0x00480198U: goto label_30;
                        case 0x004801D8U: goto label_33;
                        case 0x004801E4U: goto label_34;
                        case 0x004803DCU: goto label_44;
                        default:
                            // A target not in the list is handed to
                            // RuntimeDispatcher.JumpIndirect, and this method returns without
                            // running its epilogue or restoring registers.
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                // If a sign byte is already set, this handler keeps it and goes on with the next
                // byte. Otherwise it records 32. Together with label_9, which overwrites
                // unconditionally, a 43 always wins over a 32 whatever their order.
                label_4: ;
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64U));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // Loads the next byte itself and rejoins at label_3, which is equivalent
                        // to going through label_2.
                        ctx->SetS32(21, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                        goto label_3;
                    }
                    ctx->SetS32(2, 32);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(2));
                    goto label_2;
                // Sets bit 1. For the table-driven base-16 kind it becomes bit 2 when the value is
                // nonzero, and for base 8 it adds a leading 48.
                label_5: ;
                    ctx->SetU64(18, ctx->GetU64(18) | 1UL);
                    goto label_2;
                // Sets bit 512. For decimal kind this sends the digit text through sub_0047FA60 at
                // label_43 instead of the plain length calculation.
                label_6: ;
                    ctx->SetU64(18, ctx->GetU64(18) | 512UL);
                    goto label_2;
                // Takes the width from the next argument slot into sp+84. A negative value is
                // stored as its negation and falls into label_8 to set bit 4, e.g. -7 gives width
                // 7 and trailing padding.
                label_7: ;
                    ctx->SetS32(19, ctx->GetS32(19) + 8);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
                    bool widthNonNegative = ctx->GetS64(3) >= 0L;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(3));
                    if (widthNonNegative) { goto label_2; }
                    ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(3));
                // Bit 4 is copied into sp+112 to request trailing padding. Through the 132 mask in
                // $fp it also turns off both leading fills.
                label_8: ;
                    ctx->SetU64(18, ctx->GetU64(18) | 4UL);
                    goto label_2;
                // Stores 43 as the sign byte, overriding a 32 set earlier.
                label_9: ;
                    ctx->SetS32(2, 43);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(2));
                    goto label_2;
                // Reads the byte after this one. If it is 42 the precision comes from the next
                // argument slot; otherwise it comes from a run of digits, which may be empty.
                label_10: ;
                    ctx->SetS32(21, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                    ctx->SetS32(2, 42);
                    bool notStar = ctx->GetU64(21) != ctx->GetU64(2);
                    ctx->SetS32(23, ctx->GetS32(23) + 1);
                    if (!notStar)
                    {
                        // $fp takes the argument only when it is greater than -2. Anything smaller
                        // leaves -1, the unset marker, e.g. -1 stays -1 and -5 also yields -1.
                        ctx->SetS32(19, ctx->GetS32(19) + 8);
                        ctx->SetS32(2, -2);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
                        ctx->SetS32(30, -1);
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
                        if (ctx->GetU64(2) != 0UL) { ctx->SetU64(30, ctx->GetU64(16)); }
                        goto label_2;
                    }
                    // A non-digit leaves $s0 at 0, so precision 0 is recorded and the byte already
                    // in $s5 is dispatched again.
                    ctx->SetS32(2, ctx->GetS32(21) + -48);
                    ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
                    bool notDigit = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!notDigit)
                    {
                        ctx->SetS32(3, 10);
                        bool moreDigits;
                        do
                        {
                            // Accumulates decimal digits as $s0 = $s0*10 + ($s5 - 48), e.g. "25"
                            // goes 0, then 2, then 25. LO and HI receive the low and high halves
                            // of the product, as the guest multiply leaves them.
                            long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                            ctx->SetS32(2, ctx->GetS32(2) + -48);
                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
                            // Reads one byte ahead each round, so the loop ends with the first
                            // non-digit in $s5 and the cursor already past it.
                            ctx->SetS32(21, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                            ctx->SetS32(2, ctx->GetS32(21) + -48);
                            ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
                            moreDigits = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(23, ctx->GetS32(23) + 1);
                        } while (moreDigits);
                    }
                    ctx->SetS32(2, -2);
                    ctx->SetS32(30, -1);
                    // Applies the same greater-than -2 rule to the parsed precision. A parsed
                    // value is never negative, so it is always kept.
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
                    if (ctx->GetU64(2) != 0UL) { ctx->SetU64(30, ctx->GetU64(16)); }
                    // Goes back to the inner dispatch, so the non-digit already in $s5 is handled
                    // without a new read.
                    continue;
                label_11: ;
                    // Bit 128 asks for the width to be filled with the block at 0x510000-26640
                    // after the sign or prefix. Any given precision clears it at label_39, and bit
                    // 4 overrides it through the $fp test.
                    ctx->SetU64(18, ctx->GetU64(18) | 128UL);
                    goto label_2;
                label_12: ;
                    // $s5 already holds the first digit here. The same accumulation builds the
                    // width, which replaces any width taken from an argument earlier.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, 10);
                    bool moreWidthDigits;
                    do
                    {
                        long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(2, (int)product);
                        ctx->SetS32(2, ctx->GetS32(2) + -48);
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
                        ctx->SetS32(21, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                        ctx->SetS32(2, ctx->GetS32(21) + -48);
                        ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
                        moreWidthDigits = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(23, ctx->GetS32(23) + 1);
                    } while (moreWidthDigits);
                    // Stores the parsed width. Falling off the end of this block loops to the
                    // inner dispatch with the terminating byte in $s5.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(16));
                }
            label_13: ;
                // Sets bit 64, which selects halfword reads and 16-bit count stores. continue
                // reads the next byte.
                ctx->SetU64(18, ctx->GetU64(18) | 64UL);
                continue;
            label_14: ;
                // Peeks at the next byte without consuming it. Unless it is 108, bit 16 is set and
                // continue reads that byte normally.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                ctx->SetS32(2, 108);
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetU64(18, ctx->GetU64(18) | 16UL);
                    continue;
                }
                // A second 108 is consumed here and bit 32 is set instead, the same bit that
                // label_15 sets directly.
                ctx->SetS32(23, ctx->GetS32(23) + 1);
            label_15: ;
                ctx->SetU64(18, ctx->GetU64(18) | 32UL);
            }
        // Single-character conversion: the low byte of the next argument slot becomes a
        // one-character text at sp+0 with length 1 in sp+76. $s4 points at that text.
        label_16: ;
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            ctx->SetS32(2, 1);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 4294967288U));
            ctx->SetU64(4, ctx->GetU64(18) & 4UL);
            ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(2));
            // $fp now keeps only bits 4 and 128, the two that decide where padding goes. sp+112
            // gets bit 4 and the sign byte is cleared before the shared output at label_46.
            ctx->SetU64(30, ctx->GetU64(18) & 132UL);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(4));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(0));
            goto label_46;
        label_17: ;
            // Signed decimal. This entry also sets bit 16, so it always reads the full 64-bit
            // slot.
            ctx->SetU64(18, ctx->GetU64(18) | 16UL);
        label_18: ;
            // Bits 32 or 16 read the whole 64-bit slot. Otherwise bit 64 reads a sign-extended
            // halfword, and the default reads a sign-extended word.
            ctx->SetU64(2, ctx->GetU64(18) & 32UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(18) & 16UL);
                bool notLong = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) & 64UL);
                if (notLong) { goto label_19; }
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 4294967288U));
            goto label_20;
        label_19: ;
            bool notShortSigned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            if (!notShortSigned)
            {
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294967288U));
                goto label_20;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
        label_20: ;
            // $s6 = 1 marks decimal kind. A negative value records 45 as the sign byte and is
            // negated, e.g. -42 becomes 42 with sign 45.
            bool nonNegative = ctx->GetS64(16) >= 0L;
            ctx->SetS32(22, 1);
            if (nonNegative) { goto label_39; }
            ctx->SetS32(2, 45);
            ctx->SetU64(16, ctx->GetU64(0) - ctx->GetU64(16));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(2));
            goto label_39;
        label_21: ;
            // Count conversion: stores the running count from sp+80 through the pointer in the
            // next argument slot, and produces no output.
            ctx->SetU64(2, ctx->GetU64(18) & 32UL);
            bool notQuadCount = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
            if (!notQuadCount)
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
                // Bit 32 stores 64 bits. continue restarts the outer loop, so literal scanning
                // resumes right after this byte.
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(2), ctx->GetU64(5));
                continue;
            }
            ctx->SetU64(2, ctx->GetU64(18) & 16UL);
            bool notLongCount = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
            if (!notLongCount)
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
                // Bit 16 also stores 64 bits of the count.
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(2), ctx->GetU64(6));
                continue;
            }
            ctx->SetU64(2, ctx->GetU64(18) & 64UL);
            bool notShortCount = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
            if (!notShortCount)
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
                // Bit 64 stores only the low 16 bits of the count.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(3));
                continue;
            }
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
            // With no size bit, a 32-bit store is used.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            continue;
        label_22: ;
            // Base-8 kind, where $s6 = 0. This entry also sets bit 16, so the 64-bit slot is read.
            ctx->SetU64(18, ctx->GetU64(18) | 16UL);
        label_23: ;
            // Same size rules as the signed path, but halfword and word reads are zero-extended,
            // so values are never negative here.
            ctx->SetU64(2, ctx->GetU64(18) & 32UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(18) & 16UL);
                bool notLong = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) & 64UL);
                if (notLong) { goto label_24; }
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 4294967288U));
            goto label_25;
        label_24: ;
            bool notShortOctal = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            if (!notShortOctal)
            {
                ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294967288U));
                goto label_25;
            }
            ctx->SetZ32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
        label_25: ;
            // Kind 0 makes label_39 build digits three bits at a time.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            goto label_38;
        label_26: ;
            // Selects the digit table 0x510000-26624 at sp+96 and kind 2, and sets bit 2
            // unconditionally. It puts 120 in $s5, which label_49 writes as the second prefix
            // byte.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            ctx->SetS32(2, ctx->GetS32(2) + -26624);
            ctx->SetS32(22, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU32(2));
            ctx->SetU64(18, ctx->GetU64(18) | 2UL);
            ctx->SetS32(21, 120);
            // The value is read from the slot as a signed word.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
            goto label_38;
        label_27: ;
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            // Text conversion: $s4 takes the pointer from the next argument slot.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
            bool hasString = ctx->GetU64(20) != ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!hasString)
            {
                // A zero pointer is replaced by the address 0x510000-26600, so a text is always
                // emitted.
                ctx->SetS32(20, ctx->GetS32(2) + -26600);
            }
            // $fp at 0 or above is treated as a precision that caps the text length.
            bool noPrecision = ctx->GetS64(30) < 0L;
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!noPrecision)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4718940UL);
                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                // sub_00480EE8 is called with the text, 0 and the precision. The difference
                // between its result and the text start is computed before the zero test.
                sub_00480EE8(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                if (!notFound)
                {
                    // A nonzero result gives length = result - start unless the precision is
                    // smaller, e.g. a result 5 bytes in with precision 3 gives length 3.
                    ctx->SetU64(3, ctx->GetS64(30) < ctx->GetS64(2) ? 1UL : 0UL);
                    bool notShorter = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(2));
                    if (notShorter) { goto label_28; }
                }
                // A zero result, or a precision smaller than the offset, gives the precision
                // itself as the length.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(30));
                goto label_28;
            }
            // Without a precision, the length is whatever sub_0047CA6C returns for the text.
            ctx->SetU64(31, 4718976UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(2));
        label_28: ;
            // Text never carries a sign byte. $a1 keeps bit 4 for label_45 to store in sp+112.
            ctx->SetU64(5, ctx->GetU64(18) & 4UL);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(0));
            ctx->SetU64(30, ctx->GetU64(18) & 132UL);
            goto label_45;
        label_29: ;
            // Unsigned decimal: kind 1 as for signed values, but with no sign handling. This entry
            // also sets bit 16.
            ctx->SetU64(18, ctx->GetU64(18) | 16UL);
        label_30: ;
            ctx->SetU64(2, ctx->GetU64(18) & 32UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(18) & 16UL);
                bool notLong = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) & 64UL);
                if (notLong) { goto label_31; }
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            // Reads the full 64-bit slot when bit 32 or 16 is set.
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 4294967288U));
            goto label_32;
        label_31: ;
            bool notShortUnsigned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            if (!notShortUnsigned)
            {
                // Halfword and word reads are zero-extended for this kind.
                ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294967288U));
                goto label_32;
            }
            ctx->SetZ32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
        label_32: ;
            // Kind 1 sends the value through the decimal digit loop.
            ctx->SetS32(22, 1);
            goto label_38;
        label_33: ;
            // Two base-16 handlers differ only in the digit table stored at sp+96: 0x510000-26592
            // here and 0x510000-26624 at label_34.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + -26592);
            goto label_35;
        label_34: ;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + -26624);
        label_35: ;
            // The table address is kept in sp+96 because $v0 is reused, and the digit loop reloads
            // it on every round.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(18) & 32UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(18) & 16UL);
                bool notLong = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) & 64UL);
                if (notLong) { goto label_36; }
                ctx->SetS32(19, ctx->GetS32(19) + 8);
            }
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 4294967288U));
            goto label_37;
        label_36: ;
            bool notShortHex = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(19) + 8);
            if (!notShortHex)
            {
                ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294967288U));
                goto label_37;
            }
            ctx->SetZ32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294967288U));
        label_37: ;
            // The value is read by the same size rules, zero-extended.
            ctx->SetU64(3, ctx->GetU64(18) & 1UL);
            bool noAlternateForm = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(22, 2);
            // With bit 1, bit 2 is added only when the value is nonzero, so a zero prints without
            // the two-byte prefix.
            if (!noAlternateForm)
            {
                ctx->SetU64(2, ctx->GetU64(18) | 2UL);
                if (ctx->GetU64(16) != 0UL) { ctx->SetU64(18, ctx->GetU64(2)); }
            }
        label_38: ;
            // Unsigned kinds clear the sign byte, so no 32 or 43 from the flags is emitted.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(0));
        label_39: ;
            // Precision is stored in sp+88, holding -1 when unset.
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            bool precisionUnset = ctx->GetS64(6) < 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88U, ctx->GetU32(30));
            if (!precisionUnset)
            {
                // When a precision is given, the mask -129 clears bit 128, so zero fill of the
                // width is dropped in favour of precision fill.
                ctx->SetS32(2, -129);
                ctx->SetU64(18, ctx->GetU64(18) & ctx->GetU64(2));
            }
            bool nonZero = ctx->GetU64(16) != ctx->GetU64(0);
            // $s4 starts one past the digit buffer. Digits are stored downward from sp+40, least
            // significant first, so the finished text starts at $s4.
            ctx->SetS32(20, ctx->GetS32(29) + 40);
            // For a zero value, precision 0 produces empty text. Precision -1 or above 0 still
            // produces one digit, since the loops below always run at least once.
            if (!nonZero)
            {
                ctx->SetU64(2, ctx->GetU64(18) & 4UL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U));
                ctx->SetU64(30, ctx->GetU64(18) & 132UL);
                bool precisionZero = ctx->GetU64(3) == ctx->GetU64(0);
                // Stores bit 4 for trailing padding before the possible jump to label_42.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(2));
                if (precisionZero) { goto label_42; }
            }
            // $s6 selects the digit method: 1 for decimal, 0 for base 8, and 2 for the
            // table-driven base 16. Any other value takes label_41.
            ctx->SetS32(2, 1);
            bool isDecimal = ctx->GetU64(22) == ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(18) & 4UL);
            if (!isDecimal)
            {
                bool isOctal = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!isOctal)
                {
                    bool isHex = ctx->GetU64(22) == ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (isHex) { goto label_40; }
                    ctx->SetU64(4, ctx->GetU64(18) & 4UL);
                    goto label_41;
                }
                ctx->SetU64(4, ctx->GetU64(18) & 4UL);
                ctx->SetU64(3, ctx->GetU64(18) & 1UL);
                // sp+112 gets bit 4, and $v1 keeps bit 1 for the leading-48 test after the loop.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(4));
                ctx->SetU64(30, ctx->GetU64(18) & 132UL);
                bool moreOctal;
                do
                {
                    // Each round takes the low three bits plus 48, shifts the value right by 3 and
                    // stores one byte lower. For example, 8 stores 48 then 49, giving the text
                    // "10" at the lower address.
                    ctx->SetU64(2, ctx->GetU64(16) & 7UL);
                    ctx->SetS32(20, ctx->GetS32(20) + -1);
                    ctx->SetS64(2, ctx->GetS64(2) + 48L);
                    ctx->SetU64(16, ctx->GetU64(16) >> 3);
                    ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                    moreOctal = ctx->GetU64(16) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(2));
                } while (moreOctal);
                // With bit 1, a 48 is put in front unless the last digit stored was already 48, so
                // a zero value stays a single "0".
                bool noOctalPrefix = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, 48);
                if (noOctalPrefix) { goto label_42; }
                bool leadingZero = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetS32(2, 1);
                if (leadingZero) { goto label_43; }
                // Moves the start down one byte to hold the added leading 48.
                ctx->SetS32(20, ctx->GetS32(20) + -1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(3));
                goto label_43;
            }
            // Values below 10 skip the loop and go straight to the single final digit below.
            ctx->SetU64(2, ctx->GetU64(16) < 10UL ? 1UL : 0UL);
            ctx->SetU64(30, ctx->GetU64(18) & 132UL);
            bool singleDigit = ctx->GetU64(2) != ctx->GetU64(0);
            // sp+112 gets bit 4. $fp keeps bits 4 and 128 for padding placement.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(5));
            if (!singleDigit)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool moreDecimal;
                do
                {
                    // Each round stores 48 plus the low byte of sub_0048C0A0(value, 10). It then
                    // replaces the value with sub_0048BAD0(value, 10), until the value drops below
                    // 10.
                    ctx->SetU64(31, 4719360UL);
                    ctx->SetS32(5, 10);
                    sub_0048C0A0(ctx, ram);
                    ctx->SetS32(20, ctx->GetS32(20) + -1);
                    ctx->SetS64(2, ctx->GetS64(2) + 48L);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                    ctx->SetS32(5, 10);
                    ctx->SetU64(31, 4719388UL);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(2));
                    sub_0048BAD0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(16) < 10UL ? 1UL : 0UL);
                    moreDecimal = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (moreDecimal);
            }
            // The last value, below 10, becomes the most significant digit at the lowest address.
            ctx->SetS64(2, ctx->GetS64(16) + 48L);
            ctx->SetS32(20, ctx->GetS32(20) + -1);
            ctx->SetU64(2, ctx->GetU64(2) & 255UL);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(2));
            goto label_42;
        label_40: ;
            // In the base-16 loop each four-bit group indexes the table at sp+96, and the byte
            // found there is stored as the digit. The shift pair sign-extends the low 32 bits,
            // which leaves 0-15 unchanged. For example, 0x2F uses entries 15 and then 2.
            ctx->SetU64(6, ctx->GetU64(18) & 4UL);
            ctx->SetU64(30, ctx->GetU64(18) & 132UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(6));
            bool moreHex;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96U));
                ctx->SetU64(2, ctx->GetU64(16) & 15UL);
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                ctx->SetS64(2, ctx->GetS64(2) >> 32);
                ctx->SetS32(20, ctx->GetS32(20) + -1);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(16, ctx->GetU64(16) >> 4);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                moreHex = ctx->GetU64(16) != ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(3));
            } while (moreHex);
            // $v0 = 1 is loaded for the decimal-kind comparison at label_43.
            ctx->SetS32(2, 1);
            goto label_43;
        label_41: ;
            // For a kind other than 0, 1 or 2, the text at 0x510000-26568 is used, with the length
            // that sub_0047CA6C returns, and the digit buffer is skipped.
            ctx->SetS32(20, ctx->GetS32(2) + -26568);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(4));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 4719508UL);
            ctx->SetU64(30, ctx->GetU64(18) & 132UL);
            sub_0047CA6C(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(2));
            goto label_46;
        label_42: ;
            // Both label_42 and label_43 arrive with 1 in $v0, so the comparison below checks for
            // decimal kind.
            ctx->SetS32(2, 1);
        label_43: ;
            bool notDecimalKind = ctx->GetU64(22) != ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(20) + -40);
            // Decimal text with bit 512 goes through sub_0047FA60 with sp, the digit start, the
            // buffer end at sp+40 and the address of sp+76. Its result becomes the text start.
            // This path does not set sp+76 itself.
            if (!notDecimalKind)
            {
                ctx->SetU64(2, ctx->GetU64(18) & 512UL);
                bool noGrouping = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                if (!noGrouping)
                {
                    ctx->SetS32(6, ctx->GetS32(29) + 40);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 4719556UL);
                    ctx->SetS32(7, ctx->GetS32(29) + 76);
                    sub_0047FA60(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    goto label_46;
                }
                ctx->SetS32(2, ctx->GetS32(20) + -40);
            }
            // Otherwise the length is the buffer end minus the digit start: $v0 = $s4-40, so $v1 =
            // sp-$v0. For example, three digits starting at sp+37 give 3.
            ctx->SetS32(3, ctx->GetS32(29) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(3));
            goto label_46;
        label_44: ;
            // A zero byte ends the format and leaves the outer loop, with $v0 = 1 loaded but not
            // used.
            bool endOfFormat = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (endOfFormat) { break; }
            ctx->SetU64(5, ctx->GetU64(18) & 4UL);
            // Any other byte without a handler is emitted as a one-character text from sp+0, still
            // honouring the width and padding flags gathered so far.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(21));
            ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76U, ctx->GetU32(2));
            ctx->SetU64(30, ctx->GetU64(18) & 132UL);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64U, (byte)ctx->GetU32(0));
        label_45: ;
            // Stores the left-justify bit passed in $a1 for the trailing-fill test at label_60.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(5));
        label_46: ;
            // The field size in sp+92 is the larger of the text length and the precision.
            // Precision is still 0 for the character, text and unhandled-byte paths, so their size
            // equals the length, e.g. length 2 with precision 5 gives 5.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(4) ? 1UL : 0UL);
            if (ctx->GetU64(2) == 0UL) { ctx->SetU64(4, ctx->GetU64(6)); }
            // A sign byte adds 1 to the size. Otherwise bit 2, worth 2, adds room for the two
            // prefix bytes, e.g. "1f" with a prefix gives size 4.
            bool noSign = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92U, ctx->GetU32(4));
            if (!noSign)
            {
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92U, ctx->GetU32(4));
                goto label_47;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92U));
            ctx->SetU64(2, ctx->GetU64(18) & 2UL);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92U, ctx->GetU32(5));
        label_47: ;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84U));
            // sp+100 records whether the width exceeds the size, which decides at label_62 which
            // of the two the count grows by.
            ctx->SetU64(6, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
            // The leading fill from the block at 0x510000-26656 happens only when neither bit 4
            // nor bit 128 is set in $fp.
            bool hasPadFlags = ctx->GetU64(30) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetU32(6));
            if (!hasPadFlags)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92U));
                // The fill count is the width minus the size. Zero or less writes nothing.
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(3));
                bool noPadding = ctx->GetS64(16) <= 0L;
                ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                if (!noPadding)
                {
                    // Counts of 17 or more are written in 16-byte chunks until 16 or fewer remain.
                    // For example, 37 writes 16 and 16 here, then 5 in the final write.
                    bool shortPadding = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(22, 5308416);
                    if (!shortPadding)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                            }
                            else
                            {
                                // In memory, room below 17 goes to sub_00463750, which fills
                                // whatever room remains and sets it to 0.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                ctx->SetU64(2, ctx->GetS64(6) < 17L ? 1UL : 0UL);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                }
                                else
                                {
                                    // With room of 17 or more, 16 bytes are copied inline with
                                    // paired unaligned 8-byte loads and stores from the block,
                                    // then the pointer moves up by 16 and the room down by 16.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(3, ctx->GetS32(22) + -26656);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7U);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15U);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8U);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7U);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15U);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8U);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                                    ctx->SetS32(2, ctx->GetS32(2) + -16);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                                    goto label_48;
                                }
                                ctx->SetU64(31, 4719824UL);
                                ctx->SetS32(5, ctx->GetS32(22) + -26656);
                                sub_00463750(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                goto label_48;
                            }
                            // In stream mode $v0 here is the whole word at +12. A zero word sets
                            // +14 to 1 before each 16-byte write through sub_0047FC10.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                            }
                            else
                            {
                                ctx->SetS32(4, 1);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(4));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                            }
                            ctx->SetS32(5, ctx->GetS32(22) + -26656);
                            ctx->SetS32(6, 16);
                            ctx->SetU64(31, 4719884UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0047FC10(ctx, ram);
                        label_48: ;
                            // The loop ends once 16 or fewer remain. Because it started at 17 or
                            // more, at least one byte is always left for the final write.
                            ctx->SetS32(16, ctx->GetS32(16) + -16);
                            ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) { break; }
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                        }
                    }
                    // Writes the final 1 to 16 fill bytes, or the whole count when it was under
                    // 17, with the same room and truncation rules.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                    ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(6) ? 1UL : 0UL);
                        bool noRoomForPad = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(22) + -26656);
                        if (!noRoomForPad)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(31, 4719944UL);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                            goto label_49;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 4719984UL);
                        ctx->SetS32(5, ctx->GetS32(22) + -26656);
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        goto label_49;
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                    }
                    ctx->SetS32(5, ctx->GetS32(22) + -26656);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 4720044UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047FC10(ctx, ram);
                }
            }
        label_49: ;
            // A sign byte is written on its own, and the two-byte prefix is then skipped. $v1
            // holds the byte zero-extended for the direct store.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64U));
            bool noSignChar = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64U));
            if (!noSignChar)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                }
                else
                {
                    // In memory, room of 2 or more takes the byte directly, with the pointer moved
                    // up by 1 and the room down by 1. Smaller room goes through sub_00463750 with
                    // the room as the length, then the room becomes 0.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    ctx->SetU64(2, ctx->GetS64(6) < 2L ? 1UL : 0UL);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        goto label_50;
                    }
                    ctx->SetS32(5, ctx->GetS32(29) + 64);
                    goto label_52;
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                }
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                }
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 4720160UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0047FC10(ctx, ram);
                // Preloads 128 for the zero-fill test at label_55, skipping the prefix code.
                ctx->SetS32(2, 128);
                goto label_55;
            }
            // Bit 2 writes the bytes 48 and $s5, the conversion byte, staged at sp+48 and sp+49.
            ctx->SetU64(2, ctx->GetU64(18) & 2UL);
            bool noHexPrefix = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 48);
            if (noHexPrefix) { goto label_54; }
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48U, (byte)ctx->GetU32(2));
            ctx->SetU64(3, ctx->GetU64(3) & 512UL);
            bool prefixUnbuffered = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49U, (byte)ctx->GetU32(21));
            if (prefixUnbuffered) { goto label_53; }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            // A direct two-byte store needs room of 3 or more. Smaller room goes to the truncating
            // copy at label_51.
            ctx->SetU64(2, ctx->GetS64(6) < 3L ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                goto label_51;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 49U));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(5));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1U, (byte)ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
        // Writes back the pointer and room computed by a direct sign or prefix store.
        label_50: ;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
            goto label_54;
        label_51: ;
            ctx->SetS32(5, ctx->GetS32(29) + 48);
        // Shared truncating copy: $a2 still holds the room, and afterwards the room is 0 and the
        // pointer has moved up by that much.
        label_52: ;
            ctx->SetU64(31, 4720276UL);
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            goto label_54;
        label_53: ;
            // Stream mode re-reads the word at +12, because $v1 was used for the flag test. It
            // sets +14 to 1 when that word is zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
            }
            else
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
            }
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            ctx->SetS32(6, 2);
            ctx->SetU64(31, 4720340UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047FC10(ctx, ram);
        label_54: ;
            ctx->SetS32(2, 128);
        label_55: ;
            // $fp equal to 128 means bit 128 without bit 4. Only then is the width filled with the
            // block at 0x510000-26640 after the sign or prefix.
            bool notZeroPad = ctx->GetU64(30) != ctx->GetU64(2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76U));
            if (!notZeroPad)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84U));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92U));
                // The count is the width minus the size, using the same chunking and room rules as
                // the leading fill.
                ctx->SetS32(16, ctx->GetS32(5) - ctx->GetS32(6));
                bool noZeroPadding = ctx->GetS64(16) <= 0L;
                ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                if (!noZeroPadding)
                {
                    bool shortZeroPadding = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(18, 5308416);
                    if (!shortZeroPadding)
                    {
                        // $s5 holds 1, so the stream path can store it in +14 whenever the word at
                        // +12 is zero.
                        ctx->SetS32(21, 1);
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                            }
                            else
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                ctx->SetU64(2, ctx->GetS64(6) < 17L ? 1UL : 0UL);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(6, ctx->GetS32(18) + -26640);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7U);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 15U);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(6) + 8U);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7U);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15U);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8U);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                                    ctx->SetS32(2, ctx->GetS32(2) + -16);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                                    goto label_56;
                                }
                                ctx->SetU64(31, 4720496UL);
                                ctx->SetS32(5, ctx->GetS32(18) + -26640);
                                sub_00463750(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                goto label_56;
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // Only a zero word at +12 causes +14 to be written, here with the
                                // 1 held in $s5.
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(21));
                            }
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                            ctx->SetS32(5, ctx->GetS32(18) + -26640);
                            ctx->SetS32(6, 16);
                            ctx->SetU64(31, 4720548UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0047FC10(ctx, ram);
                        label_56: ;
                            ctx->SetS32(16, ctx->GetS32(16) + -16);
                            ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) { break; }
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                        }
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                    ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(6) ? 1UL : 0UL);
                        bool noRoomForZeros = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(18) + -26640);
                        if (!noRoomForZeros)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(31, 4720608UL);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                            goto label_57;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 4720648UL);
                        ctx->SetS32(5, ctx->GetS32(18) + -26640);
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        goto label_57;
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                    }
                    ctx->SetS32(5, ctx->GetS32(18) + -26640);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 4720708UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047FC10(ctx, ram);
                }
            label_57: ;
                // Reloads the text length, which the precision fill below subtracts.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76U));
            }
            // Precision fill writes precision minus text length bytes from the block at
            // 0x510000-26640, e.g. precision 5 and length 2 give 3. An unset precision of -1
            // yields a negative count, so nothing is written.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U));
            ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(2));
            bool noPrecisionPadding = ctx->GetS64(16) <= 0L;
            ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
            if (!noPrecisionPadding)
            {
                bool shortPrecisionPadding = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(18, 5308416);
                if (!shortPrecisionPadding)
                {
                    // Uses the same 16-byte chunk loop as the width fills, with $s5 = 1 for the
                    // +14 store.
                    ctx->SetS32(21, 1);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                        }
                        else
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                            ctx->SetU64(2, ctx->GetS64(6) < 17L ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(3, ctx->GetS32(18) + -26640);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7U);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15U);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8U);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7U);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15U);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8U);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                ctx->SetS32(3, ctx->GetS32(3) + 16);
                                ctx->SetS32(2, ctx->GetS32(2) + -16);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                                goto label_58;
                            }
                            ctx->SetU64(31, 4720848UL);
                            ctx->SetS32(5, ctx->GetS32(18) + -26640);
                            sub_00463750(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                            goto label_58;
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(21));
                        }
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                        ctx->SetS32(5, ctx->GetS32(18) + -26640);
                        ctx->SetS32(6, 16);
                        ctx->SetU64(31, 4720900UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0047FC10(ctx, ram);
                    label_58: ;
                        ctx->SetS32(16, ctx->GetS32(16) + -16);
                        ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) { break; }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                    }
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                }
                else
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(6) ? 1UL : 0UL);
                    bool noRoomForPrecision = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(18) + -26640);
                    if (!noRoomForPrecision)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 4720960UL);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                        goto label_59;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(31, 4721000UL);
                    ctx->SetS32(5, ctx->GetS32(18) + -26640);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    goto label_59;
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                }
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                }
                ctx->SetS32(5, ctx->GetS32(18) + -26640);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4721060UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0047FC10(ctx, ram);
            }
        label_59: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
            ctx->SetU64(2, ctx->GetU64(2) & 512UL);
            bool noStringBuffer = ctx->GetU64(2) == ctx->GetU64(0);
            // Writes the text from $s4 with the length in sp+76.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76U));
            if (!noStringBuffer)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                // Text strictly shorter than the room is copied whole. Otherwise only the room is
                // copied, using $v1 as the length, and the room becomes 0.
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(3) ? 1UL : 0UL);
                bool noRoomForDigits = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                if (!noRoomForDigits)
                {
                    ctx->SetU64(31, 4721100UL);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                    goto label_60;
                }
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, 4721144UL);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                goto label_60;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
            }
            else
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
            }
            // In stream mode sub_0047FC10 receives the +14 value, the text start, the length and
            // 0.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76U));
            ctx->SetU64(31, 4721208UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047FC10(ctx, ram);
        label_60: ;
            // When sp+112 holds the left-justify bit, a fill of width minus size from the block at
            // 0x510000-26656 follows the text.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112U));
            bool notLeftAligned = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84U));
            if (!notLeftAligned)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92U));
                ctx->SetS32(16, ctx->GetS32(5) - ctx->GetS32(6));
                bool noTrailingPadding = ctx->GetS64(16) <= 0L;
                ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                if (!noTrailingPadding)
                {
                    bool shortTrailingPadding = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(22, 5308416);
                    if (!shortTrailingPadding)
                    {
                        // $s2 is free here, since flags are no longer needed, so it carries 1 for
                        // the +14 store.
                        ctx->SetS32(18, 1);
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                            }
                            else
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                ctx->SetU64(2, ctx->GetS64(6) < 17L ? 1UL : 0UL);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(6, ctx->GetS32(22) + -26656);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7U);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 15U);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(6) + 8U);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7U);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15U);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8U);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                                    ctx->SetS32(2, ctx->GetS32(2) + -16);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                                    goto label_61;
                                }
                                ctx->SetU64(31, 4721360UL);
                                ctx->SetS32(5, ctx->GetS32(22) + -26656);
                                sub_00463750(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                goto label_61;
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(18));
                            }
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                            ctx->SetS32(5, ctx->GetS32(22) + -26656);
                            ctx->SetS32(6, 16);
                            ctx->SetU64(31, 4721412UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0047FC10(ctx, ram);
                        label_61: ;
                            ctx->SetS32(16, ctx->GetS32(16) + -16);
                            ctx->SetU64(2, ctx->GetS64(16) < 17L ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) { break; }
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                        }
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
                    ctx->SetU64(2, ctx->GetU64(2) & 512UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(6) ? 1UL : 0UL);
                        bool noRoomForTrailing = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(22) + -26656);
                        if (!noRoomForTrailing)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(31, 4721472UL);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                            goto label_62;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 4721512UL);
                        ctx->SetS32(5, ctx->GetS32(22) + -26656);
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        goto label_62;
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 14U, (ushort)ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
                    }
                    ctx->SetS32(5, ctx->GetS32(22) + -26656);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 4721572UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047FC10(ctx, ram);
                }
            }
        label_62: ;
            // The count grows by the width when sp+100 says the width exceeded the size, and by
            // the size otherwise. It therefore reflects the formatted length even when memory
            // output was truncated.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
            if (ctx->GetU64(3) == 0UL) { ctx->SetU64(2, ctx->GetU64(4)); }
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(5));
        }
        // The outer loop exits here on a zero format byte. $v0 gets the +12 halfword for the flush
        // test.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12U));
    label_63: ;
        // Stream mode makes one last sub_0047FC10 call with the +14 value, 0, 0 and 1 in $a3. It
        // then reloads the count, because $v0 is the callee's return register.
        ctx->SetU64(2, ctx->GetU64(2) & 512UL);
        bool bufferedEnd = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
        if (!bufferedEnd)
        {
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14U));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4721640UL);
            ctx->SetS32(7, 1);
            sub_0047FC10(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
        }
    label_64: ;
        // Restores the saved registers from the prologue offsets and pops the frame. It then
        // returns through RuntimeDispatcher.OnReturn to $ra, with the count from sp+80 in $v0.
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
