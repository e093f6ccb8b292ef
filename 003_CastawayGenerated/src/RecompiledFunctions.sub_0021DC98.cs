/*
 * Walks every entry of a chained table with 256 buckets, whose bucket heads start at offset 84 of
 * the object in register 4. Each entry for which sub_002455B8 returns non-zero is collected into a
 * growable pointer array kept on the emulated stack. The collected range then goes to
 * sub_002430D8, and each collected entry is processed in order through sub_003C03B0, sub_0012A6B8,
 * sub_001D9E90, function-table calls, sub_00149FE8 and sub_00257400. All state lives in emulated
 * registers and the 272-byte stack frame. Register 29 is the stack pointer, 31 the return address,
 * 2 the result, and 0 reads as zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0021DC98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before any frame is
        // allocated, so there is nothing to unwind.
        if (RuntimeDispatcher.CheckEntry(0x0021DC98u, ctx, ram)) return;
        // Allocates the 272-byte frame; the matching +272 before returning must stay in step with
        // this size and with every sp-relative offset below.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        ctx->SetS32(2, ctx->GetS32(4) + 84);
        // Registers 16 to 23 and 30 are saved as 128-bit values at sp+128..256, and the return
        // address is saved at sp+112. They are reloaded from the same slots at the end because the
        // loops and calls below overwrite them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(29) + 80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
        ctx->SetS32(18, 2424832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        // Register 23 keeps the second argument for the whole function; it is passed again as the
        // second argument of sub_00149FE8 and sub_00257400 for every collected entry.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
        // sp+64..75 is a three-word cursor: bucket array base (object+84), bucket index, current
        // entry. The zero stores below also clear the collection array at sp+16 (begin), sp+20
        // (end) and sp+24 (capacity), plus the working cursor's index and entry at sp+4 and sp+8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
        // Bucket 0 is tested directly: if its head is non-zero, it becomes the current entry with
        // index 0 and the scan below is skipped.
        bool cond_l21e5c_0 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        if (!cond_l21e5c_0)
        {
            bool cond_l21e5c_1 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
            if (cond_l21e5c_1) goto l21e60;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
    // Scans buckets 1 to 255 for the first non-empty head. The index is written back on every
    // step, so when none is found the cursor ends as index 256 with entry 0; an empty table yields
    // {base, 256, 0}.
    l21e5c:
        ctx->SetS32(3, ctx->GetS32(2) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256 ? 1 : 0));
        bool cond_l21e8c_1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
        if (cond_l21e8c_1) goto l21e60;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto l21eb4;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        goto l21e5c;
    l21eb4:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
    l21e60:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 71u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 64u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 48u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 48u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        bool cond_l21f40_0 = true;
        ctx->SetS32(16, ctx->GetS32(4) + 84);
        // Jumps straight to building the end cursor and comparing, so an empty table never reaches
        // the loop body.
        if (cond_l21f40_0) goto l22048;
    l21f20:
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0021DD7Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
        sub_002455B8(ctx, ram);
        bool cond_l21f30_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        if (cond_l21f30_0) goto l21fb0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        // An unsigned end < capacity means room remains: the entry is stored at end and end moves
        // by 4 bytes. Otherwise sub_00242DD0 gets the array header at sp+16, the end pointer and
        // the address of the saved entry at sp+96.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool cond_l21f3c_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(29) + 96);
        if (cond_l21f3c_0) goto l21f98;
        ctx->SetS32(2, ctx->GetS32(5) + 4);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
        bool cond_l21f98_1 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
        if (cond_l21f98_1) goto l21fb0;
    l21f98:
        ctx->SetU64(31, 0x0021DDB0u);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_00242DD0(ctx, ram);
    l21fb0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        bool cond_l21fe4_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (cond_l21fe4_0) goto l22022;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
        bool cond_l21ff4_0 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
        if (cond_l21ff4_0) goto l21ff8;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
    l21ff8:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        bool cond_l22014_1 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 256);
        if (cond_l22014_1) goto l2202c;
    // Resumes the bucket scan at the cursor's stored index, storing the first non-empty head at
    // cursor+8. Reaching index 256 leaves the cursor equal to the end cursor.
    l22022:
        bool cond_l22014_0 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        if (cond_l22014_0) goto l2201c;
    l22024:
        ctx->SetS32(3, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
    l2201c:
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256 ? 1 : 0));
        bool cond_l22038_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        if (cond_l22038_0) goto l22048;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto l22094;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        goto l22024;
    l22094:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
    l22048:
        ctx->SetS32(2, 256);
    l2202c:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 87u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 80u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        // The loop repeats unless all three words of the working cursor match the end cursor,
        // compared as index, then entry, then base. For example, index 256 with entry 0 and the
        // same base ends it.
        bool cond_l220cc_0 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_l220cc_0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            bool cond_l220cc_1 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
            if (cond_l220cc_1) goto l22108;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        }
        ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
    l22108:
        bool cond_l221b4_0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        if (cond_l221b4_0) goto l21f20;
        // After collection, begin, end and an address built from register 18's constant plus 18736
        // go to sub_002430D8. Register 21 starts at 1 and register 19 at 0 as counters for the
        // next loop.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(6, ctx->GetS32(18) + 18736);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(21, 1);
        ctx->SetU64(31, 0x0021DE94u);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002430D8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // The element count is (end - begin) / 4, reloaded after the call; begin 0x1000 and end
        // 0x100C give 3. A count of zero or less jumps to cleanup with register 3 holding begin.
        ctx->SetS32(20, ctx->GetS32(2) >> 2);
        bool cond_l2216c_0 = ctx->GetS64(20) <= 0;
        ctx->SetS32(2, 4915200);
        if (cond_l2216c_0) goto l22448;
        ctx->SetS32(30, ctx->GetS32(29) + 100);
        ctx->SetS32(22, ctx->GetS32(2) + -14072);
    l22194:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(3, (int)ctx->GetU32(19) << 2);
        ctx->SetS32(4, 820);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(22));
        ctx->SetU64(31, 0x0021DED8u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        // sub_003C03B0 receives 820, and its result goes to sub_0012A6B8 with 0. That result is
        // kept at sp+36 and tested for zero before the table call made after the counter step.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0021DEE4u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0012A6B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        ctx->SetU64(31, 0x0021DEF4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(16));
        sub_001D9E90(ctx, ram);
        // sp+32..43 now holds three words: this sub_001D9E90 result, the sp+36 object and the
        // register 22 value. Its address is the first argument of sub_00149FE8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 0x0021DF00u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001DA4D8(ctx, ram);
        // A non-zero sub_001DA4D8 result is passed as the second argument through the function
        // table stored at offset 816 of the sp+36 object. The target is read at table+76, and the
        // signed 16-bit value at table+72 is added to the object pointer to form the first
        // argument.
        bool cond_l22258_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (cond_l22258_0) goto l22274;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
        uint targ_l22258_0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0021DF20u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targ_l22258_0, ctx, ram);
    l22274:
        ctx->SetS32(18, 4784128);
        // Shifting left and then arithmetically right by 16 keeps the counter's low 16 bits
        // sign-extended: 1 stays 1, 32768 becomes -32768 and 65536 becomes 0.
        ctx->SetS32(7, (int)ctx->GetU32(21) << 16);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9408u));
        ctx->SetS32(6, 1433600000);
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0021DF44u);
        ctx->SetU64(6, ctx->GetU64(6) | 25970ul);
        sub_00149FE8(ctx, ram);
        ctx->SetU64(31, 0x0021DF4Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001D9E90(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, -1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128u));
        // A word of -1 at offset 128 of the sp+36 object skips sub_00257400 and the slot store.
        // Otherwise that word plus one, sign-extended from 16 bits, goes in register 7.
        bool cond_l22360_0 = ctx->GetU64(7) == ctx->GetU64(3);
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        if (cond_l22360_0) goto l223dc;
        ctx->SetS32(6, 1952972800);
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9408u));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetS32(16, 4784128);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0021DF88u);
        ctx->SetU64(6, ctx->GetU64(6) | 28002ul);
        sub_00257400(ctx, ram);
        bool cond_l2238c_0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        if (cond_l2238c_0) goto l2240c;
        // Only when sub_00257400 returns zero is the second sub_001D9E90 result written to the
        // slot indexed by the word at offset 128. The slot lies in the array found at offset 328
        // of the object read from the constant base + 9400.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 128u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 328u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
    l223dc:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
    l2240c:
        ctx->SetS32(21, ctx->GetS32(21) + 1);
        // If the sp+36 object is non-null, calls the target at table+12 of its offset-816 table,
        // with the signed 16-bit adjustment at table+8 and 3 as the second argument.
        bool cond_l2247c_0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(22));
        if (cond_l2247c_0) goto l224c8;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
        ctx->SetS32(5, 3);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint targ_l2247c_0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0021DFD4u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targ_l2247c_0, ctx, ram);
    l224c8:
        ctx->SetS32(19, ctx->GetS32(19) + 1);
        // A signed compare against the count, so the loop runs count times, with register 21
        // always one ahead of register 19.
        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(20) ? 1 : 0));
        bool cond_l22444_0 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        if (cond_l22444_0) goto l22194;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
    l22448:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool cond_l22670_0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (cond_l22670_0)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        L22450:
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto l224a0;
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            goto L22450;
        }
    l224a0:
        bool cond_l22670_1 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is reloaded before the test and again after the call, so it holds the saved
        // value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        if (cond_l22670_1) goto l226a0;
        ctx->SetU64(31, 0x0021E028u);
        sub_003C0540(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
    l226a0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        // Releases the frame and resumes at the saved return address through the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
