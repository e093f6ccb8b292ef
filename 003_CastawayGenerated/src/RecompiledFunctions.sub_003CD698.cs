/*
 * Fills a 28-byte output record for an object, either by copying one that sub_003DDE00 finds or by
 * decoding values from a packed bit array. On a miss, the object supplies a starting index (offset
 * 84), a running total (offset 72), a base bit offset (offset 68) and a stride in bits (offset
 * 92). The code walks entry by entry from that start to the index passed in register 5, adding or
 * subtracting each entry's first bit field plus one. At the reached entry it writes the total, a
 * sign-extended second field scaled by the float at object offset 104, and a one-bit flag to
 * record offsets 16, 20 and 24. It then passes the record to sub_003CDB70 and sub_003DDE40. All
 * state lives in ctx register slots and emulated RAM, and registers 16–19 and 31 are spilled to an
 * 80-byte frame and restored before OnReturn.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6: an object address, a signed target index and the
    /// output record address. Results are written into the record, not returned in a register.
    /// </summary>
    public static unsafe void sub_003CD698(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before any frame
        // setup, so no register or memory here is touched.
        if (RuntimeDispatcher.CheckEntry(0x003CD698, ctx, ram)) return;
        // Frame layout: register 31 at offset 0, then 128-bit slots for registers 19, 18, 17 and
        // 16 at offsets 16, 32, 48 and 64, so their full vector contents survive.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        // Adding register 0, the MIPS zero register, makes these plain copies. Registers 17, 18
        // and 19 hold the object, target index and record across the calls below, because argument
        // registers may be changed by the callees.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        // Register 31 gets a fixed value before each call; its entry value was already saved at
        // frame offset 0.
        ctx->SetU64(31, 3987136UL);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // A nonzero register 2 after this call is used as the address of an existing record to
        // copy; zero selects the decoding path.
        sub_003DDE00(ctx, ram);
        bool hit = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Reloads the saved register 16 at once, so on the copy path it already holds its entry
        // value; the decoding path overwrites it and reloads it again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        if (!hit)
        {
            // Register 16 becomes the starting index, register 6 the sign-extended 16-bit stride
            // in bits and register 3 the base bit offset. Register 4 records whether the target is
            // below the start, which selects the backward walk.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84U));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 92U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68U));
            ctx->SetU64(4, (ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0));
            {
                    // The full product goes to LO/HI, but only its low 32 bits are used. The start
                    // bit position is therefore base + start * stride with 32-bit wraparound; for
                    // example base 100, start 5, stride 12 gives 160.
                    long p = (long)ctx->GetS32(16) * (long)ctx->GetS32(6);
                    ctx->LO = (ulong)(int)p;
                    ctx->HI = (ulong)(int)(p >> 32);
                    ctx->SetS32(2, (int)p);
                }
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72U));
            ctx->SetS32(15, (int)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 92U));
            bool noFirst = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(2));
            // Backward walk setup: register 10 is the field width (signed byte at 94) and register
            // 9 the descriptor at 64, whose first word addresses a 32-bit word array. Register 13
            // = 1 << (width & 31), so register 13 - 1 is the field mask; width 32 gives 1 << 0 = 1
            // and mask 0, which selects the whole-word read.
            if (!noFirst)
            {
                ctx->SetS32(10, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 94U));
                ctx->SetS32(12, 1);
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64U));
                ctx->SetU64(14, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(13, (int)(ctx->GetU32(12) << (int)(ctx->GetU32(10) & 31)));
                ctx->SetS32(24, 32);
                do
                {
                    // A zero width yields a field value of 0 without touching memory.
                    bool b = ctx->GetU64(10) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(10));
                    if (!b)
                    {
                        // The field spans bits r8 .. r8+width-1. The word index of the first bit
                        // (arithmetic shift) is compared with that of the last bit (logical shift)
                        // to decide whether one or two words are read. Register 7 is the bit
                        // offset inside the first word.
                        ctx->SetS32(2, ctx->GetS32(5) + -1);
                        ctx->SetS32(6, ctx->GetS32(8) >> 5);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
                        bool b2 = !(ctx->GetU64(6) == ctx->GetU64(2));
                        ctx->SetU64(7, ctx->GetU64(8) & 31ul);
                        if (!b2)
                        {
                            // Single-word case: the word index times 4 is added to the array
                            // address, then the word is shifted right by the offset and masked.
                            // For example, r8 = 37 and width 5 give word 1, offset 5 and value
                            // (word1 >>> 5) & 31.
                            ctx->SetS32(5, ctx->GetS32(13) + -1);
                            bool b3 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
                            if (!b3)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
                                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                            }
                            else
                            {
                                // A zero mask comes from width 32, and the word is returned
                                // unmasked.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                                ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                        }
                        else
                        {
                            // Two-word case: the low part is the first word shifted right by the
                            // offset, and the high part is the next word's low (end & 31) bits
                            // shifted left by 32 - offset. For example, r8 = 30 and width 4 give
                            // end 34: word0 >>> 30 supplies 2 bits and (word1 & 3) << 2 supplies
                            // the other 2.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                            ctx->SetU64(5, ctx->GetU64(5) & 31ul);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, (int)(ctx->GetU32(12) << (int)(ctx->GetU32(5) & 31)));
                            ctx->SetS32(5, ctx->GetS32(5) + -1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, ctx->GetS32(24) - ctx->GetS32(7));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(2) & 31)));
                            ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
                            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // Each entry contributes its field plus one. The field at r8 is subtracted
                    // before r8 steps back one stride, so indices start down to target+1 are read.
                    // The loop ends with register 16 equal to the target and r8 = base + target *
                    // stride.
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(11, ctx->GetS32(11) - ctx->GetS32(2));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0));
                    ctx->SetS32(8, ctx->GetS32(8) - ctx->GetS32(14));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // The forward walk runs only when start < target (signed). When they are equal,
            // neither loop runs and r8 already points at the target entry.
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
            bool noSecond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(15))) << 16));
            if (!noSecond)
            {
                // Same setup as the backward walk in other registers: 12 is the width, 13 the
                // stride, 10 the descriptor, 15 = 1 << width and 9 the last bit r8 + width - 1.
                // Register 16 becomes the step count target - start.
                ctx->SetS32(12, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 94U));
                ctx->SetS32(13, ctx->GetS32(2) >> 16);
                ctx->SetS32(14, 1);
                ctx->SetS32(2, ctx->GetS32(8) + -1);
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64U));
                ctx->SetS32(15, (int)(ctx->GetU32(14) << (int)(ctx->GetU32(12) & 31)));
                ctx->SetS32(9, ctx->GetS32(2) + ctx->GetS32(12));
                ctx->SetS32(24, 32);
                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(16));
                do
                {
                    // Both the first and last bit advance before the read, so entries start+1
                    // through target are read and each adds its field plus one.
                    ctx->SetS32(9, ctx->GetS32(9) + ctx->GetS32(13));
                    bool b = ctx->GetU64(12) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(13));
                    if (!b)
                    {
                        ctx->SetU64(7, ctx->GetU64(8) & 31ul);
                        // The last bit's word index comes from register 9, which moves in step
                        // with r8, instead of being recomputed from the width.
                        ctx->SetS32(2, (int)(ctx->GetU32(9) >>> 5));
                        ctx->SetS32(6, ctx->GetS32(8) >> 5);
                        bool b2 = !(ctx->GetU64(6) == ctx->GetU64(2));
                        ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(12));
                        if (!b2)
                        {
                            ctx->SetS32(5, ctx->GetS32(15) + -1);
                            bool b3 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
                            if (!b3)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
                                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                                ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                            ctx->SetU64(5, ctx->GetU64(5) & 31ul);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, (int)(ctx->GetU32(14) << (int)(ctx->GetU32(5) & 31)));
                            ctx->SetS32(5, ctx->GetS32(5) + -1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, ctx->GetS32(24) - ctx->GetS32(7));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(2) & 31)));
                            ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
                            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // The count reaches zero after target - start steps.
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(11, ctx->GetS32(11) + ctx->GetS32(2));
                } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            }
            // The total for the target index goes to record offset 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16U, ctx->GetU32(11));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 94U));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 96U));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64U));
            bool noWidth = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
            if (!noWidth)
            {
                // The top bit of the second field, at r8 + width - 1, is tested only when that bit
                // index is below descriptor word 4 (unsigned compare); otherwise register 2 stays
                // 0 and the bit counts as clear.
                ctx->SetS32(7, ctx->GetS32(3) + -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4U));
                ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(7));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetU32(5) >>> 5));
                if (inRange)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                    ctx->SetU64(5, ctx->GetU64(5) & 31ul);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    // Isolates the top bit; register 2 becomes 1 when it is set.
                    ctx->SetS32(2, (int)1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(5) & 31)));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
                }
                // Top bit set: the low width-1 bits are read and then ORed with -1 << (width-1).
                // For example, width 4 and bits 1011 give low bits 3, then -8 | 3 = -5.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Width 1 leaves no low bits, so the value becomes -1 << 0 = -1.
                    bool b = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
                    if (!b)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, ctx->GetS32(8) >> 5);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
                        bool b2 = !(ctx->GetU64(5) == ctx->GetU64(2));
                        ctx->SetU64(10, ctx->GetU64(8) & 31ul);
                        if (!b2)
                        {
                            ctx->SetS32(2, (int)1);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31)));
                            ctx->SetS32(9, ctx->GetS32(2) + -1);
                            // A zero mask means width-1 is 32, so the whole word is taken.
                            if (ctx->GetU64(9) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(10) & 31)));
                                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(9));
                            }
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        else
                        {
                            // Two-word read as above. The shift 0 - r10, masked to 5 bits, equals
                            // 32 - r10.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(ctx->GetU32(2) << 2));
                            ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                            ctx->SetS32(2, (int)1);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31)));
                            ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31)));
                            ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(10) & 31)));
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                        }
                    }
                    else
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, -1);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31)));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                }
                else
                {
                    // Top bit clear: only the low width-1 bits are read, so the value is
                    // non-negative and below 2^(width-1).
                    bool b = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
                    if (!b)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, ctx->GetS32(8) >> 5);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
                        bool b2 = !(ctx->GetU64(5) == ctx->GetU64(2));
                        ctx->SetU64(9, ctx->GetU64(8) & 31ul);
                        if (!b2)
                        {
                            ctx->SetS32(2, (int)1);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31)));
                            ctx->SetS32(7, ctx->GetS32(2) + -1);
                            bool b3 = ctx->GetU64(7) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                            if (!b3)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 31)));
                                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                        }
                        else
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(ctx->GetU32(2) << 2));
                            ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                            ctx->SetS32(2, (int)1);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31)));
                            ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31)));
                            ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 31)));
                            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The signed integer moves into float register 0, is converted to single precision and
            // multiplied by the float at object offset 104. The product is stored at record offset
            // 20.
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104U));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20U, ctx->GetFpuBits(1));
            // r8 advances past the second field to a one-bit flag. The arithmetic and logical word
            // indexes of r8 agree whenever bit 31 of r8 is clear, which selects the plain
            // shift-and-mask-by-1 read.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 96U));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64U));
            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetU64(7, ctx->GetU64(8) & 31ul);
            ctx->SetS32(4, (int)(ctx->GetU32(8) >>> 5));
            ctx->SetS32(5, ctx->GetS32(8) >> 5);
            ctx->SetS32(3, ctx->GetS32(8) + 1);
            if (ctx->GetU64(5) == ctx->GetU64(4))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
                ctx->SetU64(2, ctx->GetU64(4) & 1ul);
            }
            else
            {
                // Otherwise the general two-word read is used with end position r8 + 1.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(2, (int)1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31)));
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(7));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31)));
                ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            // XOR with 1 followed by "< 1" sets register 2 to 1 exactly when the flag value was 1,
            // and to 0 otherwise. Register 5 gets the bit position just past the flag, which
            // becomes the second argument of sub_003CDB70.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            ctx->SetS32(5, ctx->GetS32(8) + 1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3988232UL);
            // The flag is stored at record offset 24 before the call, so sub_003CDB70 can already
            // see offsets 16, 20 and 24.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24U, ctx->GetU32(2));
            sub_003CDB70(ctx, ram);
            // sub_003DDE40 receives the object, the record and the target index, which register 16
            // holds after either walk.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3988248UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DDE40(ctx, ram);
            // Restores register 16 after the last call of the decoding path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        }
        else
        {
            // Copy path: three doublewords at offsets 0, 8 and 16 are loaded with left/right
            // pairs, which do not depend on 8-byte alignment. The word at offset 24 follows, for
            // 28 bytes in all, and is written to the same offsets of the record.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 0U);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8U);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16U);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24U)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 0U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 15U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 23U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 16U);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24U, ctx->GetU32(6));
        }
        // Both paths meet here: the saved 128-bit registers and register 31 are reloaded, the
        // 80-byte frame is popped, and control goes back through OnReturn with the restored
        // register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
