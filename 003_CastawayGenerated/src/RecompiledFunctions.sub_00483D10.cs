/*
 * Formats a zero-terminated format string one character at a time, handing each character to a
 * callback instead of writing into a buffer, and returns the value accumulated at sp+88 from the
 * callbacks' results. The inputs arrive in guest registers and are parked in the frame. Each '%'
 * specification goes through a jump table, one flag or digit per pass, until a conversion handler
 * reads one 8-byte argument slot and builds its text backwards in a frame buffer, or points at
 * caller memory. A shared emitter then sends the prefix, the leading zeros, the text and the
 * padding in an order set by the flags. A last callback carries character 0, after which the saved
 * registers are restored and control returns through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The inputs are in guest registers. a0 is the callback address and a1 the value passed back
    /// as the callback's first argument. a2 is a value stored at sp+64, whose address becomes the
    /// callback's second argument. a3 is the format string and register 8 the argument pointer. ra
    /// must hold the guest return address, because the epilogue reloads it from the frame and hands
    /// it to OnReturn.
    /// </summary>
    public static unsafe void sub_00483D10(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it took this entry, the body is skipped: no frame is
        // built and no guest register is touched here.
        if (RuntimeDispatcher.CheckEntry(0x483D10u, ctx, ram)) return;
        // Reserves a 288-byte frame. sp+32 and sp+33 hold up to two prefix bytes, and the
        // conversion buffer grows downward from sp+31. sp+64 through sp+92 hold the saved inputs
        // and per-specification state. sp+96 and sp+112 spill a3 and register 8 across calls, and
        // sp+128 through sp+272 save s0-s7, fp and ra at a 16-byte stride.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-288));
        // fp is stored before it is reused as the argument pointer just below. s6 and ra follow
        // the same rule: each is saved before its first overwrite.
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)256)), ctx->GetU64(30));
        // v0 = sp+31 is the last byte of the conversion buffer and is kept at sp+76. Every integer
        // conversion writes its digits backwards from there, leaving 32 bytes before sp. A 64-bit
        // octal value needs at most 22 digits plus one alternate-form zero (23 bytes), so it fits.
        ctx->SetS32(2, (int)(ctx->GetS32(29) + (int)31));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)224)), ctx->GetU64(22));
        // fp takes register 8, the argument pointer. Each fetch first adds 8 to fp and then reads
        // at fp-8, so every argument uses one 8-byte slot whatever its width, and narrower reads
        // take the slot's low bytes.
        ctx->SetU64(30, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(8))) + (ulong)((ulong)(ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)272)), ctx->GetU64(31));
        // From here on, s6 is the format cursor. Most paths set s7 = s6+1 before reaching the loop
        // tail, and the tail moves s6 to s7 only when the current character is nonzero.
        ctx->SetU64(22, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(7))) + (ulong)((ulong)(ctx->GetU64(0)))))); // daddu s6, a3, zero
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)240)), ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)208)), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)192)), ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)176)), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)160)), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)144)), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)128)), ctx->GetU64(16));
        // The three incoming values are kept in the frame because every callback call overwrites
        // a0-a2. sp+64 holds a2, sp+68 the callback address and sp+72 the callback's first
        // argument; each call reloads them from here.
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)64)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)), ctx->GetU32(5));
        // a1 carries the current format character into every loop iteration. Reading the first one
        // now lets an empty format go straight to the terminating callback.
        ctx->SetZ32(5, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
        // sp+76 keeps the buffer end because s1 and v0 are reused by the conversions; each
        // conversion reloads it as its starting write position and again to measure the length.
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)), ctx->GetU32(2));
        ctx->SetU64(2, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(5))) + (ulong)((ulong)(ctx->GetU64(0)))))); // daddu v0, a1, zero
        // A zero first byte means an empty format string.
        bool fc0 = ((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
        // sp+88 is the output count, starting at 0. Most emit paths add the callback's v0 to it,
        // and it is loaded into v0 just before the return.
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(0));
        // Empty format: the loop is skipped entirely, only the final zero-character callback runs,
        // and 0 is returned.
        if (!fc0)
        {
            // sp+92 holds sp+64, the address of the saved a2. Every callback call reloads it into
            // a1, so the callback always receives this same slot address.
            ctx->SetS32(3, (int)(ctx->GetS32(29) + (int)64));
            Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)), ctx->GetU32(3));
            bool fcLoop;
            // Outer loop: one pass per literal character or per complete specification. On entry,
            // a1 holds the byte at s6.
            do
            {
                // Sign-extends the current byte into a2 by shifting it to the top of the word and
                // back. The per-specification state below is reset before the '%' test, so a
                // literal character resets it too, at no cost to the result.
                ctx->SetS32(2, (int)(uint)(ctx->GetU32(2)) << (int)24);
                // s5 collects this specification's flag bits. Bits 1, 2, 4, 8, 16, 32, 64 and 128
                // are each set by one handler below; bit 256 is set by the character-like
                // conversions. The emitter and the argument readers test them later.
                ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(0))) + (ulong)((ulong)(ctx->GetU64(0)))))); // daddu s5, zero, zero
                ctx->SetS32(6, (int)(ctx->GetS32(2)) >> (int)24);
                // The field width at sp+80 starts at 0; a specification with no width digits pads
                // nothing.
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)), ctx->GetU32(0));
                // Register 8 holds the precision, 0 by default. The shared emitter setup later
                // turns it into the number of leading '0' characters to send.
                ctx->SetU64(8, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(0))) + (ulong)((ulong)(ctx->GetU64(0))))));
                // 37 is '%' in ASCII. a2 holds the sign-extended byte, so bytes 128-255 compare as
                // negative and never match.
                ctx->SetS32(2, (int)37);
                bool fc1 = ((ulong)((ulong)(ctx->GetU64(6))) != (ulong)((ulong)(ctx->GetU64(2))));
                // sp+84 is the prefix length, 0 unless a conversion stores a sign or a
                // two-character prefix at sp+32.
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(0));
                // Any character other than '%' goes to the literal path, which hands it straight
                // to the callback.
                if (fc1) goto label48;
                // Specification loop. Each pass advances s6 by one and classifies the new byte.
                // Flag, size and digit handlers update state and repeat; conversion handlers leave
                // by jump and end in the shared emitter or the loop tail.
                do
                {
                    ctx->SetS32(22, (int)(ctx->GetS32(22) + (int)1));
                    ctx->SetZ32(5, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                    // The byte minus 32, truncated and sign-extended, is tested as unsigned below
                    // 89, so only codes 32 through 120 reach the table. Example: 'x' (120) gives
                    // 88 and is looked up; 121 gives 89 and goes to the fallback, as do bytes
                    // below 32 (including 0) and bytes above 127, which turn negative.
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)-32));
                    ctx->SetS32(2, (int)(uint)(ctx->GetU32(2)) << (int)24);
                    ctx->SetS32(4, (int)(ctx->GetS32(2)) >> (int)24);
                    ctx->SetU64(3, (ulong)((ulong)(((ulong)(ctx->GetU64(4)) < (ulong)(((ulong)(89U))) ? 1UL : 0UL)))); // sltiu v1, a0, 89
                    bool fc2 = ((ulong)((ulong)(ctx->GetU64(3))) == (ulong)((ulong)(ctx->GetU64(0))));
                    // a2 keeps the raw byte because the fallback handler tests it for zero and
                    // prints it.
                    ctx->SetU64(6, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(5))) + (ulong)((ulong)(ctx->GetU64(0)))))); // daddu a2, a1, zero
                    if (fc2) goto label40;
                    // The table address is a fixed base plus (byte-32)*4. Each 32-bit entry there
                    // is a guest code address that selects one of the handlers below.
                    ctx->SetS32(2, (int)5308416);
                    ctx->SetS32(3, (int)(uint)(ctx->GetU32(4)) << (int)2);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)-25520));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(ctx->GetS32(2))));
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(3)))))); // lw a0, 0(v1)
                    // Every entry value listed maps to a handler in this method. Any other value
                    // goes to the dispatcher as an indirect jump, and this method returns at once
                    // without running its epilogue.
                    switch ((uint)(uint)((uint)(ctx->GetU32(4))))
                    {
                        case 0x483DCCu: goto label0;
                        case 0x483DD4u: goto label1;
                        case 0x483DDCu: goto label2;
                        case 0x483DE4u: goto label3;
                        case 0x483E2Cu: goto label5;
                        case 0x483EB4u: goto label6;
                        case 0x483EBCu: goto label7;
                        case 0x483EC4u: goto label8;
                        case 0x483ECCu: goto label9;
                        case 0x483ED4u: goto label10;
                        case 0x483F88u: goto label15;
                        case 0x483FB4u: goto label16;
                        case 0x484074u: goto label19;
                        case 0x48418Cu: goto label26;
                        case 0x484250u: goto label31;
                        case 0x4842B4u: goto label33;
                        case 0x4843F8u: goto label35;
                        case 0x484430u: goto label36;
                        case 0x4844DCu: goto label40;
                        default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                    }
                    // Flag handlers OR one bit into s5 and continue to the next byte. Bit 1
                    // selects the left-justified emit order: text first, then space padding.
                    label0:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)1U)))))));
                    continue;
                    // Bit 2: a non-negative signed decimal gets a '+' prefix. This bit is tested
                    // before bit 8, so it wins when both are set.
                    label1:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)2U)))))));
                    continue;
                    // Bit 4: asks for '0' as the pad character. The emitter honours it for
                    // character-like output whenever the pad count is at least 1, and for other
                    // conversions only when bit 32 (explicit precision) is clear.
                    label2:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)4U)))))));
                    continue;
                    // Width digits. This handler is entered on the first digit, with a1 holding
                    // it. It accumulates s0 = s0*10 + (c-48) through a multiply into LO, reading
                    // one byte ahead per pass until the byte is not a digit.
                    label3:
                    ctx->SetU64(16, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(0))) + (ulong)((ulong)(ctx->GetU64(0)))))); // daddu s0, zero, zero
                    ctx->SetS32(6, (int)10);
                    bool fc3;
                    do
                    {
                        // Example "12": s0 = 0*10 - 48 + 49 = 1. The next byte '2' is a digit, so
                        // s0 = 1*10 - 48 + 50 = 12, and the byte after it ends the loop with a1
                        // holding that byte.
                        long prod0 = (long)((long)(ctx->GetS32(16))) * (long)((long)(ctx->GetS32(6))); ctx->LO = (ulong)((int)prod0); ctx->HI = (ulong)((int)(prod0 >> 32)); ctx->SetS32(4, (int)(ctx->LO)); // mult s0, a2 + mflo a0
                        ctx->SetS32(3, (int)(uint)(ctx->GetU32(5)) << (int)24);
                        ctx->SetS32(22, (int)(ctx->GetS32(22) + (int)1));
                        ctx->SetS32(3, (int)(ctx->GetS32(3)) >> (int)24);
                        ctx->SetZ32(5, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)-48));
                        // The byte minus 48, tested unsigned below 10, is the digit test:
                        // characters below '0' wrap to large values and fail.
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)-48));
                        ctx->SetU64(2, (ulong)((ulong)(((ulong)(ctx->GetU64(2)) < (ulong)(((ulong)(10U))) ? 1UL : 0UL))));
                        fc3 = ((ulong)((ulong)(ctx->GetU64(2))) != (ulong)((ulong)(ctx->GetU64(0))));
                        ctx->SetS32(16, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(3)))); // addu s0, a0, v1
                    } while (fc3);
                    // The accumulated number becomes the field width.
                    Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)), ctx->GetU32(16));
                    // Shared tail for width and precision digits; s6 now points at the first
                    // non-digit. A zero byte there ends the whole format, and s6 is not advanced
                    // past it. Otherwise s6 steps back one so that the loop's increment re-reads
                    // that character.
                    label4:
                    bool fc4 = ((ulong)((ulong)(ctx->GetU64(5))) == (ulong)((ulong)(ctx->GetU64(0))));
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    if (fc4) goto label51;
                    ctx->SetS32(22, (int)(ctx->GetS32(22) + (int)-1));
                    continue;
                    // Bit 32 marks an explicit precision. The next byte is either '*' (42), which
                    // takes the precision from the next argument, or the start of an optional
                    // digit run.
                    label5:
                    ctx->SetS32(22, (int)(ctx->GetS32(22) + (int)1));
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)32U)))))));
                    ctx->SetS32(3, (int)((sbyte)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22)))));
                    ctx->SetS32(2, (int)42);
                    bool fc5 = ((ulong)((ulong)(ctx->GetU64(3))) != (ulong)((ulong)(ctx->GetU64(2))));
                    ctx->SetZ32(5, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                    if (!fc5)
                    {
                        // '*' case: the next argument slot's low 32 bits give the precision.
                        // Register 8 takes that value when it is greater than -2, else -1; for
                        // example 3 stays 3 and -5 becomes -1. s6 still points at '*', and the
                        // loop's next increment skips it.
                        ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                        ctx->SetS32(2, -2);
                        ctx->SetS32(16, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                        ctx->SetS32(8, -1);
                        ctx->SetU64(2, (ulong)((ulong)(((long)(ctx->GetS64(2)) < (long)(ctx->GetS64(16)) ? 1UL : 0UL))));
                        if ((ulong)((ulong)(ctx->GetU64(2))) != 0UL) ctx->SetU64(8, ctx->GetU64(16));
                        continue;
                    }
                    // Digit case: the same accumulate loop as the width. With no digits, s0 stays
                    // 0, so a bare precision marker yields precision 0.
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)-48));
                    ctx->SetU64(2, (ulong)((ulong)(((ulong)(ctx->GetU64(2)) < (ulong)(((ulong)(10U))) ? 1UL : 0UL))));
                    bool fc6 = ((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
                    ctx->SetU64(16, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(0))) + (ulong)((ulong)(ctx->GetU64(0)))))); // daddu s0, zero, zero
                    if (!fc6)
                    {
                        ctx->SetS32(6, (int)10);
                        bool fc7;
                        do
                        {
                            long prod1 = (long)((long)(ctx->GetS32(16))) * (long)((long)(ctx->GetS32(6))); ctx->LO = (ulong)((int)prod1); ctx->HI = (ulong)((int)(prod1 >> 32)); ctx->SetS32(4, (int)(ctx->LO)); // mult s0, a2 + mflo a0
                            ctx->SetS32(3, (int)(uint)(ctx->GetU32(5)) << (int)24);
                            ctx->SetS32(22, (int)(ctx->GetS32(22) + (int)1));
                            ctx->SetS32(3, (int)(ctx->GetS32(3)) >> (int)24);
                            ctx->SetZ32(5, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)-48));
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + (int)-48));
                            ctx->SetU64(2, (ulong)((ulong)(((ulong)(ctx->GetU64(2)) < (ulong)(((ulong)(10U))) ? 1UL : 0UL))));
                            fc7 = ((ulong)((ulong)(ctx->GetU64(2))) != (ulong)((ulong)(ctx->GetU64(0))));
                            ctx->SetS32(16, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(3)))); // addu s0, a0, v1
                        } while (fc7);
                    }
                    // Same clamp as the '*' case. The shared digit tail then either stops at a
                    // terminating zero or rewinds s6 by one.
                    ctx->SetS32(2, -2);
                    ctx->SetS32(8, -1);
                    ctx->SetU64(2, (ulong)((ulong)(((long)(ctx->GetS64(2)) < (long)(ctx->GetS64(16)) ? 1UL : 0UL)))); // slt v0, v0, s0
                    if ((ulong)((ulong)(ctx->GetU64(2))) != 0UL) ctx->SetU64(8, ctx->GetU64(16));
                    goto label4;
                    // Bit 8: a non-negative signed decimal gets a ' ' prefix, but only when bit 2
                    // is clear.
                    label6:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)8U)))))));
                    continue;
                    // Bit 16: alternate form. It adds a leading '0' to nonzero octal and a
                    // two-character prefix to the hexadecimal conversions.
                    label7:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)16U)))))));
                    continue;
                    // Bit 64: the integer conversions read all 64 bits of the argument slot. It is
                    // tested first, so it overrides bit 128.
                    label8:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)64U)))))));
                    continue;
                    // Bit 128: the integer conversions read 16 bits, zero-extended except for
                    // signed decimal, which sign-extends.
                    label9:
                    ctx->SetU64(21, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) | ((ulong)((ulong)(((uint)128U)))))));
                } while (true);
                // Octal conversion. The argument width comes from bits 64 and 128, with 32 bits
                // zero-extended otherwise; in every width fp advances by exactly one 8-byte slot.
                label10:
                ctx->SetU64(2, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) & ((ulong)((ulong)(((uint)64U))))))); // andi v0, s5, 64
                bool fc8 = ((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
                ctx->SetU64(2, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) & ((ulong)((ulong)(((uint)128U))))))); // andi v0, s5, 128
                if (!fc8)
                {
                    ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                    ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                    goto label11;
                }
                bool fc9 = ((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
                // fp advances before the 16/32-bit choice, so both narrower reads consume the same
                // single slot.
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                if (!fc9)
                {
                    ctx->SetZ32(16, (uint)(uint)Ps2Memory.Read16(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                    goto label11;
                }
                ctx->SetZ32(16, (uint)(uint)Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                // s1 starts at the buffer end. A zero value with bit 32 set and precision 0
                // produces no characters. Any other zero produces a single '0', so even alternate
                // form prints one zero, not two.
                label11:
                bool fc10 = ((ulong)((ulong)(ctx->GetU64(16))) != (ulong)((ulong)(ctx->GetU64(0))));
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                if (!fc10)
                {
                    ctx->SetU64(2, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) & ((ulong)((ulong)(((uint)32U))))))); // andi v0, s5, 32
                    bool fc11 = ((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
                    ctx->SetS32(2, (int)48);
                    if (!fc11)
                    {
                        bool fc12 = ((ulong)((ulong)(ctx->GetU64(8))) == (ulong)((ulong)(ctx->GetU64(0))));
                        ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                        if (fc12) goto label12;
                    }
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(17))), (byte)(byte)((ctx->GetU32(2))));
                    // s4 (bit 256) and s3 (bit 1) are the emitter's inputs, and every path into
                    // the emitter sets both. s4 is 0 here, since only the character-like handlers
                    // set bit 256.
                    ctx->SetU64(20, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(21))) & ((ulong)((ulong)(((uint)256U))))))); // andi s4, s5, 256
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1)); // addiu s1, s1, -1
                    goto label13;
                }
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                // v1 keeps bit 16 for after the digit loop, because the loop only uses v0, s0 and
                // s1.
                ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)16U));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                // Emits octal digits lowest first, moving backwards: (s0 & 7) + 48 is stored, then
                // s0 shifts right by 3 without sign. Example 8: '0' goes to sp+31 and '1' to
                // sp+30, so the buffer reads "10".
                do
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16)) & (ulong)7U));
                    ctx->SetS64(2, (long)(ctx->GetS64(2) + 48L));
                    ctx->SetU64(16, (ulong)(ctx->GetU64(16) >> 3));
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) & (ulong)255U));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                } while ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                // With alternate form, one more '0' goes in front of the digits. Zero itself never
                // reaches this point.
                bool fc13 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)48);
                if (fc13) goto label14;
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                goto label14;
                label12:
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                label13:
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                label14:
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)1));
                goto label41;
                // Hexadecimal conversion using the first digit table. With bit 16, the bytes '0'
                // and 'x' go to sp+32 and sp+33, and the prefix length 2 goes to sp+84.
                label15:
                ctx->SetS32(2, (int)5308416);
                ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)16U));
                bool fc14 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)-25568));
                if (fc14) goto label17;
                ctx->SetS32(2, (int)48);
                ctx->SetS32(3, (int)120);
                Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)32)), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)2);
                Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)33)), (byte)(ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(2));
                goto label17;
                // Same conversion with the second digit table and the prefix bytes '0' and 'X'.
                // Both hex handlers share the argument read and digit loop below.
                label16:
                ctx->SetS32(2, (int)5308416);
                ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)16U));
                bool fc15 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)-25544));
                if (!fc15)
                {
                    ctx->SetS32(2, (int)48);
                    ctx->SetS32(3, (int)88);
                    ctx->SetS32(5, (int)2);
                    Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)32)), (byte)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(5));
                    Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)33)), (byte)(ctx->GetU32(3)));
                }
                // The argument is read by the size flags exactly as for octal: 64 bits, 16 bits
                // zero-extended, or 32 bits zero-extended.
                label17:
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)64U));
                bool fc16 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)128U));
                if (!fc16)
                {
                    ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                    ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                    goto label18;
                }
                bool fc17 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                if (!fc17)
                {
                    ctx->SetZ32(16, (uint)(uint)Ps2Memory.Read16(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                    goto label18;
                }
                ctx->SetZ32(16, (uint)(uint)Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                label18:
                bool fc18 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                if (!fc18)
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)32U));
                    bool fc19 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(0));
                    if (!fc19)
                    {
                        bool fc20 = ((ulong)(ctx->GetU64(8)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                        if (fc20) goto label28;
                    }
                    ctx->SetS32(2, (int)48);
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                    goto label29;
                }
                // The nonzero path sets s4 and s3 here because the digit loop below overwrites v0,
                // v1 and s0 but leaves s5 intact.
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                bool fc21;
                // One digit per nibble, lowest first: the nibble indexes a 16-byte table at a0,
                // and the byte found is stored at s1. Example 0x2F: the byte at table offset 15
                // goes to sp+31 and the byte at offset 2 to sp+30.
                do
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16)) & (ulong)15U));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 32));
                    ctx->SetS64(2, (long)(ctx->GetS64(2) >> 32));
                    ctx->SetU64(16, (ulong)(ctx->GetU64(16) >> 4));
                    ctx->SetS32(2, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(3)));
                    fc21 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                } while (fc21);
                // v0 = buffer end, used by the shared end step to compute the length.
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                goto label30;
                // Signed decimal conversion. The 16-bit read is sign-extended and the default
                // 32-bit read is too, so negative values keep their sign in all three widths.
                label19:
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)64U));
                bool fc22 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)128U));
                if (!fc22)
                {
                    ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                    ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                    goto label20;
                }
                bool fc23 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                if (!fc23)
                {
                    ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                    goto label20;
                }
                ctx->SetS32(16, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                label20:
                bool fc24 = ((long)(ctx->GetS64(16)) < 0L);
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                if (!fc24)
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)2U));
                    bool fc25 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(2, (int)43);
                    if (!fc25)
                    {
                        ctx->SetS32(3, (int)1);
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(3));
                        goto label21;
                    }
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)8U));
                    bool fc26 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(2, (int)32);
                    if (fc26) goto label22;
                    ctx->SetS32(4, (int)1);
                    Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(4));
                    goto label21;
                }
                ctx->SetS32(2, (int)45);
                ctx->SetS32(5, (int)1);
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(5));
                label21:
                Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)32)), (byte)(ctx->GetU32(2)));
                label22:
                bool fc27 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                // v0 = -1 is the bound used below to take the magnitude of a nonzero value.
                ctx->SetS32(2, -1);
                // Zero value: nothing with an explicit precision of 0, otherwise a single '0'. A
                // chosen '+' or ' ' prefix is still sent, since its length stays 1.
                if (!fc27)
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)32U));
                    bool fc28 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                    if (!fc28)
                    {
                        bool fc29 = ((ulong)(ctx->GetU64(8)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                        if (fc29) goto label23;
                    }
                    ctx->SetS32(2, (int)48);
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetS32(17, (int)(ctx->GetS32(3) + (int)-1));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3)), (byte)(ctx->GetU32(2)));
                    goto label24;
                }
                // Makes the value non-negative: when it is not greater than -1, it is replaced by
                // 0 minus itself. Example: -42 becomes 42, with the '-' already stored as the
                // prefix.
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) - ctx->GetU64(16)));
                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(2)) < (long)(ctx->GetS64(16))) ? 1UL : 0UL));
                if ((ulong)(ctx->GetU64(2)) == 0UL) ctx->SetU64(16, ctx->GetU64(3));
                bool fc30 = ((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                if (!fc30)
                {
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                    bool fc31;
                    // Digit loop. Both helpers receive the value in a0 and 10 in a1. The first
                    // result plus 48, masked to a byte, is stored at s1; the second result
                    // replaces the value, and the loop ends when it is zero. Register 8 is spilled
                    // to sp+112 and reloaded because it still holds the precision.
                    do
                    {
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                        ctx->SetS32(5, (int)10);
                        // ra is set to the guest address that follows the call, as the helpers
                        // expect on entry, before each direct call.
                        ctx->SetU64(31, 0x484148UL);
                        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                        sub_0048B468(ctx, ram);
                        ctx->SetS64(2, (long)(ctx->GetS64(2) + 48L));
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) & (ulong)255U));
                        ctx->SetS32(5, (int)10);
                        ctx->SetU64(31, 0x484160UL);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                        sub_00356B98(ctx, ram);
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                        fc31 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                    } while (fc31);
                    // a1 = buffer end, used by the shared length step, which measures from the
                    // last digit written.
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                    goto label25;
                }
                label23:
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                label24:
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                label25:
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)1));
                goto label41;
                // Unsigned decimal conversion: zero-extended reads, no sign prefix, and a
                // different pair of helpers in the same digit loop, with the same zero rule and
                // the same spill of register 8.
                label26:
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)64U));
                bool fc32 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)128U));
                if (!fc32)
                {
                    ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                    ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                    goto label27;
                }
                bool fc33 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                if (!fc33)
                {
                    ctx->SetZ32(16, (uint)(uint)Ps2Memory.Read16(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                    goto label27;
                }
                ctx->SetZ32(16, (uint)(uint)Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                label27:
                bool fc34 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                if (!fc34)
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)32U));
                    bool fc35 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(2, (int)48);
                    if (!fc35)
                    {
                        bool fc36 = ((ulong)(ctx->GetU64(8)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                        if (fc36) goto label28;
                    }
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                    goto label29;
                }
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                bool fc37;
                do
                {
                    ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                    ctx->SetS32(5, (int)10);
                    ctx->SetU64(31, 0x484208UL);
                    Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                    sub_0048C0A0(ctx, ram);
                    ctx->SetS64(2, (long)(ctx->GetS64(2) + 48L));
                    ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) & (ulong)255U));
                    ctx->SetS32(5, (int)10);
                    ctx->SetU64(31, 0x484220UL);
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                    sub_0048BAD0(ctx, ram);
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                    ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                    fc37 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                    ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                } while (fc37);
                // v0 = buffer end, used by the shared end step.
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                goto label30;
                label28:
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                label29:
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                label30:
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)1));
                ctx->SetS32(4, (int)(ctx->GetS32(2) - (int)(ctx->GetS32(17))));
                goto label42;
                // Floating-point conversion. One helper receives the whole 64-bit slot in a0, and
                // its result in f0 is compared with +0.0, whose bit pattern is all zero bits.
                label31:
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                ctx->SetU64(31, 0x48425CUL);
                ctx->SetU64(4, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                sub_003580C8(ctx, ram);
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[12], ref ctx->F[0]);
                bool fc38 = !ctx->Cop1Condition;
                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                // An equal result emits a single '0' through the shared single-character callback,
                // with s7 set so that the tail moves past the conversion character.
                if (!fc38)
                {
                    ctx->SetS32(6, (int)48);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    goto label49;
                }
                // A nonzero result goes through a second helper. Its v0 becomes a3 for
                // sub_00483B38, along with a0 = callback address, a1 = callback first argument and
                // a2 = slot pointer, and that call's v0 is added to the output count.
                ctx->SetU64(31, 0x48428CUL);
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                sub_003583B8(ctx, ram);
                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                ctx->SetU64(31, 0x4842A0UL);
                ctx->SetS32(6, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                sub_00483B38(ctx, ram);
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(ctx->GetS32(2))));
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(5));
                // Loop tail entry for handlers that emit through callbacks directly: it reloads
                // the byte at s6 so the tail's nonzero test advances s6 to s7.
                label32:
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                goto label51;
                // String conversion: the slot's low 32 bits are a guest pointer.
                label33:
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                bool fc39 = ((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)32U));
                // A zero pointer sends the six characters '(' 'n' 'u' 'l' 'l' ')' straight to the
                // callback with no padding, then continues with the next format character.
                if (!fc39)
                {
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(6, (int)40);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    // Each call re-reads the callback address from sp+68 and its arguments from
                    // sp+72 and sp+92, because a0-a3 and v1 are not kept across a callback.
                    uint target0 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x4842DCUL);
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(6, (int)110);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    uint target1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x4842F0UL);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(6, (int)117);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    uint target2 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x484304UL);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(6, (int)108);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    uint target3 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x484318UL);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(6, (int)108);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    uint target4 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x48432CUL);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(6, (int)41);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    uint target5 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x484340UL);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                    goto label51;
                }
                // With bit 32, at most register 8 characters are counted: the loop stops at the
                // terminating zero or when the count reaches the precision. Example: "hello" with
                // precision 3 counts 'h', 'e', 'l' and stops with length 3.
                bool fc40 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
                if (!fc40)
                {
                    // A precision of 0 or less gives length 0, so the string contributes no text.
                    bool fc41 = ((long)(ctx->GetS64(8)) <= 0L);
                    ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                    if (!fc41)
                    {
                        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17)))));
                        bool fc42 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)1));
                        if (!fc42)
                        {
                            ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                            ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                            ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                            bool fc44;
                            do
                            {
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(8))) ? 1UL : 0UL));
                                bool fc43 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                                if (fc43) goto label34;
                                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17)))));
                                fc44 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)1));
                            } while (fc44);
                            ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
                            goto label42;
                        }
                    }
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                    ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                    goto label34;
                }
                // Without a precision, a0 counts every byte up to the terminating zero while s1
                // scans forward.
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17)))));
                bool fc45 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if (!fc45)
                {
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                    do
                    {
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)1));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)1));
                        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17)))));
                    } while ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
                    goto label42;
                }
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                // s2 = the string start, so the text is sent from the caller's memory rather than
                // from the conversion buffer.
                label34:
                ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0))));
                goto label42;
                // Character conversion: the slot's low byte is stored at the buffer end and bit
                // 256 is set. Register 8 becomes 1 so that the zero-count step computes 1 minus
                // length 1 = 0, which cancels any precision.
                label35:
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                ctx->SetS32(16, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u)))));
                ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(21)) | (ulong)256U));
                ctx->SetS32(8, (int)1);
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16)) & (ulong)255U));
                // s4 is therefore nonzero here, which selects the character-like pad rule in the
                // emitter setup.
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)1));
                goto label41;
                // Pointer-style conversion: a 32-bit zero-extended value in hex through the first
                // digit table. It always gets the prefix '0','x' with length 2, even for zero,
                // unlike the hex conversion, which drops it.
                label36:
                ctx->SetS32(30, (int)(ctx->GetS32(30) + (int)8));
                ctx->SetS32(2, (int)5308416);
                ctx->SetZ32(16, (uint)Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(30)) + (uint)(0xFFFFFFF8u))));
                ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)-25568));
                bool fc46 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                // Zero value: nothing with an explicit precision of 0, otherwise one '0'. The
                // prefix is written regardless.
                if (!fc46)
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)32U));
                    bool fc47 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(2, (int)48);
                    if (!fc47)
                    {
                        bool fc48 = ((ulong)(ctx->GetU64(8)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                        if (fc48) goto label37;
                    }
                    ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
                    ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                    goto label38;
                }
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                bool fc49;
                do
                {
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16)) & (ulong)15U));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 32));
                    ctx->SetS64(2, (long)(ctx->GetS64(2) >> 32));
                    ctx->SetU64(16, (ulong)(ctx->GetU64(16) >> 4));
                    ctx->SetS32(2, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(3)));
                    fc49 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                } while (fc49);
                ctx->SetS32(2, (int)48);
                goto label39;
                label37:
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                label38:
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                ctx->SetS32(2, (int)48);
                label39:
                ctx->SetS32(3, (int)120);
                Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)32)), (byte)(ctx->GetU32(2)));
                // s2 = first digit and a0 = buffer end minus s1, as in the shared end step,
                // computed inline before the emitter.
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)1));
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                Ps2Memory.Write8(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)33)), (byte)(ctx->GetU32(3)));
                ctx->SetS32(3, (int)2);
                ctx->SetS32(4, (int)(ctx->GetS32(2) - (int)(ctx->GetS32(17))));
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)), ctx->GetU32(3));
                goto label42;
                // Fallback for bytes outside the table and for entries that select it. A zero
                // byte, meaning the format ended inside a specification, stops output without
                // advancing s6, so the outer loop ends. Any other byte is printed as itself,
                // padded like the character conversion.
                label40:
                ctx->SetS32(2, (int)(uint)(ctx->GetU32(6)) << (int)24);
                bool fc50 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(17, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                if (fc50) goto label50;
                ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(21)) | (ulong)256U));
                ctx->SetS32(8, (int)1);
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(5)));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)256U));
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)76)))));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)1));
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)1U));
                // Length of buffer text: buffer end in a1 minus s1.
                label41:
                ctx->SetS32(4, (int)(ctx->GetS32(5) - (int)(ctx->GetS32(17))));
                // Shared emitter setup. The zero count in register 8 becomes precision minus
                // length when that is positive, else 0. The remaining pad at sp+80 is width minus
                // length minus prefix length minus zeros. Example: width 8, "42", precision 4, no
                // prefix gives zeros 2 and pad 8-2-0-2 = 4.
                label42:
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0))));
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(4)) < (long)(ctx->GetS64(2))) ? 1UL : 0UL));
                ctx->SetS32(8, (int)(ctx->GetS32(8) - (int)(ctx->GetS32(4))));
                if ((ulong)(ctx->GetU64(2)) == 0UL) ctx->SetU64(8, ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(5) - (int)(ctx->GetS32(4))));
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                // s1 = s2 + length, the exclusive end that the text loops compare against without
                // sign.
                ctx->SetS32(17, (int)(ctx->GetS32(18) + (int)(ctx->GetS32(4))));
                ctx->SetS32(3, (int)(ctx->GetS32(3) - (int)(ctx->GetS32(2))));
                ctx->SetS32(3, (int)(ctx->GetS32(3) - (int)(ctx->GetS32(8))));
                bool fc51 = ((ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(0)));
                // sp+80 now holds the remaining pad count, which can be negative; the pad loops
                // only run when it is above 0.
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)), ctx->GetU32(3));
                if (!fc51)
                {
                    // Character-like output: the pad character a3 becomes '0' when bit 4 is set
                    // and the pad count is at least 1, and stays ' ' otherwise.
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)4U));
                    bool fc52 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(7, (int)32);
                    if (fc52) goto label44;
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                    ctx->SetS32(3, (int)48);
                    ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(4)) < 1L) ? 1UL : 0UL));
                    goto label43;
                }
                // Other conversions: flags & 36 must equal 4 (zero-pad requested, no explicit
                // precision) before '0' can replace the default space.
                ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)36U));
                ctx->SetS32(2, (int)4);
                bool fc53 = ((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(2)));
                ctx->SetS32(7, (int)32);
                if (fc53) goto label44;
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                ctx->SetS32(3, (int)48);
                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(5)) < 1L) ? 1UL : 0UL));
                label43:
                if ((ulong)(ctx->GetU64(2)) == 0UL) ctx->SetU64(7, ctx->GetU64(3));
                label44:
                bool fc54 = ((ulong)(ctx->GetU64(19)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                if (!fc54)
                {
                    bool fc55 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                    if (!fc55)
                    {
                        // s3 and s4 are reused from here on: s3 points at the prefix bytes, and s4
                        // records whether there is text at all (s2 below s1, unsigned).
                        ctx->SetS32(19, (int)(ctx->GetS32(29) + (int)32));
                        ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                        bool fc56;
                        do
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(19) + (int)(ctx->GetS32(16))));
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                            ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                            ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                            uint target6 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x4845B8UL);
                            // Register 8 is spilled around the callback because it still holds the
                            // zero count, which is needed after the prefix.
                            Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                            RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                            ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                            ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(5))) ? 1UL : 0UL));
                            fc56 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                        } while (fc56);
                    }
                    else
                    {
                        ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                    }
                    // Leading zeros from the precision, counted down in s0.
                    if ((long)(ctx->GetS64(8)) > 0L)
                    {
                        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0))));
                        bool fc57;
                        do
                        {
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                            ctx->SetS32(6, (int)48);
                            ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                            uint target7 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x484608UL);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)-1));
                            RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                            fc57 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                        } while (fc57);
                    }
                    bool fc58 = ((ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                    // Text bytes from s2 up to s1, sent sign-extended as the callback's third
                    // argument.
                    if (!fc58)
                    {
                        bool fc59;
                        do
                        {
                            ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18)))));
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + (int)1));
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                            uint target8 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x484638UL);
                            ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                            RuntimeDispatcher.CallIndirect(target8, ctx, ram);
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                            fc59 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                        } while (fc59);
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                    }
                    // Trailing padding is always spaces, never a3. A pad count of 0 or less emits
                    // nothing and goes to the loop tail.
                    bool fc60 = ((long)(ctx->GetS64(5)) <= 0L);
                    ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
                    if (fc60) goto label32;
                    bool fc61;
                    do
                    {
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                        ctx->SetS32(6, (int)32);
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                        uint target9 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x484670UL);
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)-1));
                        RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                        fc61 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                    } while (fc61);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                    goto label51;
                }
                // Right-justified. With zero padding in effect (bit 4 set and a3 == '0'), the
                // prefix goes first and then the '0' pad, so a sign stays ahead of the zeros.
                // Otherwise the pad comes first, then the prefix. Example: -42, width 5,
                // zero-padded: pad 5-2-1 = 2, giving "-0042".
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(21)) & (ulong)4U));
                bool fc62 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)48);
                if (!fc62)
                {
                    bool fc63 = ((ulong)(ctx->GetU64(7)) != (ulong)(ctx->GetU64(2)));
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                    if (!fc63)
                    {
                        // Prefix first, with a3 and register 8 spilled to sp+96 and sp+112 around
                        // each callback because the pad loop after it still needs a3.
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                        bool fc64 = ((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        if (!fc64)
                        {
                            ctx->SetS32(19, (int)(ctx->GetS32(29) + (int)32));
                            ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                            bool fc65;
                            do
                            {
                                ctx->SetS32(2, (int)(ctx->GetS32(19) + (int)(ctx->GetS32(16))));
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                                ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96)), ctx->GetVec(7));
                                uint target10 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x4846D4UL);
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                                RuntimeDispatcher.CallIndirect(target10, ctx, ram);
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96))));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(5))) ? 1UL : 0UL));
                                fc65 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                                ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                            } while (fc65);
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                            goto label45;
                        }
                        ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                        label45:
                        if ((long)(ctx->GetS64(2)) > 0L)
                        {
                            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                            bool fc66;
                            do
                            {
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0))));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)-1));
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96)), ctx->GetVec(7));
                                uint target11 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x484730UL);
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                                RuntimeDispatcher.CallIndirect(target11, ctx, ram);
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96))));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                                ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                                fc66 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                            } while (fc66);
                        }
                    }
                    else
                    {
                        // Bit 4 is set but a3 stayed ' ' (explicit precision, or pad below 1):
                        // same order as the unpadded case, pad first and then prefix.
                        bool fc67 = ((long)(ctx->GetS64(5)) <= 0L);
                        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        if (!fc67)
                        {
                            ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                            bool fc68;
                            do
                            {
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0))));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96)), ctx->GetVec(7));
                                uint target12 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x484780UL);
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                                RuntimeDispatcher.CallIndirect(target12, ctx, ram);
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96))));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(5))) ? 1UL : 0UL));
                                fc68 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                                ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                            } while (fc68);
                            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                            goto label46;
                        }
                        ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                        label46:
                        bool fc69 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        if (!fc69)
                        {
                            ctx->SetS32(19, (int)(ctx->GetS32(29) + (int)32));
                            bool fc70;
                            do
                            {
                                ctx->SetS32(2, (int)(ctx->GetS32(19) + (int)(ctx->GetS32(16))));
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                                ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                                uint target13 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x4847E0UL);
                                Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                                RuntimeDispatcher.CallIndirect(target13, ctx, ram);
                                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                                ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(5))) ? 1UL : 0UL));
                                fc70 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                            } while (fc70);
                        }
                    }
                    // Precision zeros, then the text from s2 up to s1, in the same way as the
                    // left-justified path.
                    if ((long)(ctx->GetS64(8)) > 0L)
                    {
                        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0))));
                        bool fc71;
                        do
                        {
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                            ctx->SetS32(6, (int)48);
                            ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                            ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                            uint target14 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x484820UL);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)-1));
                            RuntimeDispatcher.CallIndirect(target14, ctx, ram);
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                            fc71 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                        } while (fc71);
                    }
                    if ((ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(0)))
                    {
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                        goto label51;
                    }
                    bool fc72;
                    do
                    {
                        ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18)))));
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + (int)1));
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                        uint target15 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x484850UL);
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                        RuntimeDispatcher.CallIndirect(target15, ctx, ram);
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                        fc72 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                    } while (fc72);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                    goto label51;
                }
                // No zero-pad flag: pad count times a3 (a space here) first, then prefix, zeros
                // and text.
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                bool fc73 = ((long)(ctx->GetS64(5)) <= 0L);
                ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if (!fc73)
                {
                    ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                    bool fc74;
                    do
                    {
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0))));
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96)), ctx->GetVec(7));
                        uint target16 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x4848A0UL);
                        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                        RuntimeDispatcher.CallIndirect(target16, ctx, ram);
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)80)))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                        ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)96))));
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(5))) ? 1UL : 0UL));
                        fc74 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                    } while (fc74);
                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                    goto label47;
                }
                ctx->SetU64(20, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                label47:
                bool fc75 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                if (!fc75)
                {
                    ctx->SetS32(19, (int)(ctx->GetS32(29) + (int)32));
                    bool fc76;
                    do
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(19) + (int)(ctx->GetS32(16))));
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                        ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)1));
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                        uint target17 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x484900UL);
                        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112)), ctx->GetVec(8));
                        RuntimeDispatcher.CallIndirect(target17, ctx, ram);
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)84)))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)112))));
                        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(5))) ? 1UL : 0UL));
                        fc76 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                    } while (fc76);
                }
                if ((long)(ctx->GetS64(8)) > 0L)
                {
                    ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0))));
                    bool fc77;
                    do
                    {
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                        ctx->SetS32(6, (int)48);
                        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                        uint target18 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x484940UL);
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)-1));
                        RuntimeDispatcher.CallIndirect(target18, ctx, ram);
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                        fc77 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                    } while (fc77);
                }
                if ((ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(0)))
                {
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                    goto label51;
                }
                bool fc78;
                do
                {
                    ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18)))));
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + (int)1));
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                    uint target19 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x484970UL);
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                    RuntimeDispatcher.CallIndirect(target19, ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                    ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(17))) ? 1UL : 0UL));
                    fc78 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                } while (fc78);
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                goto label51;
                // Literal path: a zero byte means the format has ended. Otherwise s7 = s6+1 and
                // the byte goes to the callback.
                label48:
                bool fc79 = ((ulong)(ctx->GetU64(6)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
                if (fc79) goto label50;
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
                // Single-character callback shared with the float-zero case. a0 = sp+72 value, a1
                // = sp+92 slot pointer, a2 = the character, and the result is added to the output
                // count.
                label49:
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
                uint target20 = ctx->GetU32(3);
                ctx->SetU64(31, 0x4849A8UL);
                RuntimeDispatcher.CallIndirect(target20, ctx, ram);
                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(ctx->GetS32(2))));
                Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)), ctx->GetU32(4));
                goto label32;
                label50:
                ctx->SetS32(23, (int)(ctx->GetS32(22) + (int)1));
                // Loop tail: s6 moves to s7 only when a1 is nonzero. A specification cut off by
                // the terminating zero leaves s6 on that zero, so the next read ends the loop.
                label51:
                if ((ulong)(ctx->GetU64(5)) != 0UL) ctx->SetU64(22, ctx->GetU64(23));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(22))));
                // The next character is read here and carried into the next iteration in a1.
                fcLoop = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
            } while (fcLoop);
            // Loop done: a0 = the callback's first argument, for the final call.
            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
            goto label52;
        }
        // The empty-format path sets the slot pointer at sp+92 in the same way as the loop path,
        // so the final call sees the same a1.
        ctx->SetS32(5, (int)(ctx->GetS32(29) + (int)64));
        Ps2Memory.Write32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)), ctx->GetU32(5));
        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)72)))));
        label52:
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)68)))));
        uint target21 = ctx->GetU32(3);
        ctx->SetU64(31, 0x4849F0UL);
        ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)92)))));
        RuntimeDispatcher.CallIndirect(target21, ctx, ram);
        // Return value: v0 = the output count from sp+88.
        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)88)))));
        // Restores ra, fp and s0-s7 from the offsets used by the prologue, then pops the 288-byte
        // frame.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)272)))));
        ctx->SetU64(30, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)256)))));
        ctx->SetU64(23, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)240)))));
        ctx->SetU64(22, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)224)))));
        ctx->SetU64(21, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)208)))));
        ctx->SetU64(20, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)192)))));
        ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)176)))));
        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)160)))));
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)144)))));
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(uint)((uint)(ctx->GetU32(29)) + (uint)((int)128)))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)288));
        // Control goes back to the guest address in ra through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
