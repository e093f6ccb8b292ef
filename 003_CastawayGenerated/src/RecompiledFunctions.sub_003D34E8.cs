/*
 * Reads variable-width bit fields from a packed bit array that is described by the record whose
 * address arrives in r4, and fills an output record whose address arrives in r6. The record caches
 * an entry index at +8 and a running total at +12. The code moves from that cached index to the
 * target index in r5 by stepping backward or forward one entry at a time, and adjusts the total by
 * each entry's field value plus one. It then decodes a signed field and a one-bit flag stored
 * after the target entry. It writes the total, the scaled signed value and the flag to the output
 * at +12, +16 and +20, then passes the record, the output and the next bit position on to
 * sub_003D3948. Every bit read locates 32-bit words as base plus (bit >> 5) * 4, where the base is
 * the first word of the structure pointed to by record+0.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All state lives in the register file of ctx and in ram, so the caller must load r4, r5, r6,
    /// r29 and r31 before the call, and the results come back only through memory and registers.
    /// </summary>
    public static unsafe void sub_003D34E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely and no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x3D34e8, ctx, ram)) return;
        // Opens a 48-byte frame: r31 is saved at sp+0, r17 at sp+16 and r16 at sp+32. All three
        // are restored and the frame is popped at the end, so the stores and the final reload must
        // stay paired.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // r12 keeps the record address, r24 the target index and r17 the output address for the
        // whole body, because r4 to r6 are reused as scratch.
        ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(24, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // r9 starts as the cached index, r2 as the signed 16-bit stride in bits per entry, and r3
        // as the bit offset of entry 0.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12) + 8u));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(12) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12) + 4u));
        // r4 is 1 when the target lies below the cached index, which selects the backward walk. If
        // the target equals the cached index, neither loop runs.
        ctx->SetU64(4, (ulong)(ctx->GetS64(24) < ctx->GetS64(9) ? 1 : 0));
        { long __p = (long)(int)ctx->GetS32(9) * (long)(int)ctx->GetS32(2); ctx->LO = (ulong)(int)__p; ctx->HI = (ulong)(int)(__p >> 32); ctx->SetS32(2, (int)__p); }
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12) + 12u));
        bool __c = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(2));
        // Backward walk: r11 holds the field width (signed byte at +30) and r15 holds 1 << width,
        // from which each field mask is made.
        if (!__c) {
        ctx->SetS32(11, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(12) + 30u));
        ctx->SetS32(14, 1);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12)));
        ctx->SetS32(16, 32);
        ctx->SetS32(15, (int)ctx->GetU32(14) << (int)(ctx->GetU32(11) & 31));
        bool __c2;
        do {
        // A zero width makes every field read as 0 (see the zero path below), so each entry then
        // moves the total by exactly 1.
        bool __c3 = ctx->GetU64(11) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(11));
        if (!__c3) {
        ctx->SetS32(2, ctx->GetS32(5) + -1);
        ctx->SetS32(6, ctx->GetS32(8) >> 5);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
        // The field fits in one word when its first bit r8 and its last bit r8+width-1 share the
        // same word index.
        bool __c4 = !(ctx->GetU64(6) == ctx->GetU64(2));
        ctx->SetU64(7, ctx->GetU64(8) & 31);
        if (!__c4) {
        // The mask is (1 << width) - 1. Since the shift amount is width & 31, a width of 32 gives
        // a mask of 0, and that case takes the whole word unmasked below.
        ctx->SetS32(5, ctx->GetS32(15) + -1);
        bool __c5 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
        if (!__c5) {
        // Same-word read: the word at base + (r8 >> 5) * 4 is shifted right by r8 & 31 and masked.
        // For r8 = 3 and width 4 this is (word >>> 3) & 15.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(10)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
        if (__b != 0) goto __L3_0;
        }
        }
        // Mask-zero case: the full word containing the field is the value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(10)));
        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        { int __b = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        if (__b != 0) goto __L3_0;
        }
        }
        // Field crosses a word boundary: the low part comes from the word holding bit r8 and the
        // high part from the next word.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(10)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
        // Worked case: r8 = 30 and width 5 give an end of 35. The high mask is (1 << 3) - 1 = 7,
        // so three bits come from the second word and are shifted left by 32 - 30 = 2, and word1
        // >>> 30 supplies the low two bits.
        ctx->SetU64(5, ctx->GetU64(5) & 31);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(5, (int)ctx->GetU32(14) << (int)(ctx->GetU32(5) & 31));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(7));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(2) & 31));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
        if (__b != 0) goto __L3_0;
        }
        }
        // A zero width yields a field value of 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        __L3_0:
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(12) + 28u));
        ctx->SetS32(9, ctx->GetS32(9) + -1);
        // The entry just read is removed from the total. With a cached index of 5 and a target of
        // 3, entries 5 and 4 are read and subtracted, and the loop stops with r9 = 3.
        ctx->SetS32(13, ctx->GetS32(13) - ctx->GetS32(2));
        ctx->SetU64(2, (ulong)(ctx->GetS64(24) < ctx->GetS64(9) ? 1 : 0));
        __c2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r8 steps back one stride, so on exit it points at the first bit of the target entry.
        ctx->SetS32(8, ctx->GetS32(8) - ctx->GetS32(3));
        } while (__c2);
        }
        // r2 is 1 when the cached index lies below the target, which selects the forward walk.
        // After a backward walk r9 equals the target, so this branch is skipped.
        ctx->SetU64(2, (ulong)(ctx->GetS64(9) < ctx->GetS64(24) ? 1 : 0));
        bool __c6 = ctx->GetU64(2) == ctx->GetU64(0);
        // r8 - 1 is computed before the branch and used only to start r10 below.
        ctx->SetS32(2, ctx->GetS32(8) + -1);
        if (!__c6) {
        ctx->SetS32(14, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(12) + 30u));
        ctx->SetS32(25, 1);
        // r9 becomes the number of entries to step. For a cached index of 2 and a target of 4 that
        // is 2, so entries 3 and 4 are read.
        ctx->SetS32(9, ctx->GetS32(24) - ctx->GetS32(9));
        ctx->SetS32(15, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(12) + 28u));
        ctx->SetS32(16, (int)ctx->GetU32(25) << (int)(ctx->GetU32(14) & 31));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12)));
        // r10 tracks the last bit of the current field, r8 + width - 1, and moves with r8 by one
        // stride per entry.
        ctx->SetS32(10, ctx->GetS32(2) + ctx->GetS32(14));
        // r24 is free once the step count is taken, so it holds the constant 32 for the split-word
        // shift.
        ctx->SetS32(24, 32);
        bool __c2;
        do {
        // Both positions advance before reading, so entry cached+1 is the first one read and the
        // target entry is the last.
        ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(15));
        bool __c7 = ctx->GetU64(14) == ctx->GetU64(0);
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(15));
        if (!__c7) {
        ctx->SetU64(7, ctx->GetU64(8) & 31);
        ctx->SetS32(2, (int)(ctx->GetU32(10) >>> 5));
        ctx->SetS32(6, ctx->GetS32(8) >> 5);
        // Uses the same single-word test as the backward walk, comparing the word of the first bit
        // with the word of the last bit r10.
        bool __c8 = !(ctx->GetU64(6) == ctx->GetU64(2));
        ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(14));
        if (!__c8) {
        ctx->SetS32(5, ctx->GetS32(16) + -1);
        bool __c9 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
        if (!__c9) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(11)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
        if (__b != 0) goto __L4_0;
        }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(11)));
        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        { int __b = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        if (__b != 0) goto __L4_0;
        }
        }
        // Split-word read, identical to the backward walk except that it uses r25 (1) and r24 (32)
        // as its constants.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(11)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
        ctx->SetU64(5, ctx->GetU64(5) & 31);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(5, (int)ctx->GetU32(25) << (int)(ctx->GetU32(5) & 31));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(2, ctx->GetS32(24) - ctx->GetS32(7));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(2) & 31));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
        if (__b != 0) goto __L4_0;
        }
        }
        // A zero width yields 0, so the entry adds 1.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        __L4_0:
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(9, ctx->GetS32(9) + -1);
        // The loop runs exactly the step count computed at entry, which is always at least 1 here
        // because the cached index was below the target.
        __c2 = !(ctx->GetU64(9) == ctx->GetU64(0));
        ctx->SetS32(13, ctx->GetS32(13) + ctx->GetS32(2));
        } while (__c2);
        }
        // The adjusted total for the target index goes to output+12.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 12u, ctx->GetU32(13));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(12) + 30u));
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(12) + 32u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12)));
        bool __c10 = ctx->GetU64(3) == ctx->GetU64(0);
        // r8 now points just past the target entry's field, at the start of the signed field,
        // whose total width is the signed byte at +32.
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
        if (!__c10) {
        ctx->SetS32(7, ctx->GetS32(3) + -1);
        // The word at pointer+4 acts as a bit limit. The top (sign) bit of the field is tested
        // only when its position r8 + width - 1 is below that limit, using an unsigned compare.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4u));
        ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(7));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool __c11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetU32(5) >>> 5));
        if (!__c11) {
        { int __b = 1;
        // A sign bit at or beyond the limit is treated as clear, so the field is decoded as
        // non-negative.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (__b != 0) goto __L5_0;
        }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetU64(5, ctx->GetU64(5) & 31);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        // Isolates the sign bit at position r5 & 31 of its word; r2 becomes 1 when it is set.
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(5) & 31));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
        __L5_0:
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        bool __c12 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
        if (!__c12) {
        ctx->SetS32(2, ctx->GetS32(3) + -1);
        ctx->SetS32(5, ctx->GetS32(8) >> 5);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
        bool __c13 = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetU64(10, ctx->GetU64(8) & 31);
        if (!__c13) {
        ctx->SetS32(2, 1);
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31));
        ctx->SetS32(9, ctx->GetS32(2) + -1);
        // When the low-part mask is zero, the whole word holding r8 is taken instead.
        if (ctx->GetU64(9) == ctx->GetU64(0)) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))); }
        else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(10) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(9));
        if (__b != 0) goto __L5_2;
        }
        }
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        __L5_2:
        { int __b = 1;
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (__b != 0) goto __L5_3;
        }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(3, ctx->GetU64(3) & 31);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        // Computes 0 - (r8 & 31). Because shift amounts use only the low 5 bits, this shifts by 32
        // - (r8 & 31), the same as the explicit 32 used in the walks.
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(10) & 31)));
        { int __b = 1;
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        if (__b != 0) goto __L5_3;
        }
        }
        // A 1-bit field has no low part, so a set sign bit decodes as -1.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        __L5_3:
        ctx->SetS32(2, -1);
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        if (__b != 0) goto __L5_1;
        }
        }
        // Non-negative path: the low width-1 bits are read with the same one-word or two-word
        // logic and used unchanged.
        bool __c14 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
        if (!__c14) {
        ctx->SetS32(2, ctx->GetS32(3) + -1);
        ctx->SetS32(5, ctx->GetS32(8) >> 5);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 5));
        bool __c15 = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetU64(9, ctx->GetU64(8) & 31);
        if (!__c15) {
        ctx->SetS32(2, 1);
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31));
        ctx->SetS32(7, ctx->GetS32(2) + -1);
        bool __c16 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        if (!__c16) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));
        if (__b != 0) goto __L5_1;
        }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        { int __b = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        if (__b != 0) goto __L5_1;
        }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(3, ctx->GetU64(3) & 31);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
        if (__b != 0) goto __L5_1;
        }
        }
        }
        // Reached when the field width is 0 or 1 with a clear sign bit, and gives a value of 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        __L5_1:
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // The float at record+36 scales the decoded value, and the product goes to output+16.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12) + 36u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 16u, ctx->GetFpuBits(1));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(12) + 32u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12)));
        // r8 advances past the signed field to the single flag bit.
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetU64(7, ctx->GetU64(8) & 31);
        ctx->SetS32(4, (int)(ctx->GetU32(8) >>> 5));
        ctx->SetS32(5, ctx->GetS32(8) >> 5);
        // The arithmetic and logical shifts of r8 agree whenever r8 is non-negative. In that case
        // one word is read and its bit r8 & 31 is kept.
        bool __c17 = !(ctx->GetU64(5) == ctx->GetU64(4));
        ctx->SetS32(3, ctx->GetS32(8) + 1);
        if (!__c17) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
        { int __b = 1;
        ctx->SetU64(2, ctx->GetU64(4) & 1);
        if (__b != 0) goto __L6_0;
        }
        }
        // Otherwise two words are combined with the same masking and shifting as the multi-bit
        // reads.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetU64(3, ctx->GetU64(3) & 31);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(7));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 31)));
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
        __L6_0:
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
        // The flag goes to output+20.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 20u, ctx->GetU32(2));
        // Loads the link register as a call instruction would before entering sub_003D3948. Its
        // saved copy is restored from the frame afterward.
        ctx->SetU64(31, 0x3d3934ul);
        // sub_003D3948 receives the record in r4, the bit position just past the flag in r5 and
        // the output in r6.
        ctx->SetS32(5, ctx->GetS32(8) + 1);
        sub_003D3948(ctx, ram);
        // Restores r16, r17 and r31 from the frame and releases the 48 bytes, in the reverse of
        // the layout set up on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control returns through the dispatcher to the address now in r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
