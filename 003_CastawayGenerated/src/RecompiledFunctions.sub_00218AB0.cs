/*
 * Removes the 16-bit entry keyed by a byte from an object that pairs a 72-bit presence bitset at
 * its start with an array whose begin and end pointers sit at offsets 12 and 16. Registers live in
 * ctx by number, with r4 and r5 as arguments, r2 as the result and r29 as the stack pointer; all
 * loads and stores go through Ps2Memory. After a call to sub_00256D50 on the array header, the
 * key's bit is tested and the set bits below it are counted through a byte table to find the
 * entry's slot. The tail is shifted down over that slot, the end pointer drops by 2, the bit is
 * cleared and sub_00218DB0 runs. The method returns 1 in r2 when an entry was removed and 0
 * otherwise.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00218AB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped and
        // no registers or memory are touched.
        if (RuntimeDispatcher.CheckEntry(2198192, ctx, ram)) return;
        // Opens a 160-byte frame; r16, r17 and r18 are saved as full 128-bit values at +144, +128
        // and +112, and r31 at +96, and all are restored in reverse at L5.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Only the low byte of the key argument is kept, so a key of 0x1A5 is treated as 0xA5.
        ctx->SetU64(5, ctx->GetU64(5) & 255UL);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
        // r17 holds the object base for the rest of the method, and r16 and r18 hold base+12, the
        // array header whose word at +4 is the end pointer.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
        ctx->SetS32(16, (int)ctx->GetS32(17) + 12);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2198236);
        // The key is kept in the frame because r5 does not survive the call below.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(5));
        // r31 is set first so that OnReturn in the callee resumes right after this call.
        sub_00256D50(ctx, ram);
        // A nonzero result skips the bitset lookup and builds a record with code 72, which makes
        // the method return 0.
        bool _cond = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, 72);
        if (_cond) goto label0;
        // The element count is (end − begin) / 2, using an arithmetic shift on the byte
        // difference.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        // Frame words +0..+12 form a four-word record {base, header, code, index} that is later
        // compared with a second record at +32.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(3));
        ctx->SetS32(12, (int)ctx->GetS32(29) + 32);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
        goto L3;
        label0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // Keys of 72 or more fall outside the bitset and take the sentinel value 73 instead of a
        // count.
        ctx->SetU64(2, (((ulong)(ctx->GetU64(3)) < (ulong)(72UL))) ? 1UL : 0);
        bool _cond0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(8, 73);
        if (_cond0) goto label1;
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 73);
        ctx->SetS32(12, (int)ctx->GetS32(29) + 32);
        goto label2;
        label1:
        ctx->SetS32(6, (int)ctx->GetU32(3) >>> 5);
        ctx->SetU64(5, ctx->GetU64(3) & 31UL);
        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        ctx->SetS32(3, (int)ctx->GetS32(29) + 32);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        ctx->SetU64(3, ctx->GetU64(3) & 31UL);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> (int)(ctx->GetU32(3) & 31));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        // A clear bit leaves r8 at the sentinel 73, which label3 moves into r5.
        bool _cond1 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        if (_cond1) goto label3;
        ctx->SetS32(2, 31);
        // r3 becomes all ones, and shifting it right by 31 − bit makes r14 a mask for bits 0..bit;
        // for bit 5 that is 0x3F.
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        ctx->SetS32(4, 4849664);
        ctx->SetS32(14, (int)ctx->GetU32(3) >>> (int)(ctx->GetU32(2) & 31));
        ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
        // r10 is the base of a byte table; each byte of a bitset word is added to it and the table
        // byte found there is read.
        ctx->SetS32(10, (int)ctx->GetS32(4) - 20976);
        ctx->SetS32(11, (int)ctx->GetS32(6) + 1);
        // r13 is the byte within the word that holds the key's bit (bit >> 3), so the last word is
        // only scanned up to that byte.
        ctx->SetS32(13, (int)ctx->GetU32(5) >>> 3);
        // r8 starts at zero and sums the table values; r3 is the current word index and r9 is that
        // index plus one.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(9, (int)ctx->GetS32(3) + 1);
        label4:
        if (ctx->GetU64(9) != ctx->GetU64(11)) goto label6;
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(5, (int)ctx->GetS32(29) + 80);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetS32(4, ctx->GetS32(13) + ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        ctx->SetS32(6, (int)ctx->GetS32(4) + 1);
        ctx->SetU64(2, (((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(6)))) ? 1UL : 0);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(14));
        bool _cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
        // The masked word is stored at frame +80 so its bytes can be read one at a time; the loop
        // covers bytes 0..r13 inclusive, in memory order.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU32(3));
        if (_cond2) goto label8;
        ctx->SetS32(7, (int)ctx->GetS32(15) - 20976);
        label7:
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5)))));
        ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
        ctx->SetU64(4, (((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(6)))) ? 1UL : 0);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
        bool _cond3 = (ctx->GetU64(4) != ctx->GetU64(0));
        ctx->SetS32(8, (int)ctx->GetS32(8) + ctx->GetS32(3));
        if (_cond3) goto label7;
        goto label8;
        label6:
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, (int)ctx->GetS32(17) + ctx->GetS32(3));
        // All four bytes of a whole word are looked up and their table values added to r8.
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3)))));
        ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 1))));
        ctx->SetZ32(7, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 2))));
        ctx->SetS32(4, (int)ctx->GetS32(4) + ctx->GetS32(10));
        ctx->SetS32(5, (int)ctx->GetS32(5) + ctx->GetS32(10));
        ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 3))));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4)))));
        ctx->SetS32(7, (int)ctx->GetS32(7) + ctx->GetS32(10));
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5)))));
        ctx->SetS32(6, (int)ctx->GetS32(6) + ctx->GetS32(10));
        ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7)))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6)))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(8, (int)ctx->GetS32(8) + ctx->GetS32(2));
        label8:
        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
        // The loop runs for word indices 0 through the key's word index, which is 0..2 for keys
        // below 72.
        ctx->SetU64(2, (((long)(ctx->GetS64(3)) < (long)(ctx->GetS64(11)))) ? 1UL : 0);
        bool _cond4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(9, (int)ctx->GetS32(3) + 1);
        if (_cond4) goto label4;
        label3:
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        label2:
        ctx->SetS32(2, (int)ctx->GetS32(5) + -1);
        ctx->SetU64(3, (ulong)(ctx->GetU64(5) ^ 73UL));
        if (((ulong)(ctx->GetU64(3)) != 0)) ctx->SetU64(5, ctx->GetU64(2));
        ctx->SetS32(4, 73);
        bool _cond5 = (ctx->GetU64(5) == ctx->GetU64(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // The sentinel sends control to label9, which stores code 72 so that no removal happens.
        if (_cond5) goto label9;
        // For an in-range index the record holds {base, header, key, index}, and the key (below 72
        // on this path) becomes the code.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(18));
        goto L4;
        label9:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->SetS32(3, 72);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(18));
        L3:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(2));
        L4:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        ctx->SetS32(4, 72);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(12) + 8), ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // Both records hold the same base in their first word, so the flag in r5 is set only when
        // the stored code differs from 72.
        bool _cond6 = (ctx->GetU64(3) != ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (_cond6) goto label12;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto label10;
        label12:
        ctx->SetS32(5, 1);
        label10:
        bool _cond7 = (ctx->GetU64(5) == ctx->GetU64(0));
        // The branch depends on the flag computed above; r5 is then reloaded with the element
        // index for the removal path.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12)));
        if (_cond7) goto label13;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
        // The index is doubled because elements are two bytes wide: r4 is the slot address and r5
        // the address just after it.
        ctx->SetS32(6, (int)ctx->GetU32(5) << 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->SetS32(4, (int)ctx->GetS32(6) + ctx->GetS32(2));
        ctx->SetS32(5, (int)ctx->GetS32(4) + 2);
        ctx->SetU64(2, (((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(3)))) ? 1UL : 0);
        bool _cond8 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(7, 1);
        // When the slot is the last element, nothing follows it and the move call is skipped.
        if (_cond8) goto label11;
        ctx->SetU64(31, 2198840);
        // sub_00463750 is called with the slot in r4, the next element in r5 and the remaining
        // byte count in r6.
        ctx->SetS32(6, (int)ctx->GetS32(3) - ctx->GetS32(5));
        sub_00463750(ctx, ram);
        // The end pointer is reloaded because r3 is not kept across the call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->SetS32(7, 1);
        label11:
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -2);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // Lowering the end pointer by 2 drops one element from the array.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)));
        ctx->SetU64(3, ctx->GetU64(2) & 31UL);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(3, ctx->GetU64(3) & 31UL);
        ctx->SetS32(2, (int)ctx->GetS32(17) + ctx->GetS32(2));
        // r7 starts at 1, so shifting it by the key's bit and inverting it gives a mask that
        // clears only that bit in the bitset word.
        ctx->SetS32(7, (int)ctx->GetU32(7) << (int)(ctx->GetU32(3) & 31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        ctx->SetU64(7, ~(ctx->GetU64(0) | ctx->GetU64(7)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(7));
        ctx->SetU64(31, 2198920);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(6));
        // sub_00218DB0 receives the object base in r4 and r5, and after it returns, r2 is set to 1
        // to report the removal.
        sub_00218DB0(ctx, ram);
        ctx->SetS32(2, 1);
        goto L5;
        label13:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L5:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // The saved registers are restored and the frame released before control passes to the
        // return address in r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
