/*
 * Formats a value described by the record whose address is in register 4 as text, writing it
 * backward so that it ends just before the address in register 5, and returns the start of the
 * text in register 2, or 0 when nothing is produced. sub_003D5330 supplies a byte string plus two
 * words in the frame (sp+64 and sp+68). Up to four bytes of that string are scanned for four byte
 * codes that replace the output with a fixed three-byte form. Otherwise the string is split at the
 * count in sp+64 with byte 46 between the parts. A byte chosen from sp+68 and record word +4 is
 * put in front, and space padding is added up to the width at record offset 12 when record word 0
 * is 1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003D5EF8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry address, the frame is never built and nothing
        // is formatted.
        if (RuntimeDispatcher.CheckEntry(4022008u, ctx, ram)) return;

        // The 176-byte frame keeps registers 16 to 20 as 128-bit slots at 96 to 160 and register
        // 31 at 80; these slots are restored in the same layout at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(17));
        // Register 16 is zeroed here, so every path that never sets it returns 0 through the copy
        // near the end.
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(18));
        // Register 19 keeps the record pointer and register 17 the output end pointer; register 17
        // moves down one byte per byte written.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16)));
        // Only record values below 521 (signed) are formatted; for larger ones nothing is written
        // and the function returns 0.
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 521 ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        bool special = false;
        if (inRange)
        {
        // sub_003D5330 receives the record word in register 4, the addresses of the two frame
        // words at sp+64 and sp+68, and the frame base in register 7; the return address is set so
        // control resumes here.
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 64));
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 68));
        ctx->SetU64(31, 4022076u);
        ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003D5330(ctx, ram);
        // The returned string pointer is kept twice: register 18 walks the scan and register 20
        // keeps the start for the copies below.
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(18) + 4));
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
        // Compares the start with start+4 unsigned, which is true unless the 32-bit add of 4
        // wraps; the scan then covers at most four bytes.
        bool hasDigits = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(20, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        if (hasDigits)
        {
        // Register 7 keeps the sp+68 word for the tail of the fixed-form path.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        // The byte codes are loaded once before the loop, and only those read from registers 5,
        // 15, 6 and 14 are written in the first fixed form.
        ctx->SetS32(5, 110);
        ctx->SetS32(15, 97);
        ctx->SetS32(6, 78);
        ctx->SetS32(14, 65);
        ctx->SetS32(10, 45);
        ctx->SetS32(9, 73);
        ctx->SetS32(12, 102);
        ctx->SetS32(11, 70);
        ctx->SetS32(13, 73);
        // Bytes are read signed, so codes above 127 compare as negative and match none of the
        // constants.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18))));
        while(true) {
        bool isNan = ctx->GetU64(2) == ctx->GetU64(5);
        if (!isNan)
        {
        ctx->SetS32(3, 78);
        // Registers 3 and 4 are loaded only when the first compare fails, so the second pair of
        // constants is always set before the check after this block uses it.
        isNan = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(4, 105);
        }
        if (isNan)
        {
        // Writing the zero byte first means the three bytes that follow read forward as a
        // terminated string, since each write sits one byte lower.
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(0));
        // Record word +24 selects the case: values of 97 or more take the lower set of codes (110,
        // 97, 110), smaller ones the upper set (78, 65, 78).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 97 ? 1 : 0));
        bool upper = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        if (!upper)
        {
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(5));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(15));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(5));
        }
        else
        {
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(6));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(14));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(6));
        }
        special = true;
        break;
        }
        // Second pair of codes: the same layout, with byte choices again picked by record word +24
        // against 97.
        bool isInf = ctx->GetU64(2) == ctx->GetU64(4) || ctx->GetU64(2) == ctx->GetU64(9);
        if (isInf)
        {
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 97 ? 1 : 0));
        bool upper = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        if (!upper)
        {
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(12));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(5));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(4));
        }
        else
        {
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(11));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(3));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(13));
        }
        special = true;
        break;
        }
        // Advance the scan; leaving the loop at the fourth byte with no match goes on to the
        // split-and-copy path.
        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(8) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18))));
        } // break
        }
        if (special)
        {
        // The fixed form returns its own start; when the sp+68 word is nonzero, byte 45 is put in
        // front and the result moves back one byte.
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        if (ctx->GetU64(7) != ctx->GetU64(0))
        {
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)ctx->GetU32(10));
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        }
        }
        else
        {
        // Register 18 becomes the write cursor, and a zero byte at end-1 terminates the text built
        // in front of it.
        ctx->SetS32(18, (int)(ctx->GetS32(17) + -1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18)), (byte)ctx->GetU32(0));
        // Record word +24 decides whether anything is built: only 69 to 71 and 101 to 103 proceed;
        // below 69 or any other value returns 0 (register 16 still holds 0).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 69 ? 1 : 0));
        bool belowE = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!belowE)
        {
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 72 ? 1 : 0));
        bool upperCase = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        bool known = true;
        // For values of 72 or more, known stays true only when the value is below 104 and at least
        // 101, for example 102; 104 fails the first test and 100 the second.
        if (!upperCase)
        {
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 104 ? 1 : 0));
        known = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 101 ? 1 : 0));
        if (known)
        {
        known = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (known)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        }
        }
        }
        if (known)
        {
        // Register 16 points into the string at the sp+64 count, which is where the split falls.
        bool hasFraction = ctx->GetS64(2) > 0;
        ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
        if (hasFraction)
        {
        // The first call's result in register 2 is used as a byte count: the cursor moves back by
        // it, and the second call gets the cursor as destination, the split point as source and
        // that count. The zero byte written at the split point then ends the leading part there.
        ctx->SetU64(31, 4022432u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(18, (int)(ctx->GetS32(18) - ctx->GetS32(2)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4022452u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16)), (byte)ctx->GetU32(0));
        }
        // Byte 46 goes just before the copied trailing part, and the leading part from register 20
        // is placed in front of it the same way.
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
        ctx->SetS32(2, 46);
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18)), (byte)ctx->GetU32(2));
        ctx->SetU64(31, 4022476u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(18, (int)(ctx->GetS32(18) - ctx->GetS32(2)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4022496u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        // A nonzero sp+68 word puts byte 45 in front; otherwise record word +4 equal to 2 gives
        // 43, equal to 3 gives 32, and any other value adds no byte.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
        bool negative = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 45);
        bool hasSign = true;
        if (negative)
        {
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
        ctx->SetS32(2, 2);
        bool plus = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 3);
        if (plus)
        {
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
        ctx->SetS32(2, 43);
        }
        else if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
        ctx->SetS32(2, 32);
        }
        else
        {
        hasSign = false;
        }
        }
        if (hasSign)
        {
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18)), (byte)ctx->GetU32(2));
        }
        // Record word 0 equal to 1 asks for padding; any other value returns the text as built.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
        ctx->SetS32(2, 1);
        bool rightAlign = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        if (rightAlign)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        // The length counts from the cursor to the end pointer, so it includes the terminating
        // zero byte.
        ctx->SetS32(5, (int)(ctx->GetS32(17) - ctx->GetS32(18)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        bool needsPadding = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (needsPadding)
        {
        ctx->SetS32(3, 32);
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
        // The width is reread from the record each pass. For example, with a width of 8 and a
        // length of 5, three bytes of 32 are written and the result spans 8 bytes including the
        // terminator.
        while(true) {
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18)), (byte)ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
        } // break
        ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        }
        }
        }
        }
        }
        }
        // The fixed-form path already set register 2 to its own start, so only the other paths
        // take register 16, which is the text start or 0.
        if (!special)
        {
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        // Control leaves through the dispatcher with the restored return address, after the frame
        // is popped.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
