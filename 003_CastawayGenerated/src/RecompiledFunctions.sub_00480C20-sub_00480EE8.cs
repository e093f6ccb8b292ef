/*
 * Parses text into a 64-bit integer and provides small helpers over the emulated register file and
 * RAM. Arguments arrive in registers 4 to 7, and results leave in register 2. Before each call, a
 * caller puts in r31 the address that the callee's closing OnReturn receives. sub_00480C20 does
 * the parsing and reads a byte-per-character class table whose address is built from 80<<16.
 * sub_00480E50 forwards to it with a first argument loaded from a global word, and sub_00480E88
 * reads the same class table. sub_00480EE8 searches a memory range for one byte, reading 16 bytes
 * at a time when it can.
 */
using Castaway.Core;using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Reads r4 as a pointer that receives an error code, r5 as the string, r6 as an end-pointer
    /// slot (0 means none) and r7 as the base. It returns the 64-bit value in r2.
    /// </summary>
    public static unsafe void sub_00480C20(CpuContext* ctx, byte* ram){
        // When CheckEntry reports true, the whole body is skipped, so no frame is built and no
        // register is saved.
        if (RuntimeDispatcher.CheckEntry(0x00480C20u, ctx, ram)) return;
        // The 176-byte frame holds the three argument words at offsets 0, 4 and 8, r31 at 16, and
        // saved vectors from 32 to 160. They are restored from the same offsets at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(5));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetS32(30, unchecked((int)(80 << 16)));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // r5 becomes the class table base for the whitespace loop. r30 keeps the upper half so the
        // base can be rebuilt after r5 is reused.
        ctx->SetS32(5, (int)(ctx->GetS32(30) + -27607));
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // r19 holds the base taken from r7. r23, cleared just below, is the negative-sign flag.
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetU64(23, (ctx->GetU64(0) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
        ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        bool isSpace;
        do {
            // Each pass loads one signed character into r17 and advances r18. The loop stops at
            // the first character whose class byte lacks bit 8, leaving r18 one past it. For "
            // -5", r17 ends as '-' and r18 points at '5'.
            ctx->SetS32(17, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(5)));
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, (ctx->GetU64(2) & 8ul));
            isSpace = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
        } while (isSpace);
        // 45 is '-' and 43 is '+'. A '-' sets r23 and reads the next character, while a '+' is
        // only consumed. r2 is reloaded with 43 before the branch so the else-if tests for '+'.
        ctx->SetS32(2, 45);
        bool notMinus = !(ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetS32(2, 43);
        if(!notMinus){
            ctx->SetS32(17, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(23, 1);
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
        }
        else if(ctx->GetU64(17)==ctx->GetU64(2)){
            ctx->SetS32(17, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
        }
        // The prefix check runs only for base 0 or 16. A '0' followed by 'x' or 'X' consumes both
        // characters, puts the character after them in r17 and forces base 16. With base 0, "0x1F"
        // leaves r17='1', r18 at 'F' and base 16.
        bool baseZero = ctx->GetU64(19)==ctx->GetU64(0);
        ctx->SetS32(2, 16);
        if(baseZero || ctx->GetU64(19)==ctx->GetU64(2)){
            ctx->SetS32(2, 48);
            bool notZeroChar = !(ctx->GetU64(17)==ctx->GetU64(2));
            ctx->SetS32(2, 120);
            if(!notZeroChar){
                ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(18)));
                bool isLowerX = ctx->GetU64(3)==ctx->GetU64(2);
                ctx->SetS32(2, 88);
                if(isLowerX || ctx->GetU64(3)==ctx->GetU64(2)){
                    ctx->SetS32(17, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(18) + 1u));
                    ctx->SetS32(19, 16);
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 2));
                }
            }
        }
        // If the base is still 0, it becomes 10, or 8 when r17 is '0' (the XOR with 48 gives
        // zero). That leading '0' is then parsed as digit 0.
        bool hasBase = !(ctx->GetU64(19)==ctx->GetU64(0));
        ctx->SetS32(3, 8);
        if(!hasBase){
            ctx->SetS32(19, 10);
            ctx->SetU64(2, (ctx->GetU64(17) ^ 48u));
            if(ctx->GetU64(2)==0)
               ctx->SetU64(19, (ctx->GetU64(3)));
        }
        // The limit in r20 is 0x7FFFFFFFFFFFFFFF, or 0x8000000000000000 (-1 shifted left by 63)
        // when r23 is set.
        ctx->SetS32(2, -1);
        ctx->SetU64(2, (ctx->GetU64(2) << 63));
        ctx->SetS32(20, -1);
        ctx->SetU64(20, (ctx->GetU64(20) >> 1));
        if(ctx->GetU64(23)!=0){
           ctx->SetU64(20, (ctx->GetU64(2)));
        }
        // r16 keeps the base across both calls, and each call gets the limit in r4 and the base in
        // r5.
        ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 4721956);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0048C0A0(ctx, ram);
        ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        // The low 32 bits of the first call's result, sign-extended, become r22. It is the largest
        // digit accepted when the accumulator equals r20.
        ctx->SetU64(22, (ctx->GetU64(2) << 32));
        ctx->SetS64(22, (ctx->GetS64(22) >> 32));
        ctx->SetU64(31, 4721980);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0048BAD0(ctx, ram);
        // r20 now holds the second call's result as the accumulator threshold, and r4 becomes the
        // accumulator, starting at 0. r21 is 0 until a digit is taken, 1 after one is, and
        // negative once the value overflows.
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        while(true){
            // The table base is rebuilt from r30 because r5 was reused for the base argument.
            ctx->SetS32(2, (int)(ctx->GetS32(30) + -27607));
            ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            // A character with class bit 4 is worth c-48. Otherwise bits 0 or 1 must be set or the
            // loop ends; bit 1 set gives c-55 and bit 1 clear gives c-87. Thus 'F' (70) gives 15
            // and 'f' (102) gives 15.
            ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, (ctx->GetU64(5) & 4ul));
            bool notDigit = ctx->GetU64(3)==ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetU64(5) & 3ul));
            if(!notDigit){
                ctx->SetS32(17, (int)(ctx->GetS32(17) + -48));
            }
            else {
                bool notAlpha = ctx->GetU64(2)==ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetS32(17) + -87));
                if(notAlpha) break;
                ctx->SetU64(2, (ctx->GetU64(5) & 1ul));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + -55));
                if(ctx->GetU64(2)==0)
                   ctx->SetU64(17, (ctx->GetU64(3)));
            }
            // A value not below the base ends the scan, so '9' stops parsing under base 8.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0)));
            if(ctx->GetU64(2)==ctx->GetU64(0)) break;
            // Overflow holds when r21 is already negative, when the accumulator exceeds r20, or
            // when it equals r20 and the digit exceeds r22. While overflowed, r4 stays frozen but
            // digits keep being consumed so the end pointer lands past all of them.
            bool alreadyOverflowed = ctx->GetS64(21) < 0;
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(20) < ctx->GetU64(4) ? 1 : 0)));
            bool overflow = true;
            if(!alreadyOverflowed){
                if(ctx->GetU64(2)==ctx->GetU64(0)){
                    bool belowCutoff = !(ctx->GetU64(4)==ctx->GetU64(20));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if(belowCutoff){
                        overflow = false;
                    }
                    else {
                        ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(22) < ctx->GetS64(17) ? 1 : 0)));
                        if(ctx->GetU64(2)==ctx->GetU64(0))
                            overflow = false;
                    }
                }
            }
            if(overflow){
                ctx->SetS32(21, -1);
            }
            else {
                // Without overflow, r21 becomes 1 and the new accumulator is the digit plus the
                // result of sub_003595F8. That function is called with the accumulator in r4 and
                // the base in r5.
                ctx->SetU64(31, 4722056);
                ctx->SetS32(21, 1);
                sub_003595F8(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(2)));
            }
            ctx->SetS32(17, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
        }
        // r2 is preloaded with the negated accumulator, which becomes the result when r23 is set
        // and there was no overflow.
        bool noOverflow = ctx->GetS64(21) >= 0;
        ctx->SetU64(2, (ctx->GetU64(0) - ctx->GetU64(4)));
        if(!noOverflow){
            // On overflow, the result is the same limit as at the start, and 34 is written through
            // the pointer saved from the first argument.
            ctx->SetS32(2, -1);
            ctx->SetU64(2, (ctx->GetU64(2) << 63));
            ctx->SetS32(4, -1);
            ctx->SetU64(4, (ctx->GetU64(4) >> 1));
            if(ctx->GetU64(23)!=0){
               ctx->SetU64(4, (ctx->GetU64(2)));
            }
            ctx->SetS32(3, 34);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
            Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        }
        else if(ctx->GetU64(23)!=0){
           ctx->SetU64(4, (ctx->GetU64(2)));
        }
        // When an end-pointer slot was given, it receives r18-1, the character that stopped the
        // scan. If no digit was taken (r21 is 0), it receives the original string pointer instead,
        // so "  xyz" or a bare "0x" reports the start.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 8u));
        bool noEndPointer = ctx->GetU64(3)==ctx->GetU64(0);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        if(!noEndPointer){
            ctx->SetS32(2, (int)(ctx->GetS32(18) + -1));
            if(ctx->GetU64(21)==0)
                ctx->SetU64(2, (ctx->GetU64(3)));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        // The result is moved to r2 while the saved registers are restored.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves the string, end slot and base one register up (r4 to r5, r5 to r6, r6 to r7). It
    /// supplies the word at (74&lt;&lt;16)+20500 as the first argument and returns the parser's r2
    /// unchanged.
    /// </summary>
    public static unsafe void sub_00480E50(CpuContext* ctx, byte* ram){
        if (RuntimeDispatcher.CheckEntry(0x00480E50u, ctx, ram)) return;
        ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)(74 << 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20500u));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetU64(31, 4722296);
        ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
        sub_00480C20(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns r4+32 when the class byte indexed by r4 has bit 1 set, the bit the parser uses to
    /// pick the -55 offset. Otherwise it returns r4 unchanged.
    /// </summary>
    public static unsafe void sub_00480E88(CpuContext* ctx, byte* ram){
        if (RuntimeDispatcher.CheckEntry(0x00480E88u, ctx, ram)) return;
        ctx->SetS32(5, unchecked((int)(80 << 16)));
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 32));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -27607));
        ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(3, (ctx->GetU64(3) & 1ul));
        if(ctx->GetU64(3)==0)
           ctx->SetU64(2, (ctx->GetU64(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the fixed address (80&lt;&lt;16)-26160, which shares its upper half with the class
    /// table.
    /// </summary>
    public static unsafe void sub_00480EA8(CpuContext* ctx, byte* ram){
        if (RuntimeDispatcher.CheckEntry(0x00480EA8u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)(80 << 16)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -26160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads the same global word as sub_00480E50 into r4. sub_00480EA8 never reads r4, so the
    /// result is that fixed address.
    /// </summary>
    public static unsafe void sub_00480EC0(CpuContext* ctx, byte* ram){
        if (RuntimeDispatcher.CheckEntry(0x00480EC0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)(74 << 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20500u));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4722392);
        sub_00480EA8(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Searches r6 bytes starting at r4 for the low byte of r5. It returns the address of the first
    /// match, or 0.
    /// </summary>
    public static unsafe void sub_00480EE8(CpuContext* ctx, byte* ram){
        if (RuntimeDispatcher.CheckEntry(0x00480EE8u, ctx, ram)) return;
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6) < 16 ? 1 : 0)));
        ctx->SetU64(5, (ctx->GetU64(5) & 255ul));
        // The 16-byte path runs only when the length is at least 16 and the start is 16-byte
        // aligned; any other start goes straight to the byte loop.
        if(ctx->GetU64(2)==ctx->GetU64(0)){
            ctx->SetU64(2, (ctx->GetU64(4) & 15ul));
            ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
            if(ctx->GetU64(2)==ctx->GetU64(0))
            {
                // r10 gets the byte in both halves of a halfword. r2 is built as
                // 0x0101010101010101 and r3 as 0x8080808080808080.
                ctx->SetU64(3, (ctx->GetU64(5) << 8));
                ctx->SetU64(2, (ctx->GetU64(0) | 32896ul));
                ctx->SetU64(2, (ctx->GetU64(2) << 16));
                ctx->SetU64(2, (ctx->GetU64(2) | 32896ul));
                ctx->SetU64(2, (ctx->GetU64(2) << 16));
                ctx->SetU64(2, (ctx->GetU64(2) | 32896ul));
                ctx->SetU64(2, (ctx->GetU64(2) << 9));
                ctx->SetU64(2, (ctx->GetU64(2) | 257ul));
                ctx->SetU64(10, (ctx->GetU64(3) + ctx->GetU64(5)));
                ctx->SetU64(3, (ctx->GetU64(0) | 32896ul));
                ctx->SetU64(3, (ctx->GetU64(3) << 16));
                ctx->SetU64(3, (ctx->GetU64(3) | 32896ul));
                ctx->SetU64(3, (ctx->GetU64(3) << 16));
                ctx->SetU64(3, (ctx->GetU64(3) | 32896ul));
                ctx->SetU64(3, (ctx->GetU64(3) << 16));
                ctx->SetU64(3, (ctx->GetU64(3) | 32896ul));
                // Pcpyh then Pcpyld spread the byte into 16 copies in v9. v8 holds the r3 mask in
                // both halves, and v10 gets the ones pattern inside the loop.
                ctx->SetVec(8, Ps2Mmi.Pcpyh(ctx->GetVec(10)));
                ctx->SetVec(9, Ps2Mmi.Pcpyld(ctx->GetVec(8), ctx->GetVec(8)));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(3), ctx->GetVec(3)));
                bool moreBlocks;
                do {
                    // The XOR turns matching bytes into 0. Per byte, (b-1)&~b&0x80 is nonzero only
                    // when b is 0: b=0 gives 0xFF&0xFF&0x80, b=0x05 gives 0x04 with no high bit,
                    // and b=0x90 has a ~b without the high bit. Psubb keeps borrows inside each
                    // byte, so the test is exact.
                    ctx->SetVec(2, Read128(ctx, ram, ctx->GetU32(7)));
                    ctx->SetVec(2, (ctx->GetVec(2) ^ ctx->GetVec(9)));
                    ctx->SetVec(10, Ps2Mmi.Pcpyld(ctx->GetVec(4), ctx->GetVec(4)));
                    ctx->SetVec(3, ~(ctx->GetVec(0) | ctx->GetVec(2)));
                    ctx->SetVec(2, Ps2Mmi.Psubb(ctx->GetVec(2), ctx->GetVec(10)));
                    ctx->SetVec(2, (ctx->GetVec(2) & ctx->GetVec(3)));
                    ctx->SetVec(2, (ctx->GetVec(2) & ctx->GetVec(8)));
                    // The upper half is folded into r3 and ORed with the lower half. A nonzero
                    // result breaks out with r7 still at the start of the matching block and r6
                    // not reduced for it.
                    ctx->SetVec(3, Ps2Mmi.Pcpyud(ctx->GetVec(2), ctx->GetVec(9)));
                    ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                    if(!(ctx->GetU64(2)==ctx->GetU64(0))) break;
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + -16));
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6) < 16 ? 1 : 0)));
                    moreBlocks = ctx->GetU64(2)==ctx->GetU64(0);
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 16));
                } while (moreBlocks);
                // The byte loop resumes from r7, which points at either the matching block or a
                // tail shorter than 16 bytes.
                ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));
            }
        }
        // r2 becomes all ones because SetS32 sign-extends. The counter is decremented first, so a
        // length of 0 gives -1, skips the loop and returns 0.
        ctx->SetS32(2, unchecked((int)(65535 << 16)));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + -1));
        ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
        bool found = false;
        if(!(ctx->GetU64(6)==ctx->GetU64(2))){
            ctx->SetS32(3, unchecked((int)(65535 << 16)));
            ctx->SetU64(3, (ctx->GetU64(3) | 65535ul));
            bool moreBytes;
            do {
                // The counter drops before each test, so a length of 3 runs r6 through 2, 1, 0 and
                // -1 across three reads. A match breaks before r4 advances, leaving r4 on the
                // matching byte.
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4)));
                found = ctx->GetU64(2)==ctx->GetU64(5);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + -1));
                if(found) break;
                moreBytes = !(ctx->GetU64(6)==ctx->GetU64(3));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            } while (moreBytes);
        }
        if(found)
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        else
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
