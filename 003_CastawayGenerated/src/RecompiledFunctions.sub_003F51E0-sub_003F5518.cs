/*
 * Three routines work on an emulated CPU context and read and write guest memory through
 * Ps2Memory, with inputs in numbered registers and register 31 holding the return address passed
 * to RuntimeDispatcher.OnReturn. Each takes an object address in register 4. That object's word at
 * +76 is the base of an array of 208-byte records, and its word at +8 is a current record index,
 * where -1 means none. The first two routines find a record in one of two ways: from that index,
 * when a flag mask matches the record's +56 word, or from a single-bit selector added to the
 * object's +64 word. Only when that record's +196 word equals 1 do they then either set or clear
 * bit 29 of its +56 word, or store a float at +136. The third routine picks a record from the
 * current index or by scanning a byte list of indices, tests that record's float fields against a
 * threshold, and may copy a global word into the object's +56 field.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_003F51E0
    public static unsafe void sub_003F51E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken over entry at this address, the whole body
        // is skipped, including the OnReturn call at the end.
        if (RuntimeDispatcher.CheckEntry(0x003F51E0, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        // Register 2 becomes 0x200FF (131072 | 255), which is bits 0-7 plus bit 17. ANDed with
        // register 5, it splits the input: if any of those bits are set, register 5 is a flag mask
        // tested against the current record; if none are set, register 5 is a single-bit selector
        // handled by the ladder below.
        ctx->SetU64(2, ctx->GetU64(2) | 255UL);
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        int idx_0 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
        // Register 2 is -1 on both paths. On the mask path it is the "no record" marker that the
        // index loaded next is compared against; the selector path overwrites it at once.
        ctx->SetS32(2, -1);
        if (idx_0 == 0)
        {
            // The word at object+8 is the current record index. An index of -1 makes register 2
            // zero, so the mask test below sends control to L11 with a null record.
            int t1_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u);
            ctx->SetS32(7, t1_load);
            int idx = ctx->GetU64(7) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetS32(2, 208);
            if (idx == 0)
            {
                int t3_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u);
                ctx->SetS32(3, t3_load);
                // The record address is index * 208 plus the base at object+76. LO and HI get the
                // low and high 32-bit halves, sign-extended, as a hardware multiply leaves them;
                // only the low half is used. Example: index 3 with base 0x100000 gives 0x100270.
                long mul_res = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)mul_res;
                ctx->HI = (ulong)(int)(mul_res >> 32);
                ctx->SetS32(2, (int)mul_res);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                int slotcheck = 1;
                // The record's word at +56 holds its flags. The constant slotcheck makes the jump
                // to L0 unconditional, so the zeroing just after it runs only for index -1.
                int l0_0 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u);
                ctx->SetS32(2, l0_0);
                if (slotcheck != 0) goto L0;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L0:;
            // The flags are ANDed with the mask. If none of the requested bits are set in the
            // record, control goes to L11, the result is a null record, and the bit 29 update is
            // skipped.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            int idx_1 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(2, 208);
            if (idx_1 != 0) goto L11;
            int t3_load_1 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u);
            ctx->SetS32(3, t3_load_1);
            // With the flags matching, the same index*208+base address is recomputed into register
            // 4, which replaces the object pointer for the rest of the routine.
            long mul_res1 = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mul_res1;
            ctx->HI = (ulong)(int)(mul_res1 >> 32);
            ctx->SetS32(2, (int)mul_res1);
            int control = 1;
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            if (control != 0) goto L12;
        }
        // The selector ladder is a binary search over the powers of two from 256 to 65536, using
        // equality and signed less-than tests. Each match jumps to a label that reads the object's
        // +64 word and adds the bit's position above bit 8: 256 adds 0, 512 adds 1, and so on up
        // to 65536, which adds 8.
        ctx->SetS32(2, 4096);
        int idx_2 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
        // Register 2 becomes 1 when the selector is at most 4096 (signed), which picks the lower
        // half of the ladder. An exact 4096 skips the whole block and lands on the +4 case.
        ctx->SetU64(2, ctx->GetS64(5) < 4097L ? 1UL : 0UL);
        if (idx_2 == 0)
        {
            int idx_3 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(2, 512);
            if (idx_3 == 0)
            {
                int idx_4 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetU64(2, ctx->GetS64(5) < 513L ? 1UL : 0UL);
                if (idx_4 != 0) goto L2;
                int idx_5 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(2, 256);
                if (idx_5 == 0)
                {
                    int idx_6 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                    // Register 5 is set to -1 only after the comparison has captured its value. A
                    // selector matching none of the nine powers therefore leaves -1 here, and with
                    // register 2 also -1, L10 yields no record.
                    ctx->SetS32(5, -1);
                    if (idx_6 != 0) goto L1;
                    int control1 = 1;
                    ctx->SetS32(2, -1);
                    if (control1 != 0) goto L10;
                }
                // Selectors from 513 to 4095 match only exact 1024 (+2) or 2048 (+3).
                ctx->SetS32(2, 1024);
                int idx_7 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetS32(2, 2048);
                if (idx_7 != 0) goto L3;
                int idx_8 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetS32(5, -1);
                if (idx_8 != 0) goto L4;
                int control2 = 1;
                ctx->SetS32(2, -1);
                if (control2 != 0) goto L10;
            }
            // Selectors above 4096: 16384 matches directly. Below it only 8192 matches; above it
            // only 32768 or 65536 do.
            ctx->SetS32(2, 16384);
            int idx_9 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetU64(2, ctx->GetS64(5) < 16385L ? 1UL : 0UL);
            if (idx_9 != 0) goto L6;
            int idx_10 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(2, 8192);
            if (idx_10 == 0)
            {
                int idx_11 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetS32(5, -1);
                if (idx_11 != 0) goto L5;
                int control3 = 1;
                ctx->SetS32(2, -1);
                if (control3 != 0) goto L10;
            }
            ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
            int idx_12 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetS32(2, 65536);
            if (idx_12 != 0) goto L7;
            int idx_13 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetS32(5, -1);
            if (idx_13 != 0) goto L8;
            int control4 = 1;
            ctx->SetS32(2, -1);
            if (control4 != 0) goto L10;
        L1:;
            int control5 = 1;
            // L1 is the selector-256 case and takes the +64 word unchanged as the record index.
            int l0_1 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(5, l0_1);
            if (control5 != 0) goto L9;
        L2:;
            int l0_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(2, l0_2);
            int control6 = 1;
            ctx->SetS32(5, ctx->GetS32(2) + 1);
            if (control6 != 0) goto L9;
        L3:;
            int l0_3 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(2, l0_3);
            int control7 = 1;
            ctx->SetS32(5, ctx->GetS32(2) + 2);
            if (control7 != 0) goto L9;
        L4:;
            int l0_4 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(2, l0_4);
            int control8 = 1;
            ctx->SetS32(5, ctx->GetS32(2) + 3);
            if (control8 != 0) goto L9;
        }
        // This is reached directly only for selector 4096, giving index = +64 word + 4; a +64 word
        // of 10 yields 14.
        int l0_5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_5);
        int control9 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 4);
        if (control9 != 0) goto L9;
    L5:;
        int l0_6 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_6);
        int control10 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 5);
        if (control10 != 0) goto L9;
    L6:;
        int l0_7 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_7);
        int control11 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 6);
        if (control11 != 0) goto L9;
    L7:;
        int l0_8 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_8);
        int control12 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 7);
        if (control12 != 0) goto L9;
    L8:;
        int l0_9 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_9);
        ctx->SetS32(5, ctx->GetS32(2) + 8);
    L9:;
        // L9 puts the -1 marker back in register 2, because the matched cases overwrote it with
        // the loaded word.
        ctx->SetS32(2, -1);
    L10:;
        // A computed index of -1 means no record; this includes a +64 word of -1 with selector
        // 256. Otherwise register 4 = base + index*208. Example: selector 2048 with a +64 word of
        // 10 gives index 13, a byte offset of 2704.
        int idx_14 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
        ctx->SetS32(2, 208);
        if (idx_14 == 0)
        {
            int t3_load_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u);
            ctx->SetS32(3, t3_load_2);
            long mul_res2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mul_res2;
            ctx->HI = (ulong)(int)(mul_res2 >> 32);
            ctx->SetS32(2, (int)mul_res2);
            int control13 = 1;
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            if (control13 != 0) goto L12;
        }
    L11:;
        // For a null record, register 4 is cleared and L12 then skips all updates.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    L12:;
        int idx_15 = ctx->GetU64(4) == ctx->GetU64(0) ? 1 : 0;
        ctx->SetS32(2, 1);
        if (idx_15 == 0)
        {
            // Only a record whose +196 word is exactly 1 is updated; any other value leaves the
            // record untouched.
            int t3_load_3 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u);
            ctx->SetS32(3, t3_load_3);
            int idx_16 = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 0;
            if (idx_16 != 0)
            {
                // Register 6 picks the action: zero clears bit 29 of the record's +56 word, and
                // nonzero sets it.
                int idx_17 = ctx->GetU64(6) == ctx->GetU64(0) ? 1 : 0;
                int control14;
                if (idx_17 != 0)
                {
                    int l0_10 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u);
                    ctx->SetS32(3, l0_10);
                    control14 = 1;
                }
                else
                {
                    int l0_11 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u);
                    ctx->SetS32(2, l0_11);
                    // 536870912 is 0x20000000, which is bit 29. The OR sets that bit and the word
                    // is written back.
                    ctx->SetS32(3, 536870912);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, (uint)ctx->GetU64(2));
                    control14 = 0;
                }
                if (control14 != 0)
                {
                    // -536936448 OR 0xFFFF is 0xDFFFFFFF, so the AND clears only bit 29 of the
                    // flags loaded into register 3.
                    ctx->SetS32(2, -536936448);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, (uint)ctx->GetU64(3));
                }
            }
        }
        // Control returns through the dispatcher to the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003F5390
    public static unsafe void sub_003F5390(CpuContext* ctx, byte* ram)
    {
        // This routine follows the one above step for step, with two differences. The index from
        // object+8 is kept in register 6, so the incoming register 6 is never read. The final
        // update stores a float instead of changing bit 29.
        if (RuntimeDispatcher.CheckEntry(0x003F5390, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 255UL);
        // This is the same split on 0x200FF: either a mask tested against the current record, or a
        // single-bit selector.
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        int idx_0 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
        ctx->SetS32(2, -1);
        if (idx_0 == 0)
        {
            int t2_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u);
            ctx->SetS32(6, t2_load);
            int idx = ctx->GetU64(6) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetS32(2, 208);
            if (idx == 0)
            {
                int t3_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u);
                ctx->SetS32(3, t3_load);
                // The record address is index * 208 plus the base at object+76; the record's flags
                // at +56 are then tested against the mask.
                long mul_res = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)mul_res;
                ctx->HI = (ulong)(int)(mul_res >> 32);
                ctx->SetS32(2, (int)mul_res);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                int slotcheck = 1;
                int l0_0 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u);
                ctx->SetS32(2, l0_0);
                if (slotcheck != 0) goto L0;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L0:;
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            int idx_1 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(2, 208);
            if (idx_1 != 0) goto L11;
            int t3_load_1 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u);
            ctx->SetS32(3, t3_load_1);
            long mul_res1 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mul_res1;
            ctx->HI = (ulong)(int)(mul_res1 >> 32);
            ctx->SetS32(2, (int)mul_res1);
            int control = 1;
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            if (control != 0) goto L12;
        }
        // The selector ladder is identical to the one above: 256 through 65536 map to the object's
        // +64 word plus 0 through 8, and an unmatched selector maps to -1.
        ctx->SetS32(2, 4096);
        int idx_2 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
        ctx->SetU64(2, ctx->GetS64(5) < 4097L ? 1UL : 0UL);
        if (idx_2 == 0)
        {
            int idx_3 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(2, 512);
            if (idx_3 == 0)
            {
                int idx_4 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetU64(2, ctx->GetS64(5) < 513L ? 1UL : 0UL);
                if (idx_4 != 0) goto L2;
                int idx_5 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(2, 256);
                if (idx_5 == 0)
                {
                    int idx_6 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                    ctx->SetS32(5, -1);
                    if (idx_6 != 0) goto L1;
                    int control1 = 1;
                    ctx->SetS32(2, -1);
                    if (control1 != 0) goto L10;
                }
                ctx->SetS32(2, 1024);
                int idx_7 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetS32(2, 2048);
                if (idx_7 != 0) goto L3;
                int idx_8 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetS32(5, -1);
                if (idx_8 != 0) goto L4;
                int control2 = 1;
                ctx->SetS32(2, -1);
                if (control2 != 0) goto L10;
            }
            ctx->SetS32(2, 16384);
            int idx_9 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetU64(2, ctx->GetS64(5) < 16385L ? 1UL : 0UL);
            if (idx_9 != 0) goto L6;
            int idx_10 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(2, 8192);
            if (idx_10 == 0)
            {
                int idx_11 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
                ctx->SetS32(5, -1);
                if (idx_11 != 0) goto L5;
                int control3 = 1;
                ctx->SetS32(2, -1);
                if (control3 != 0) goto L10;
            }
            ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
            int idx_12 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetS32(2, 65536);
            if (idx_12 != 0) goto L7;
            int idx_13 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetS32(5, -1);
            if (idx_13 != 0) goto L8;
            int control4 = 1;
            ctx->SetS32(2, -1);
            if (control4 != 0) goto L10;
        L1:;
            int control5 = 1;
            int l0_1 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(5, l0_1);
            if (control5 != 0) goto L9;
        L2:;
            int l0_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(2, l0_2);
            int control6 = 1;
            ctx->SetS32(5, ctx->GetS32(2) + 1);
            if (control6 != 0) goto L9;
        L3:;
            int l0_3 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(2, l0_3);
            int control7 = 1;
            ctx->SetS32(5, ctx->GetS32(2) + 2);
            if (control7 != 0) goto L9;
        L4:;
            int l0_4 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
            ctx->SetS32(2, l0_4);
            int control8 = 1;
            ctx->SetS32(5, ctx->GetS32(2) + 3);
            if (control8 != 0) goto L9;
        }
        int l0_5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_5);
        int control9 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 4);
        if (control9 != 0) goto L9;
    L5:;
        int l0_6 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_6);
        int control10 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 5);
        if (control10 != 0) goto L9;
    L6:;
        int l0_7 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_7);
        int control11 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 6);
        if (control11 != 0) goto L9;
    L7:;
        int l0_8 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_8);
        int control12 = 1;
        ctx->SetS32(5, ctx->GetS32(2) + 7);
        if (control12 != 0) goto L9;
    L8:;
        int l0_9 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u);
        ctx->SetS32(2, l0_9);
        ctx->SetS32(5, ctx->GetS32(2) + 8);
    L9:;
        ctx->SetS32(2, -1);
    L10:;
        // An index of -1 gives a null record; otherwise register 4 becomes base + index*208.
        int idx_14 = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
        ctx->SetS32(2, 208);
        if (idx_14 == 0)
        {
            int t3_load_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u);
            ctx->SetS32(3, t3_load_2);
            long mul_res2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mul_res2;
            ctx->HI = (ulong)(int)(mul_res2 >> 32);
            ctx->SetS32(2, (int)mul_res2);
            int control13 = 1;
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
            if (control13 != 0) goto L12;
        }
    L11:;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    L12:;
        int idx_15 = ctx->GetU64(4) == ctx->GetU64(0) ? 1 : 0;
        ctx->SetS32(2, 1);
        if (idx_15 == 0)
        {
            // When the record's +196 word is 1, the raw bits of FPU register 12 are stored at
            // record+136 with no conversion.
            int t3_load_3 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u);
            ctx->SetS32(3, t3_load_3);
            int idx_16 = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 0;
            if (idx_16 != 0)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, ctx->GetFpuBits(12));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003F5518
    public static unsafe void sub_003F5518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F5518, ctx, ram)) return;
        // Register 7 keeps the object pointer, because register 4 is reused for the chosen index.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // A 16-byte stack frame is reserved. Register 10 points at its first word, a local slot
        // that receives the chosen index.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The first candidate is the current index at object+8; an index of -1 skips straight to
        // the list scan.
        int t1_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u);
        ctx->SetS32(5, t1_load);
        ctx->SetS32(2, -1);
        int idx = ctx->GetU64(5) == ctx->GetU64(2) ? 1 : 0;
        ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
        if (idx == 0)
        {
            ctx->SetS32(2, 208);
            int t3_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u);
            ctx->SetS32(4, t3_load);
            long mul_res = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mul_res;
            ctx->HI = (ulong)(int)(mul_res >> 32);
            ctx->SetS32(2, (int)mul_res);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // The current record is kept only if its word at +140 is nonzero. In that case
            // register 4 holds its index and control jumps to L0.
            int t0_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u);
            ctx->SetS32(3, t0_load);
            int idx_1 = ctx->GetU64(3) != ctx->GetU64(0) ? 1 : 0;
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            if (idx_1 != 0) goto L0;
        }
        // Fallback scan: the word at object+116 is a count, and the word at object+120 points to a
        // list of signed byte indices. A count of 0 skips the loop and yields -1.
        int a6_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 116u);
        ctx->SetS32(2, a6_load);
        int idx_2 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (idx_2 == 0)
        {
            int t3_load_1 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u);
            ctx->SetS32(11, t3_load_1);
            ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
            int a5_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 120u);
            ctx->SetS32(5, a5_load);
            ctx->SetS32(9, 208);
            int again;
            do
            {
                // Each byte is sign-extended, so list entries range from -128 to 127; the entry's
                // record is at base + byte*208.
                int a4_load = (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5));
                ctx->SetS32(4, a4_load);
                long mul_res_1 = (long)ctx->GetS32(4) * (long)ctx->GetS32(9);
                ctx->LO = (ulong)(int)mul_res_1;
                ctx->HI = (ulong)(int)(mul_res_1 >> 32);
                ctx->SetS32(2, (int)mul_res_1);
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(11));
                int a3_load = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u);
                ctx->SetS32(2, a3_load);
                // A record with zero at +196 is passed over. A record with a nonzero +196 word and
                // a nonzero +140 word ends the scan, with register 4 holding that byte's index.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                }
                else
                {
                    int t0_load_1 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u);
                    ctx->SetS32(2, t0_load_1);
                    int idx_3 = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(2, -1);
                    if (idx_3 != 0) goto L1;
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                }
                // The number of entries visited is compared, unsigned, with the list count. Every
                // entry that does not end the scan advances both that number and the byte pointer.
                // Example: list [3, 5] with count 2, where record 3 has +196 zero and record 5 has
                // +196 and +140 nonzero, returns index 5.
                ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(8) ? 1UL : 0UL);
                again = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (again != 0);
        }
        // Running through the whole list without a match yields -1.
        ctx->SetS32(4, -1);
    L0:;
        ctx->SetS32(2, -1);
    L1:;
        // The chosen index is stored in the stack slot. For -1, the slot is overwritten with 0 and
        // register 3 takes the array base itself, which is the same address record 0 would have.
        int idx_4 = ctx->GetU64(4) != ctx->GetU64(2) ? 1 : 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), (uint)ctx->GetU64(4));
        if (idx_4 == 0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), 0u);
            int control = 1;
            int t3_load_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u);
            ctx->SetS32(3, t3_load_2);
            if (control != 0) goto L2;
        }
        ctx->SetS32(2, 208);
        int t3_load_3 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u);
        ctx->SetS32(3, t3_load_3);
        // Otherwise register 3 = base + index*208.
        long mul_res_2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)mul_res_2;
        ctx->HI = (ulong)(int)(mul_res_2 >> 32);
        ctx->SetS32(2, (int)mul_res_2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    L2:;
        // A zero record address skips the float tests and goes straight to the global copy.
        // Register 2 = 4849664 (0x4A0000) anchors two global words: the 32-bit sums with
        // 4294966724 and 4294966712 wrap around and act as -572 and -584.
        int idx_5 = ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0;
        ctx->SetS32(2, 4849664);
        if (idx_5 == 0)
        {
            uint t9_load = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96u);
            ctx->SetFpuBits(1, t9_load);
            // 1065353216 is 0x3F800000, the IEEE single-precision value 1.0. If the record's float
            // at +96 is below 1.0, control jumps to L3 and nothing is written.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            int idx_6 = ctx->Cop1Condition ? 1 : 0;
            ctx->SetS32(2, 4849664);
            if (idx_6 != 0) goto L3;
            uint t9_load_1 = Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 92u);
            ctx->SetFpuBits(1, t9_load_1);
            uint v0_load = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u);
            ctx->SetFpuBits(0, v0_load);
            uint t2_load_1 = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u);
            ctx->SetFpuBits(3, t2_load_1);
            // The product built here is the global float at 0x4A0000-572 times the object's float
            // at +92, times the record's float at +92, times the record's float at +0.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            uint t2_load_2 = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3));
            ctx->SetFpuBits(2, t2_load_2);
            uint t1_load_1 = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u);
            ctx->SetFpuBits(1, t1_load_1);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            // If the record's float at +80 is greater than the product, the copy below runs. If it
            // is at most the product, the copy runs only when the record's +192 word is nonzero; a
            // zero there jumps to L3.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            int idx_7 = !ctx->Cop1Condition ? 1 : 0;
            ctx->SetS32(2, 4849664);
            if (idx_7 == 0)
            {
                int t2_load_3 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192u);
                ctx->SetS32(2, t2_load_3);
                int idx_8 = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(2, 4849664);
                if (idx_8 != 0) goto L3;
            }
        }
        // The global word at 0x4A0000-584 is copied into the object's +56 field.
        int v0_load_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u);
        ctx->SetS32(3, v0_load_2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 56u, ctx->GetU32(3));
    L3:;
        // The 16-byte frame is released on every path before returning through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
