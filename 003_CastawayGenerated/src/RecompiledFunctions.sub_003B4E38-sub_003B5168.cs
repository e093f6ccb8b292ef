/*
 * Builds counted byte strings in a block reached through a pointer slot, whose address each of the
 * three functions takes in r4. The block holds a 16-bit counter at offset 0, a 16-bit length at 2,
 * a 16-bit size field at 4 (the allocation size minus 9), a halfword at 6 that is set to zero, and
 * the bytes from offset 8. sub_003B4E38 lets go of the current block and stores the value in r5 as
 * a UTF-8 sequence of 1 to 4 bytes. sub_003B4FD8 rebuilds the contents from a range of the current
 * bytes, in place when the counter is 1 and the size field is large enough, and otherwise in a new
 * block from sub_003AD6B8. sub_003B5168 fills the slot from the byte string at r5. A block whose
 * counter falls to zero goes to sub_003AD7F8, and an empty result points the slot at the fixed
 * block at 4849664-2520 and raises that block's counter.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // sub_003B4E38

    public static void sub_003B4E38(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true, the body does not run and the function returns at once.
    if (CheckEntry(0x003b4e38, ctx, ram)) return;
    // sub_003B4E38:
    ctx->SetS32(29, ctx->GetS32(29)+-64);
    // Saves r16, r17 and r18 as 128-bit values and r31 in the 64-byte frame, and restores them
    // just before OnReturn, so the caller sees them unchanged.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(17));
    // r16 keeps the value to encode (from r5) and r17 keeps the slot address (from r4). Both
    // registers are saved, so they stay valid across the calls below.
    ctx->SetU64(16, ctx->GetU64(5)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
    // Loads the current block and decrements its counter. The decremented value is written back at
    // 27 before the branch, so it is stored in every case.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)+0));
    ctx->SetS32(2, ctx->GetS32(2)+-1);
    ctx->SetU64(3, ctx->GetU64(2)&65535UL);
    {
        // Only the low 16 bits are tested. A counter of 1 becomes 0 and the block is released,
        // while a counter of 0 would wrap to 65535 and be kept.
        bool _cc = (!(ctx->GetU64(3)==ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5)+0, (ushort)ctx->GetU32(2));
        if (_cc) goto _l374;
    }
    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)+4));
    ctx->SetS32(2, 5439488);
    // 4294940952 is 2^32 - 26344, so in 32-bit address terms this word lies 26344 bytes below
    // 5439488. It is passed to sub_003AD7F8 in r4, together with the block in r5 and the size
    // field plus 9 in r6.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294940952));
    ctx->SetU64(31, (ulong)3886720);
    ctx->SetS32(6, ctx->GetS32(6)+9);
    sub_003AD7F8(ctx, ram);
    _l374:;
    // Points the slot at the fixed block and increments that block's counter before sub_003B3B98
    // runs, so the slot no longer refers to a block that may have just been released.
    ctx->SetS32(4, 4849664);
    // The below-128 flag lives in r18, a saved register, because it is tested again at 72, after
    // the call.
    ctx->SetU64(18, ((ctx->GetS64(16)<128L)?1UL:0));
    ctx->SetS32(3, ctx->GetS32(4)+-2520);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+0, ctx->GetU32(3));
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+4294964776));
    ctx->SetS32(2, ctx->GetS32(2)+1);
    {
        bool _cc = (ctx->GetU64(18)==ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4)+4294964776, (ushort)ctx->GetU32(2));
        if (_cc) goto _l375;
        {
            int _r = 1;
            ctx->SetS32(5, (int)(1));
            if (_r != 0) { goto _l376; }
        }
    }
    _l375:;
    // Picks the byte count in r5: 1 below 128, 2 below 2048, 3 up to 65535, and 4 above that. A
    // negative value counts as below 128. For example, 70000 fails both tests and exceeds 65535,
    // so r5 is 4.
    ctx->SetU64(2, ((ctx->GetS64(16)<2048L)?1UL:0));
    {
        bool _cc = (!(ctx->GetU64(2)==ctx->GetU64(0)));
        ctx->SetS32(5, (int)(2));
        if (_cc) goto _l378;
    }
    ctx->SetU64(2, ctx->GetU64(0)|65535UL);
    ctx->SetS32(5, (int)(4));
    ctx->SetU64(2, ((ctx->GetS64(2)<ctx->GetS64(16))?1UL:0));
    ctx->SetS32(3, (int)(3));
    if (ctx->GetU64(2)==0) { ctx->SetU64(5, ctx->GetU64(3)); }
    _l378:;
    _l376:;
    // Calls sub_003B3B98 with the slot address in r4 and the byte count in r5.
    ctx->SetU64(31, (ulong)3886800);
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    sub_003B3B98(ctx, ram);
    // Reads the block pointer from the slot again after the call. r7 holds the start of the bytes
    // at offset 8.
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    {
        bool _cc = (ctx->GetU64(18)==ctx->GetU64(0));
        ctx->SetS32(7, (int)(ctx->GetS32(8)+8));
        if (_cc) goto _l380;
    }
    // The one-byte case stores the low byte of the value and then a zero byte after it. The length
    // of 1 is written at 126.
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(8)+8, (byte)ctx->GetU32(16));
    ctx->SetS32(3, (int)(1));
    {
        int _r = 1;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+1, (byte)ctx->GetU32(0));
        if (_r != 0) { goto _l381; }
    }
    _l380:;
    ctx->SetU64(2, ((ctx->GetS64(16)<2048L)?1UL:0));
    {
        bool _cc = (ctx->GetU64(2)==ctx->GetU64(0));
        // This shift, done before the branch, is the lead byte for the two-byte case.
        ctx->SetS32(2, (int)(ctx->GetS32(16)>>6));
        if (_cc) goto _l382;
    }
    // For 233, the lead byte is 3|192 = 195 and the trailing byte is 41|128 = 169. A zero byte
    // follows them, and length 2 is written at 148.
    ctx->SetU64(3, ctx->GetU64(16)&63UL);
    ctx->SetU64(2, ctx->GetU64(2)|192UL);
    ctx->SetU64(3, ctx->GetU64(3)|128UL);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(8)+8, (byte)ctx->GetU32(2));
    ctx->SetS32(4, (int)(2));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+1, (byte)ctx->GetU32(3));
    {
        int _r = 1;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+2, (byte)ctx->GetU32(0));
        if (_r != 0) { goto _l384; }
    }
    _l382:;
    ctx->SetU64(2, ctx->GetU64(0)|65535UL);
    ctx->SetU64(2, ((ctx->GetS64(2)<ctx->GetS64(16))?1UL:0));
    {
        bool _cc = (!(ctx->GetU64(2)==ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(16)>>18));
        if (_cc) goto _l383;
    }
    // In the three-byte case, 8364 (0x20AC) gives 0xE2, then (0x82&63)|0x80 = 0x82, then 0x2C|0x80
    // = 0xAC. The value -128 used as an OR mask only sets bit 7 of each stored byte.
    ctx->SetS32(3, (int)(ctx->GetS32(16)>>12));
    ctx->SetS32(4, (int)(ctx->GetS32(16)>>6));
    ctx->SetU64(3, ctx->GetU64(3)|224UL);
    ctx->SetS32(5, (int)(-128));
    ctx->SetU64(4, ctx->GetU64(4)&63UL);
    ctx->SetU64(2, ctx->GetU64(16)&63UL);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(8)+8, (byte)ctx->GetU32(3));
    ctx->SetU64(2, ctx->GetU64(2)|ctx->GetU64(5));
    ctx->SetU64(4, ctx->GetU64(4)|ctx->GetU64(5));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+2, (byte)ctx->GetU32(2));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+1, (byte)ctx->GetU32(4));
    ctx->SetS32(3, (int)(3));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+3, (byte)ctx->GetU32(0));
    // Stores the byte count at offset 2 of the block currently in the slot.
    _l381:;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    {
        int _r = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+2, (ushort)ctx->GetU32(3));
        if (_r != 0) { goto _l385; }
    }
    _l383:;
    // r4 already holds value>>18 from 106. For example, 0x1F600 gives F0 9F 98 80, and length 4 is
    // written at 148.
    ctx->SetS32(3, (int)(ctx->GetS32(16)>>12));
    ctx->SetS32(5, (int)(ctx->GetS32(16)>>6));
    ctx->SetS32(2, (int)(-128));
    ctx->SetU64(4, ctx->GetU64(4)|240UL);
    ctx->SetU64(3, ctx->GetU64(3)&63UL);
    ctx->SetU64(5, ctx->GetU64(5)&63UL);
    ctx->SetU64(6, ctx->GetU64(16)&63UL);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(8)+8, (byte)ctx->GetU32(4));
    ctx->SetU64(6, ctx->GetU64(6)|ctx->GetU64(2));
    ctx->SetU64(3, ctx->GetU64(3)|ctx->GetU64(2));
    ctx->SetU64(5, ctx->GetU64(5)|ctx->GetU64(2));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+1, (byte)ctx->GetU32(3));
    ctx->SetS32(4, (int)(4));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+2, (byte)ctx->GetU32(5));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+3, (byte)ctx->GetU32(6));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7)+4, (byte)ctx->GetU32(0));
    _l384:;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+2, (ushort)ctx->GetU32(4));
    _l385:;
    // r2 returns the slot address. Offset 6 of the block is set to zero after the saved registers
    // have been reloaded.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3)+6, (ushort)ctx->GetU32(0));
    ctx->SetS32(29, ctx->GetS32(29)+64);

    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
    }
    // ──────────────────────────────────────────────────
    // sub_003B4FD8
    // ──────────────────────────────────────────────────
    public static void sub_003B4FD8(CpuContext* ctx, byte* ram) {
    if (CheckEntry(0x003b4fd8, ctx, ram)) return;
    // sub_003B4FD8:
    ctx->SetS32(29, ctx->GetS32(29)+-144);
    ctx->SetS32(2, (int)(1));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(19));
    ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(20));
    ctx->SetU64(19, ctx->GetU64(6)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(22));
    ctx->SetU64(20, ctx->GetU64(9)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(23));
    ctx->SetU64(22, ctx->GetU64(7)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(21));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+0));
    {
        // The data is changed in place only when the block's counter is exactly 1. Any other
        // counter goes to 219 and gets a new block.
        bool _cc = (!(ctx->GetU64(3)==ctx->GetU64(2)));
        ctx->SetU64(23, ctx->GetU64(8)+ctx->GetU64(0));
        if (_cc) goto _l424;
    }
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+4));
    // This is an unsigned comparison: when the size field at offset 4 is smaller than r5, a new
    // block is needed, with the old block kept in r18.
    ctx->SetU64(2, ((ctx->GetU64(2)<ctx->GetU64(5))?1UL:0));
    if (!(ctx->GetU64(2)==ctx->GetU64(0))) { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0)); goto _l425; }
    {
        // A zero offset skips the call, because its source and destination would be the same.
        bool _cc = (ctx->GetU64(19)==ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetS32(4)+8));
        if (_cc) goto _l427;
    }
    // sub_0047C384 gets the destination at block+8 in r4, the source at block+8+r19 in r5 and the
    // count r22 in r6.
    ctx->SetU64(6, ctx->GetU64(22)+ctx->GetU64(0));
    ctx->SetU64(31, (ulong)3887176);
    ctx->SetS32(5, (int)(ctx->GetS32(4)+ctx->GetS32(19)));
    sub_0047C384(ctx, ram);
    _l427:;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    // Writes the new length r20 at offset 2 and zero at offset 6.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+2, (ushort)ctx->GetU32(20));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    {
        bool _cc = (ctx->GetU64(23)==ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3)+6, (ushort)ctx->GetU32(0));
        if (_cc) goto _l428;
    }
    // When r23 is nonzero, a zero byte is stored at offset 8+r20, right after the new length.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(20));
    {
        int _r = 1;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2)+8, (byte)ctx->GetU32(0));
        if (_r != 0) { goto _l428; }
    }
    _l424:;
    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    _l425:;
    {
        // A zero r5 leads to the fixed block at 262 instead of an allocation.
        bool _cc = (ctx->GetU64(5)==ctx->GetU64(0));
        ctx->SetS32(21, (int)(ctx->GetS32(18)+8));
        if (_cc) goto _l432;
    }
    // The size is (r5 + r5/8 + 12) rounded down to a multiple of 4, where r2 becomes the mask
    // 0xFFFFFFFC. For example, r5 = 100 gives 100+12+12 = 124.
    ctx->SetS32(16, (int)(ctx->GetU32(5)>>>3));
    ctx->SetS32(2, -65536);
    ctx->SetS32(16, (int)(ctx->GetS32(5)+ctx->GetS32(16)));
    ctx->SetS32(3, 5439488);
    ctx->SetU64(2, ctx->GetU64(2)|65532UL);
    ctx->SetS32(16, ctx->GetS32(16)+12);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+4294940952));
    ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
    ctx->SetU64(31, (ulong)3887264);
    ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
    sub_003AD6B8(ctx, ram);
    // The new block goes into the slot with its counter set to 1. Offset 4 gets the size minus 9,
    // for example 115 for 124, which matches the +9 added when a block is released.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+0, ctx->GetU32(2));
    ctx->SetS32(3, (int)(1));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+0, (ushort)ctx->GetU32(3));
    ctx->SetS32(16, ctx->GetS32(16)+-9);
    ctx->SetS32(5, (int)(ctx->GetS32(21)+ctx->GetS32(19)));
    ctx->SetU64(6, ctx->GetU64(22)+ctx->GetU64(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+4, (ushort)ctx->GetU32(16));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3)+2, (ushort)ctx->GetU32(20));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+6, (ushort)ctx->GetU32(0));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    ctx->SetU64(31, (ulong)3887324);
    ctx->SetS32(4, ctx->GetS32(4)+8);
    // sub_00463750 copies r22 bytes from old+8+r19 to new+8. The old block's counter is
    // decremented only at 271, after this read.
    sub_00463750(ctx, ram);
    // When r23 is zero, no terminator is written and the old block's counter is loaded directly.
    if (ctx->GetU64(23)==ctx->GetU64(0)) { ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)+0)); goto _l434; }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0));
    ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(20));
    {
        int _r = 1;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2)+8, (byte)ctx->GetU32(0));
        if (_r != 0) { goto _l433; }
    }
    _l432:;
    // For an empty result, the slot takes the fixed block and that block's counter is incremented.
    // The block held in r18 is still released at 271.
    ctx->SetS32(4, 4849664);
    ctx->SetS32(3, ctx->GetS32(4)+-2520);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+0, ctx->GetU32(3));
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+4294964776));
    ctx->SetS32(2, ctx->GetS32(2)+1);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4)+4294964776, (ushort)ctx->GetU32(2));
    _l433:;
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)+0));
    _l434:;
    // Decrements the counter of the old block. When it reaches zero, it is passed to sub_003AD7F8
    // with its size field plus 9, as in sub_003B4E38.
    ctx->SetS32(2, (int)(ctx->GetS32(2)+-1));
    ctx->SetU64(3, ctx->GetU64(2)&65535UL);
    {
        bool _cc = (!(ctx->GetU64(3)==ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18)+0, (ushort)ctx->GetU32(2));
        if (_cc) goto _l372;
    }
    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)+4));
    ctx->SetS32(2, 5439488);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294940952));
    ctx->SetU64(5, ctx->GetU64(18)+ctx->GetU64(0));
    ctx->SetU64(31, (ulong)3887416);
    ctx->SetS32(6, (int)(ctx->GetS32(6)+9));
    sub_003AD7F8(ctx, ram);
    _l372:;
    _l428:;
    // Restores r16 to r23 and r31, then frees the 144-byte frame.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
    ctx->SetS32(29, ctx->GetS32(29)+144);

    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
    }
    // ──────────────────────────────────────────────────
    // sub_003B5168
    // ──────────────────────────────────────────────────
    public static void sub_003B5168(CpuContext* ctx, byte* ram) {
    if (CheckEntry(0x003b5168, ctx, ram)) return;
    // sub_003B5168:
    ctx->SetS32(29, ctx->GetS32(29)+-80);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(16));
    // r19 keeps the source string pointer (from r5) and r18 keeps the slot address (from r4), so
    // both survive the two calls.
    ctx->SetU64(19, ctx->GetU64(5)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
    // A first byte of zero counts as empty: the slot gets the fixed block and its counter is
    // incremented, with no allocation.
    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)+0));
    {
        bool _cc = (!(ctx->GetU64(2)==ctx->GetU64(0)));
        ctx->SetU64(18, ctx->GetU64(4)+ctx->GetU64(0));
        if (_cc) goto _l438;
    }
    ctx->SetS32(4, 4849664);
    ctx->SetS32(3, ctx->GetS32(4)+-2520);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0, ctx->GetU32(3));
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+4294964776));
    ctx->SetS32(2, ctx->GetS32(2)+1);
    {
        int _r = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4)+4294964776, (ushort)ctx->GetU32(2));
        if (_r != 0) { goto _l439; }
    }
    _l438:;
    ctx->SetU64(31, (ulong)3887540);
    ctx->SetU64(4, ctx->GetU64(19)+ctx->GetU64(0));
    // Calls sub_0047CA6C with the source in r4. Its result, kept in r17, becomes the stored
    // length.
    sub_0047CA6C(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
    ctx->SetS32(3, 5439488);
    ctx->SetS32(2, -65536);
    // The size is (r17+12)&~3. For example, r17 = 5 gives 16, and offset 4 then stores 16-9 = 7.
    ctx->SetS32(16, (int)(ctx->GetS32(17)+12));
    ctx->SetU64(2, ctx->GetU64(2)|65532UL);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+4294940952));
    ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
    ctx->SetU64(31, (ulong)3887576);
    ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
    sub_003AD6B8(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+0, ctx->GetU32(2));
    ctx->SetS32(3, (int)(1));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+0, (ushort)ctx->GetU32(3));
    ctx->SetS32(16, (int)(ctx->GetS32(16)+-9));
    ctx->SetU64(5, ctx->GetU64(19)+ctx->GetU64(0));
    // r6 = r17+1, so the copy moves one byte more than the stored length. With r17 = 5, bytes 8 to
    // 13 of the 16-byte block are used.
    ctx->SetS32(6, (int)(ctx->GetS32(17)+1));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+4, (ushort)ctx->GetU32(16));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3)+2, (ushort)ctx->GetU32(17));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+6, (ushort)ctx->GetU32(0));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+0));
    ctx->SetU64(31, (ulong)3887636);
    ctx->SetS32(4, ctx->GetS32(4)+8);
    sub_00463750(ctx, ram);
    _l439:;
    // Restores r16 to r19 and r31, then frees the 80-byte frame before OnReturn.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
    ctx->SetS32(29, ctx->GetS32(29)+80);

    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
    }
}
