/*
 * Recompiled routines that run on a CpuContext register file and a flat RAM buffer: arguments
 * arrive in r4–r7, results leave in r2, r29 is the stack pointer, and r31 holds the return address
 * given to RuntimeDispatcher.OnReturn. A shared block, whose address is the word at 0x4A0000 +
 * 20500, holds a 32-bit state at offset 88 that one routine seeds and another advances with a
 * multiply-and-add step. A wrapper passes that block, with a string, an end pointer and a base, to
 * a number parser that reports overflow through the block's first word. The remaining routines
 * compare or rewrite strings after passing each character through sub_00480E88.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
public static unsafe void sub_0047DC08(CpuContext* ctx, byte* ram)
{
// Each routine first offers its entry address to the dispatcher; when CheckEntry returns true the
// body is skipped and no register or RAM is changed here.
if (RuntimeDispatcher.CheckEntry(0x0047DC08u, ctx, ram))
    return;
// r2 = 0x4A0000; the word at +20500 points to the shared block, and the caller's r4 replaces the
// state at offset 88.
ctx->SetS32(2, 4849664);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20500));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 88, ctx->GetU32(4));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

public static unsafe void sub_0047DC18(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0047DC18u, ctx, ram))
    return;
ctx->SetS32(2, 4849664);
// The multiplier is built in two steps: 1103495168 | 20077 = 1103515245.
ctx->SetS32(4, 1103495168);
ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20500));
ctx->SetU64(4, ctx->GetU64(4) | 20077);
// r2 becomes 2147418112 | 65535 = 0x7FFFFFFF, the mask for the returned value.
ctx->SetS32(2, 2147418112);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 88));
ctx->SetU64(2, ctx->GetU64(2) | 65535);
// The full product also goes to LO/HI, but only its low 32 bits form the new state, so the step
// wraps modulo 2^32.
long result_dc18_17 = ((long)ctx->GetS32(3) * ctx->GetS32(4));
    ctx->LO = (ulong)unchecked((int)result_dc18_17);
    ctx->HI = (ulong)unchecked((int)(result_dc18_17 >> 32));
    ctx->SetS32(3, unchecked((int)result_dc18_17));
// Example: state 1 gives 1103515245 + 12345 = 1103527590. The full 32-bit value is written back at
// offset 88, while r2 returns it ANDed with 0x7FFFFFFF, so the result always lies in
// 0..2147483647.
ctx->SetS32(3, ctx->GetS32(3) + 12345);
ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 88, ctx->GetU32(3));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

public static unsafe void sub_0047DC48(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0047DC48u, ctx, ram))
    return;
// Parses a number from the string in r5 in base r7 and stores the end position through r6 when r6
// is nonzero. r4 is the shared block that receives 34 on overflow. The 176-byte frame keeps r4 at
// sp+0, the original string at sp+4, a negative flag at sp+8, r31 at +16 and callee-saved
// registers above.
ctx->SetS32(29, ctx->GetS32(29) + -176);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
// r23 - 27607 addresses a per-character flag table indexed by the sign-extended character; the
// digit loop recomputes it from r23 because r2 and r5 are reused there.
ctx->SetS32(23, 5308416);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
ctx->SetS32(5, ctx->GetS32(23) + -27607);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
bool bc0047dc9c_1;
do
{
    // Skips leading characters whose table entry has bit 8 set; afterwards r17 is the first
    // character without it and r18 points one past it.
    ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(5));
    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
    ctx->SetU64(2, ctx->GetU64(2) & 8);
    bc0047dc9c_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(18, ctx->GetS32(18) + 1);
} while (bc0047dc9c_1);
// A leading '-' (45) sets the flag at sp+8 to 1, and a leading '+' (43) is only consumed; in both
// cases r17 advances.
ctx->SetS32(2, 45);
bool bc0047dcb4_2 = !(ctx->GetU64(17) == ctx->GetU64(2));
ctx->SetS32(2, 43);
if (!bc0047dcb4_2)
    {
        ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
ctx->SetS32(2, 1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
ctx->SetS32(18, ctx->GetS32(18) + 1);
}
else if (ctx->GetU64(17) == ctx->GetU64(2))
{
ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
ctx->SetS32(18, ctx->GetS32(18) + 1);
}
// Only base 0 or 16 accepts a prefix: if r17 is '0' (48) and the next byte is 'x' (120) or 'X'
// (88), the byte after that becomes r17, r18 skips two and the base becomes 16.
bool bc0047dcf0_4 = ctx->GetU64(19) == ctx->GetU64(0);
ctx->SetS32(2, 16);
if (bc0047dcf0_4 || ctx->GetU64(19) == ctx->GetU64(2))
    {
        ctx->SetS32(2, 48);
bool bc0047dd0c_5 = !(ctx->GetU64(17) == ctx->GetU64(2));
ctx->SetS32(2, 120);
if (!bc0047dd0c_5)
        {
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
bool isLowerX = ctx->GetU64(3) == ctx->GetU64(2);
ctx->SetS32(2, 88);
if (isLowerX || ctx->GetU64(3) == ctx->GetU64(2))
            {
ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1));
ctx->SetS32(19, 16);
ctx->SetS32(18, ctx->GetS32(18) + 2);
}
} }
// If the base is still 0, it becomes 8 when the first character is '0' (48 ^ 48 == 0) and 10
// otherwise. r16 keeps the final base.
bool bc0047dd40_10 = !(ctx->GetU64(19) == ctx->GetU64(0));
ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
if (!bc0047dd40_10)
    {
        ctx->SetS32(19, 10);
ctx->SetS32(3, 8);
ctx->SetU64(2, ctx->GetU64(17) ^ 48);
bool bc0047dd78_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
if (!bc0047dd78_11)
        {
            ctx->SetU64(19, ctx->GetU64(3));
}
ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
}
// Both calls get r4 = -1 and r5 = base. Their results become r21, the largest accumulator that may
// take another digit, and r22 (sign-extended), the largest digit allowed when the accumulator
// equals r21. r20 records the state: 0 means no digit, 1 means digits were taken, -1 means
// overflow.
ctx->SetS32(4, -1);
ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
ctx->SetU64(31, 4709700);
ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
sub_0048BAD0(ctx, ram);
ctx->SetS32(4, -1);
ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
ctx->SetU64(31, 4709716);
ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
sub_0048C0A0(ctx, ram);
ctx->SetU64(22, ctx->GetU64(2) << 32);
        ctx->SetS64(22, ctx->GetS64(22) >> 32);
ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
while (true)
{
// Digit value: bit 4 gives c - 48. With bit 4 clear and both low bits clear (the & 3 test),
// parsing stops. Otherwise bit 1 gives c - 55 ('A' → 10) and its absence gives c - 87 ('a' → 10).
ctx->SetS32(2, ctx->GetS32(23) + -27607);
ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
ctx->SetU64(3, ctx->GetU64(5) & 4);
bool bc0047de74_32 = ctx->GetU64(3) == ctx->GetU64(0);
ctx->SetU64(2, ctx->GetU64(5) & 3);
if (!bc0047de74_32)
    {
        ctx->SetS32(17, ctx->GetS32(17) + -48);
}
else
{
bool bc0047de8c_33 = ctx->GetU64(2) == ctx->GetU64(0);
ctx->SetS32(3, ctx->GetS32(17) + -87);
if (bc0047de8c_33)
    break;
ctx->SetU64(2, ctx->GetU64(5) & 1);
ctx->SetS32(17, ctx->GetS32(17) + -55);
bool bc0047deac_34 = !(ctx->GetU64(2) == ctx->GetU64(0));
if (!bc0047deac_34)
        {
            ctx->SetU64(17, ctx->GetU64(3));
}
}
// A digit not below the base ends the number, so in base 10 the letter 'a' (10) stops parsing.
ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0))
    break;
// Once r20 is negative it stays -1. An accumulator above r21, or equal to r21 with a digit above
// r22, sets r20 to -1 and leaves r4 unchanged. Otherwise the digit is taken.
bool blt0047ddb8_26 = ctx->GetS64(20) < 0;
ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(4) ? 1 : 0));
bool accumulate = false;
if (!blt0047ddb8_26)
    {
        if (ctx->GetU64(2) == ctx->GetU64(0))
{
bool bc0047ddf4_29 = !(ctx->GetU64(4) == ctx->GetU64(21));
ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
if (bc0047ddf4_29)
{
accumulate = true;
}
else
{
ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(17) ? 1 : 0));
if (ctx->GetU64(2) == ctx->GetU64(0))
{
accumulate = true;
}
}
}
}
if (accumulate)
{
// With the accumulator in r4 and the base in r5, the new accumulator is sub_003595F8's r2 result
// plus the digit.
ctx->SetU64(31, 4709800);
ctx->SetS32(20, 1);
sub_003595F8(ctx, ram);
ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(2));
}
else
{
ctx->SetS32(20, -1);
}
ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
ctx->SetS32(18, ctx->GetS32(18) + 1);
}
// On overflow, the word at the block start (saved at sp+0) is set to 34 and the result is -1
// whatever the sign. Otherwise the accumulator is negated when the flag at sp+8 is set.
bool bge0047de90_35 = ctx->GetS64(20) >= 0;
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
if (!bge0047de90_35)
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(2, 34);
ctx->SetS32(4, -1);
Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
}
else
{
ctx->SetU64(2, ctx->GetU64(0) - ctx->GetU64(4));
bool bc0047ded8_38 = ctx->GetU64(3) == ctx->GetU64(0);
if (!bc0047ded8_38)
        {
            ctx->SetU64(4, ctx->GetU64(2));
}
}
// The end pointer receives r18 - 1, the first unconsumed character. If no digit was taken (r20 ==
// 0), it receives the original string from sp+4, so "+x" or a bare "0x" reports the start.
bool bc0047deec_39 = ctx->GetU64(30) == ctx->GetU64(0);
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
if (!bc0047deec_39)
    {
        ctx->SetS32(2, ctx->GetS32(18) + -1);
bool bc0047df10_41 = !(ctx->GetU64(20) == ctx->GetU64(0));
if (!bc0047df10_41)
        {
            ctx->SetU64(2, ctx->GetU64(3));
}
Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
}
// Restores the callee-saved registers and r31 from the frame; the result leaves in r2.
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
ctx->SetS32(29, ctx->GetS32(29) + 176);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

public static unsafe void sub_0047DE58(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0047DE58u, ctx, ram))
    return;
// Moves the string, end pointer and base from r4–r6 into r5–r7 and puts the shared-block pointer
// in r4, so the parser's error code lands in that block. The parser's r2 is returned unchanged,
// and r31 survives the call in a 16-byte frame.
ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
ctx->SetS32(2, 4849664);
ctx->SetS32(29, ctx->GetS32(29) + -16);
ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20500));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
ctx->SetU64(31, 4710016);
ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
sub_0047DC48(ctx, ram);
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

public static unsafe void sub_0047DE90(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0047DE90u, ctx, ram))
    return;
// Compares the strings at r4 and r5 after mapping each character through sub_00480E88. r2 returns
// the difference of the mapped characters where the strings first differ or where the first string
// ends.
ctx->SetS32(29, ctx->GetS32(29) + -64);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
while (true)
{
// Only the first string's terminator ends the loop directly; the end of the second string is
// caught only when its mapped value differs.
ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
bool bc0047ded8_4 = !(ctx->GetU64(4) == ctx->GetU64(0));
if (!bc0047ded8_4)
    break;
ctx->SetU64(31, 4710088);
sub_00480E88(ctx, ram);
ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
ctx->SetU64(31, 4710100);
// r16 holds the first mapped character across the second call, which overwrites r2.
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
sub_00480E88(ctx, ram);
bool bc0047df00_5 = ctx->GetU64(16) == ctx->GetU64(2);
if (!bc0047df00_5)
    break;
ctx->SetS32(17, ctx->GetS32(17) + 1);
ctx->SetS32(18, ctx->GetS32(18) + 1);
}
ctx->SetU64(31, 4710116);
// The stopping pair is read zero-extended instead of sign-extended, so bytes of 0x80 and above
// pass as 128–255. Example: "ab" against "ac" stops at 'b'/'c' and returns map('b') - map('c').
ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
sub_00480E88(ctx, ram);
ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
ctx->SetU64(31, 4710128);
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
sub_00480E88(ctx, ram);
ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 64);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

public static unsafe void sub_0047DF10(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0047DF10u, ctx, ram))
    return;
// Rewrites the string at r4 in place: each character whose table entry has bit 1 set is replaced
// by the low byte of sub_00480E88's result, and other characters are kept. The original pointer
// returns in r2, and an empty string returns at once.
ctx->SetS32(29, ctx->GetS32(29) + -64);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
bool bc0047df60_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
if (bc0047df60_1)
    {
// Uses the same flag table as the parser, 0x510000 - 27607, indexed by the sign-extended
// character.
ctx->SetS32(2, 5308416);
ctx->SetS32(18, ctx->GetS32(2) + -27607);
ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
while (true)
{
ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(18));
ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
ctx->SetU64(2, ctx->GetU64(2) & 1);
bool bc0047dfa8_3 = ctx->GetU64(2) == ctx->GetU64(0);
if (bc0047dfa8_3)
    {
        ctx->SetS32(16, ctx->GetS32(16) + 1);
}
else
{
ctx->SetU64(31, 4710236);
sub_00480E88(ctx, ram);
Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
ctx->SetS32(16, ctx->GetS32(16) + 1);
}
ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
bool bc0047dfd4_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
if (!bc0047dfd4_5)
    break;
ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
}
}
ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 64);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

public static unsafe void sub_0047DF90(CpuContext* ctx, byte* ram)
{
if (RuntimeDispatcher.CheckEntry(0x0047DF90u, ctx, ram))
    return;
// Compares at most r6 characters of the strings at r4 and r5 after mapping each through
// sub_00480E88. r2 returns the mapped difference at the stopping position, or 0 when the count is
// 0.
ctx->SetS32(29, ctx->GetS32(29) + -96);
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
bool bc0047dfdc_1 = !(ctx->GetU64(17) == ctx->GetU64(0));
Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
if (!bc0047dfdc_1)
{
ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
}
else
{
// r20 is all ones (-1 in 64 bits) and is compared with the count after each decrement.
ctx->SetS32(20, -65536);
ctx->SetU64(20, ctx->GetU64(20) | 65535);
while (true)
{
ctx->SetS32(17, ctx->GetS32(17) + -1);
if (ctx->GetU64(17) == ctx->GetU64(20))
    break;
ctx->SetU64(31, 4710376);
ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
sub_00480E88(ctx, ram);
ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
ctx->SetU64(31, 4710388);
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
sub_00480E88(ctx, ram);
bool bc0047e008_8 = ctx->GetU64(16) == ctx->GetU64(2);
// The loop stops on a mismatch, when the count reaches 0 after this pair, or when either current
// character is 0. Example: a count of 1 gives r17 = 0 after the decrement, so exactly one pair is
// compared.
if (!bc0047e008_8 || ctx->GetU64(17) == ctx->GetU64(0))
    break;
ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
if (ctx->GetU64(2) == ctx->GetU64(0))
    break;
ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
if (ctx->GetU64(2) == ctx->GetU64(0))
    break;
ctx->SetS32(18, ctx->GetS32(18) + 1);
ctx->SetS32(19, ctx->GetS32(19) + 1);
}
// The stopping pair is mapped again, zero-extended, and subtracted, so a pair that maps to the
// same value gives 0.
ctx->SetU64(31, 4710436);
ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
sub_00480E88(ctx, ram);
ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
ctx->SetU64(31, 4710448);
ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
sub_00480E88(ctx, ram);
ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
}
ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ctx->SetS32(29, ctx->GetS32(29) + 96);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
