/*
 * Runs one guest routine over the emulated register file in ctx and the memory image in ram, with
 * arguments in registers 4–8 and results in register 2. Register 31 is set to a resume address
 * before each call. The routine finds an object for its first argument and turns the object's
 * words at +196 and +200 into a pair of 16-unit cells, optionally moved by one of eight ±1 steps.
 * The cells must lie strictly inside bounds read from a global record. It then runs item, list and
 * chain checks, two of them limited to counts below 31, and each check can end it with 0. Failed
 * lookups record code 21 or 68 through an indirect call and return -1. Passing paths return 0 or 1
 * from calls through pointer tables, or the result of sub_0022A090.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x0022A260
    public static unsafe void sub_0022A260(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets this routine's own address (2269792 is 0x22A260). When it returns true,
        // the body is skipped and no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(2269792, ctx, ram)) return;
        // Register 29 acts as the stack pointer. The 288-byte frame holds saved registers at
        // +128..+287 and scratch data below +128, and the same 288 is added back just before
        // OnReturn.
        ctx->SetS32(29, (ctx->GetS32(29) + -288));
        // Registers 16–23 and 30 are saved as 128-bit values and register 31 as 64 bits, because
        // the body reuses all of them. The loads at the shared exit must use these same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));
        // Register 20 copies the first argument. Its words at +80, +180 and +236 and its halfword
        // at +72 are used on later paths, until the chain and final branches reuse register 20.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // Arguments for sub_00255750: register 5 becomes the signed halfword at +4 of the second
        // argument, and register 4 the word at +180 of the first. The result is kept in register
        // 17.
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180));
        ctx->SetU64(31, (2269856ul));
        // The third argument is parked at frame +116 and reloaded from there later. Its first byte
        // (compared with 1) gates the step and the sub_001C5470 block. Bit 0 of its second byte
        // steers the candidate path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(6));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // A zero object takes the failure path. 1 is stored to the global word at 5308416 − 22272
        // (the unsigned offset wraps to a negative one), and code 21 is loaded into registers 3
        // and 5.
        bool cond_1 = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(4, (5308416));
        if (!cond_1)
        {
            ctx->SetS32(2, (1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, (21));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
            // Always true, so this is an unconditional jump to the shared failure exit.
            bool cond_2 = (1) != 0;
            ctx->SetS32(5, (21));
            if (cond_2) goto block_0x0022AB1C;
        }
        // Register 2 ends as 1 only when both words at +196 and +200, shifted right arithmetically
        // by 4, are positive. For example, 40 and 20 give 2 and 1, so 1. 40 and 15 give 2 and 0,
        // so 0, and the routine returns 0 via block_0x0022AB74.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
        ctx->SetS32(2, (ctx->GetS32(2) >> (4)));
        bool cond_4 = ctx->GetS64(2) <= 0;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!cond_4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
            ctx->SetS32(2, (ctx->GetS32(2) >> (4)));
            bool cond_6 = ctx->GetS64(2) > 0;
            // 1 is set first and replaced by 0 when the second shifted word is not positive.
            ctx->SetS32(2, (1));
            if (!cond_6)
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        bool cond_8 = ctx->GetU64(2) == ctx->GetU64(0);
        // The constant built from an upper half 617152512 and a lower half 24473 is stored at
        // frame +112. The list search compares each sub_001D9E90 result with it, and the count
        // loop further down rebuilds it in register 6.
        ctx->SetS32(3, (617152512));
        if (cond_8) goto block_0x0022AB74;
        // Search setup. Register 4 is the word at +128 of the record found at +236 of the first
        // argument. Register 19 is that record's list head at +696, register 18 the previous node
        // (0 at the start), and register 21 the record plus 84.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 236));
        ctx->SetU64(3, (ctx->GetU64(3) | 24473));
        ctx->SetS32(22, (ctx->GetS32(29) + 112));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128));
        ctx->SetS32(23, (153));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(3));
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(21, (ctx->GetS32(4) + 84));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 696));
        // Always true, so the loop is entered at its test with register 19 already holding the
        // head.
        bool cond_10 = (1) != 0;
        ctx->SetS32(30, (5308416));
        if (cond_10) goto block_0x0022A5F4;
        // Steps to the next node through its link word at +212.
        block_0x0022A588:
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 212));
        block_0x0022A5F4:
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0));
            ctx->SetU64(31, (2270008ul));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_001D9E90(ctx, ram);
            // No match: this node becomes the previous one in register 18.
            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
            {
                ctx->SetU64(18, (ctx->GetU64(19) + ctx->GetU64(0)));
                goto block_0x0022A588;
            }
            // A match that is not already first moves to the front of the list. The previous node
            // takes over its +212 link, its own link takes the old head, and the head slot is
            // updated. That slot is register 21 + 153*4 = record + 84 + 612 = record + 696. A
            // match at the head leaves the list unchanged.
            bool cond_12 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(3, ((int)ctx->GetU32(23) << (2)));
            if (!cond_12)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 212));
                ctx->SetS32(3, (ctx->GetS32(21) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 212, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(19));
            }
        }
        // The unaligned double-word pair copies the 8 bytes at +196..+203 of the object, that is
        // its words at +196 and +200, to frame +0..+7.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 203);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 196);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
        ctx->SetS32(3, (1));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0));
        bool cond_14 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // Register 22 gets the object's word at +224; its low byte is later stored beside the
        // cells.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224));
        // With a first byte of 1 in the third argument, the position is moved by one step before
        // it becomes cells. Otherwise the frame copy stays as loaded.
        if (!cond_14)
        {
            ctx->SetS32(5, (1));
            // A second copy at frame +16..+23 receives the step. Frame +32 and +36 are two step
            // counters starting at 0, and register 5 points at the +36 counter.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 203);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 196);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
            ctx->SetU64(31, (2270112ul));
            ctx->SetS32(4, (ctx->GetS32(17) + 132));
            // sub_00215868 is called with the object plus 132 and 1. The low 3 bits of the signed
            // halfword at the returned pointer select an entry in the table at 4980736 − 22784.
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
            ctx->SetS32(5, (ctx->GetS32(29) + 36));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
            ctx->SetU64(3, (ctx->GetU64(3) & 7));
            // After the mask with 7 the index is 0..7, so this test always passes and the read
            // stays within eight 4-byte entries.
            ctx->SetU64(2, ((bool)(ctx->GetU64(3) < 8) ? 1ul : 0ul));
            bool cond_16 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            if (!cond_16)
            {
                ctx->SetS32(2, (4980736));
                ctx->SetS32(3, ((int)ctx->GetU32(3) << (2)));
                ctx->SetS32(2, (ctx->GetS32(2) + -22784));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                // The entry is a code address. The eight known addresses map to the blocks below;
                // any other value goes to RuntimeDispatcher.JumpIndirect, and this routine returns
                // right after it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                uint _t = (uint)(ctx->GetU32(4));
                if (_t <= 2270208)
                {
                    switch (_t)
                    {
                        case 2270168: goto block_0x0022A7D4;
                        case 2270180: goto block_0x0022A7DC;
                        case 2270196: goto block_0x0022A7CC;
                        case 2270208: goto block_0x0022A7C4;
                    }
                }
                else if (_t <= 2270232)
                {
                    switch (_t)
                    {
                        case 2270220: goto block_0x0022A7E4;
                        case 2270232: goto block_0x0022A7D8;
                    }
                }
                else
                {
                    switch (_t)
                    {
                        case 2270248: goto block_0x0022A7F0;
                        case 2270260: goto block_0x0022A7EC;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_t, ctx, ram);
                return;
                // Each target changes the +32 counter and the +36 counter (through register 5) by
                // -1, 0 or +1, using fallthrough between pairs. A7D4 gives (+1,-1), A7DC (0,-1),
                // A7CC (+1,+1), A7C4 (+1,0), A7E4 (-1,+1), A7D8 (0,+1), A7F0 (-1,-1) and A7EC
                // (-1,0): the eight steps other than (0,0).
                block_0x0022A7D4:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                block_0x0022A7DC:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                bool cond_18 = (1) != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(2));
                if (cond_18) goto block_0x0022A85C;
                block_0x0022A7CC:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(2));
                block_0x0022A7C4:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                bool cond_20 = (1) != 0;
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                if (cond_20) goto block_0x0022A800;
                block_0x0022A7E4:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                block_0x0022A7D8:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                bool cond_22 = (1) != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(2));
                if (cond_22) goto block_0x0022A85C;
                block_0x0022A7F0:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(2));
                block_0x0022A7EC:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                // Shared store for the blocks that finish with the new +32 counter in register 2.
                block_0x0022A800:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            }
            // Each counter is scaled by 16 and added to the copied words, and the result is copied
            // back over frame +0..+7. For example, 160 and 96 with step (+1,-1) become 176 and 80.
            block_0x0022A85C:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(2, ((int)ctx->GetU32(2) << (4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetS32(5, ((int)ctx->GetU32(5) << (4)));
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0);
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224));
        }
        // Cells are the frame words shifted right arithmetically by 4, so 176 gives 11. Frame +16,
        // +17 and +18 become the first cell, the second cell and the low byte of register 22. This
        // 3-byte record is later passed to sub_001C5470 and sub_00254C50.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (ctx->GetS32(2) >> (4)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18, (byte)(ctx->GetU32(22)));
        ctx->SetS32(4, (ctx->GetS32(4) >> (4)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16, (byte)(ctx->GetU32(2)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17, (byte)(ctx->GetU32(4)));
        // The first cell is sign-extended from its low byte, so it wraps into -128..127 before the
        // range test.
        ctx->SetS32(3, ((int)ctx->GetU32(2) << (24)));
        ctx->SetS32(3, (ctx->GetS32(3) >> (24)));
        bool cond_24 = ctx->GetS64(3) <= 0;
        // Register 5 points at a global record read from 5308416 − 22880; its words at +16 and +20
        // bound the two cells.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944416u));
        // Register 2 ends as 0 only when 0 < first cell < word(+16) − 1 and 0 < second cell <
        // word(+20) − 1, with both cells sign-extended. For example, a bound of 20 accepts 1..18.
        // Any other case leaves 1, and the routine returns 0.
        if (!cond_24)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetU64(2, ((bool)(ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul));
            bool cond_26 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)ctx->GetU32(4) << (24)));
            if (!cond_26)
            {
                ctx->SetS32(4, (ctx->GetS32(2) >> (24)));
                bool cond_28 = ctx->GetS64(4) <= 0;
                ctx->SetS32(2, (1));
                if (cond_28) goto bounds_checked;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                ctx->SetU64(2, ((bool)(ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul));
                bool cond_30 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_30) goto bounds_checked;
            }
        }
        ctx->SetS32(2, (1));
        bounds_checked:
        bool cond_32 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is cleared on both sides of the branch, so an out-of-range pair returns 0.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_32) goto block_0x0022AA70;
        // With a first byte of 1 in the third argument, sub_001C5470 sets up a record at frame
        // +48. The record is then queried and released before the iteration below.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
        ctx->SetS32(2, (1));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0));
        bool cond_34 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(4, (ctx->GetS32(29) + 48));
        if (!cond_34)
        {
            // sub_001C5470 gets frame +48, the global record and the cell record at frame +16.
            // Register 18 keeps frame +48 for the later calls.
            ctx->SetS32(16, (ctx->GetS32(29) + 48));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944416u));
            ctx->SetS32(6, (ctx->GetS32(29) + 16));
            ctx->SetU64(31, (2270488ul));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001C5470(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(4, (ctx->GetS32(17) + 132));
            ctx->SetU64(31, (2270504ul));
            ctx->SetS32(5, (1));
            sub_00215868(ctx, ram);
            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
            // Register 5 becomes the signed halfword from sub_00215868 divided by 2, rounding
            // toward zero, because the sign bit is added before the shift. So -5 gives (-5+1)>>1 =
            // -2 and 5 gives 2. The value is passed with 8 to sub_001E30E0, whose result goes to
            // register 17.
            ctx->SetS32(4, (8));
            ctx->SetS32(5, ((int)ctx->GetU32(5) << (16)));
            ctx->SetS32(2, ((int)ctx->GetU32(5) >>> (31)));
            ctx->SetS32(5, (ctx->GetS32(5) >> (16)));
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
            ctx->SetU64(31, (2270536ul));
            ctx->SetS32(5, (ctx->GetS32(5) >> (1)));
            sub_001E30E0(ctx, ram);
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (2270552ul));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // A zero from sub_001E2B78 skips the code test and goes straight to the sub_001E2C70
            // check.
            sub_001E2B78(ctx, ram);
            bool cond_36 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (cond_36) goto block_0x0022AB30;
            ctx->SetU64(31, (2270568ul));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001E2E40(ctx, ram);
            // Register 4 becomes 1 only when the sub_001E2E40 result is 3, 5, 6, 15 or 23;
            // register 2 takes the next constant before each compare. Any other result releases
            // the record and returns 0.
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (3));
            bool cond_38 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond_38)
            {
                ctx->SetS32(2, (5));
                bool cond_40 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (6));
                if (!cond_40)
                {
                    bool cond_42 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, (15));
                    if (!cond_42)
                    {
                        bool cond_44 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, (23));
                        if (!cond_44)
                        {
                            bool cond_46 = ctx->GetU64(3) == ctx->GetU64(2);
                            if (!cond_46) goto block_0x0022AB2C;
                        }
                    }
                }
            }
            ctx->SetS32(4, (1));
            block_0x0022AB2C:
            bool cond_48 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (cond_48) goto block_0x0022AB30;
            // Release and fail: sub_001E2B20 gets the record at frame +48 and 2, and the routine
            // returns 0.
            block_0x0022AB00:
            ctx->SetU64(31, (2270640ul));
            ctx->SetS32(5, (2));
            sub_001E2B20(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool cond_50 = (1) != 0;
            if (cond_50) goto block_0x0022AA70;
            // A nonzero sub_001E2C70 result also fails through block_0x0022AB00. A zero result
            // releases the record the same way and continues, so every path out of this block
            // calls sub_001E2B20 with 2.
            block_0x0022AB30:
            ctx->SetU64(31, (2270656ul));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_001E2C70(ctx, ram);
            bool cond_52 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (cond_52) goto block_0x0022AB00;
            ctx->SetU64(31, (2270672ul));
            ctx->SetS32(5, (2));
            sub_001E2B20(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 48));
        }
        // sub_00254C50 gets frame +48 (set in register 4 on both paths), the cell record at frame
        // +16 and 0. Register 17 is cleared to collect the candidate item chosen below.
        ctx->SetS32(5, (ctx->GetS32(29) + 16));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (2270692ul));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00254C50(ctx, ram);
        // The word at frame +52 is the current item. The loop runs until sub_00220208, given frame
        // +48, leaves that word at 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        bool cond_54 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (5308416));
        if (!cond_54)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            for (;;)
            {
                // Each item's halfword from sub_00215868 (item + 132, 40) is tested at bit 5. A
                // second halfword, for 8, is tested at bit 11, and the item's word at +236 is
                // compared with the list node in register 19. A set bit 11 or an equal word
                // returns 0 at once.
                ctx->SetS32(5, (40));
                ctx->SetU64(31, (2270724ul));
                ctx->SetS32(4, (ctx->GetS32(4) + 132));
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(5, (8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                ctx->SetS32(3, ((int)ctx->GetU32(3) >> (5)));
                ctx->SetU64(3, (ctx->GetU64(3) & 1));
                ctx->SetS32(4, (ctx->GetS32(2) + 132));
                ctx->SetU64(31, (2270756ul));
                // Only an item with bit 5 set replaces register 17, so a later candidate overrides
                // an earlier one.
                if (ctx->GetU64(3) != 0) ctx->SetU64(17, (ctx->GetU64(2)));
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ((int)ctx->GetU32(3) >> (11)));
                ctx->SetU64(3, (ctx->GetU64(3) & 1));
                bool cond_56 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_56) goto block_0x0022AA70;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                bool cond_58 = ctx->GetU64(3) == ctx->GetU64(19);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_58) goto block_0x0022AA70;
                ctx->SetU64(31, (2270800ul));
                ctx->SetS32(4, (ctx->GetS32(29) + 48));
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            }
            // Register 3 is set again to the global base, because the loop used it.
            ctx->SetS32(3, (5308416));
        }
        // Register 21 counts entries of the list found through the global pointer's word at +40,
        // linked by +184. An entry counts when the word at +28 of its object at +232 equals the
        // constant; the XOR is zero exactly on equal words.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944388u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
        bool cond_60 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(21, (ctx->GetU64(0) ^ ctx->GetU64(0)));
        if (!cond_60)
        {
            ctx->SetS32(6, (617152512));
            ctx->SetU64(6, (ctx->GetU64(6) | 24473));
            bool cond_62;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232));
                ctx->SetS32(4, (ctx->GetS32(21) + 1));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 184));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                ctx->SetU64(3, (ctx->GetU64(3) ^ ctx->GetU64(6)));
                cond_62 = ctx->GetU64(5) == ctx->GetU64(0);
                // Conditional move: the count + 1 in register 4 is taken only when the XOR is
                // zero.
                if (ctx->GetU64(3) == 0) ctx->SetU64(21, (ctx->GetU64(4)));
            } while(!cond_62);
        }
        // The count plus one must be below 31, so up to 29 matches pass and 30 returns 0.
        ctx->SetS32(2, (ctx->GetS32(21) + 1));
        ctx->SetU64(2, ((bool)(ctx->GetS64(2) < 31) ? 1ul : 0ul));
        bool cond_66 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_66) goto block_0x0022AA70;
        // A candidate from the loop goes to block_0x0022AB4C with register 16 set to it plus 132.
        // Without one, the list node from the search is used.
        bool cond_68 = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 132));
        if (cond_68) goto block_0x0022AB4C;
        ctx->SetU64(31, (2270900ul));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // sub_0019E5D0 gets the list node; a zero result takes the failure path with code 68.
        sub_0019E5D0(ctx, ram);
        bool cond_70 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (5308416));
        if (cond_70) goto block_0x0022AB20;
        ctx->SetS32(2, (1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, (68));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
        ctx->SetS32(5, (68));
        // Shared failure exit. The code in register 3 is stored as a halfword at +72 of the first
        // argument. The call goes through the table at that argument's word +80: the signed
        // halfword at +56 is added to the argument, and the word at +60 is the target. The routine
        // then returns -1.
        block_0x0022AB1C:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 72, (ushort)(ctx->GetU32(3)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        uint _t2 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, (2270948ul));
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
        bool cond_72 = (1) != 0;
        ctx->SetS32(2, (-1));
        if (cond_72) goto block_0x0022AA70;
        // sub_002215D0 gets the word at +180 of the first argument, the list node and 0. A zero
        // result returns 0; otherwise sub_00255750 turns it into a second object.
        block_0x0022AB20:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180));
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, (2270972ul));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_002215D0(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool cond_74 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_74) goto block_0x0022AA70;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180));
        ctx->SetU64(31, (2270996ul));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00255750(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Two calls go through this object's table, at +304/+308 and +312/+316. Each adds an
        // offset halfword to the object and calls the target word with the frame base, register 22
        // and two zeros. A nonzero first result makes the second call and returns 1. A zero one
        // calls sub_00221E70 with the +180 word and the sub_002215D0 result, and returns 0.
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
        uint _t3 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, (2271036ul));
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
        bool cond_78 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is reloaded from register 22 before the branch, as the first call may have
        // changed it.
        ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
        if (!cond_78)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
            uint _t4 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, (2271076ul));
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
            bool cond_80 = (1) != 0;
            ctx->SetS32(2, (1));
            if (cond_80) goto block_0x0022AA70;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 180));
        ctx->SetU64(31, (2271096ul));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00221E70(ctx, ram);
        bool cond_82 = (1) != 0;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_82) goto block_0x0022AA70;
        // Candidate path: bit 5 of the halfword from sub_00215868 (register 16, 40) is tested, and
        // register 6 gets the saved third argument again.
        block_0x0022AB4C:
        ctx->SetS32(5, (40));
        ctx->SetU64(31, (2271116ul));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(3, ((int)ctx->GetU32(3) >> (5)));
        ctx->SetU64(3, (ctx->GetU64(3) & 1));
        bool cond_84 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
        // With that bit set and bit 0 of the argument's second byte clear, the candidate needs bit
        // 5 clear for 8 and a signed halfword of 0 or less for 62, or the routine returns 0.
        // Register 3 then becomes the candidate's word at +232.
        if (!cond_84)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1));
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
            }
            else
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (2271164ul));
                ctx->SetS32(5, (8));
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ((int)ctx->GetU32(3) >> (5)));
                ctx->SetU64(3, (ctx->GetU64(3) & 1));
                bool cond_86 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_86) goto block_0x0022AA70;
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (2271196ul));
                ctx->SetS32(5, (62));
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                bool cond_88 = ctx->GetS64(3) > 0;
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_88) goto block_0x0022AA70;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
            }
            // A nonzero signed halfword at +20 of that record selects the chain path. The chain is
            // counted against the list count, then each node goes to sub_0022A090.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20));
            bool cond_90 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond_90)
            {
                // A call through the candidate's table at +80 (offset halfword +24, target +28)
                // yields an object. sub_0019ECD0 gets that object's word at +236. The call through
                // its result's table at +112/+116 with 8 must return a value whose low 16 bits are
                // zero, or the routine returns 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint _t5 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (2271244ul));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, (2271256ul));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(5, (8));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                uint _t6 = (uint)(ctx->GetU32(6));
                ctx->SetU64(31, (2271280ul));
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
                ctx->SetS32(2, ((int)ctx->GetU32(2) << (16)));
                bool cond_92 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_92) goto block_0x0022AA70;
                // A nonzero word at +320 replaces the object as the chain start. The chain is
                // walked through +316 and its nodes are counted in register 18, start included:
                // start → A → 0 counts 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                if (ctx->GetU64(2) != 0) ctx->SetU64(16, (ctx->GetU64(2)));
                bool cond_94 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(21)));
                if (!cond_94)
                {
                    do
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        bool _lc = !(ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(18, (ctx->GetS32(18) + 1));
                        if (!_lc) break;
                    } while (true);
                    ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(21)));
                }
                // Chain length plus the list count must be below 31, or 0 is returned. For
                // example, 25 matches allow a chain of at most 5 nodes.
                ctx->SetU64(2, ((bool)(ctx->GetS64(2) < 31) ? 1ul : 0ul));
                bool cond_97 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_97) goto block_0x0022AA70;
                // The lookup and the low-16-bit check run again to recover the chain start,
                // because the count walked register 16 to 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint _t7 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (2271372ul));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, (2271384ul));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(5, (8));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                uint _t8 = (uint)(ctx->GetU32(6));
                ctx->SetU64(31, (2271408ul));
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t8, ctx, ram);
                ctx->SetS32(2, ((int)ctx->GetU32(2) << (16)));
                bool cond_99 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_99) goto block_0x0022AA70;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                if (ctx->GetU64(2) != 0) ctx->SetU64(16, (ctx->GetU64(2)));
                bool cond_101 = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 17 becomes 1 once any sub_0022A090 call (chain node, list node) returns
                // exactly 1. Every node is still visited, and the routine returns 1 in that case,
                // else 0.
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!cond_101)
                {
                    ctx->SetS32(20, (1));
                    ctx->SetS32(18, (1));
                    do
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, (2271460ul));
                        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_0022A090(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(2, (ctx->GetU64(2) ^ ctx->GetU64(20)));
                        if (ctx->GetU64(17) != 0) ctx->SetU64(3, (ctx->GetU64(17)));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        bool _lc = !(ctx->GetU64(16) == ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0) ctx->SetU64(17, (ctx->GetU64(3)));
                        if (!_lc) break;
                    } while (true);
                }
                ctx->SetS32(2, (1));
                bool cond_107 = (1) != 0;
                if (ctx->GetU64(17) == 0) ctx->SetU64(2, (ctx->GetU64(0) ^ ctx->GetU64(0)));
                if (cond_107) goto block_0x0022AA70;
            }
            // A signed halfword of 2 at register 3 plus 18 selects the longer path below. Any
            // other value passes the candidate straight to sub_0022A090.
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18));
            ctx->SetS32(2, (2));
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            else
            {
                // The candidate's words at +196/+200 are copied to frame +64..+71, and its word at
                // +224 is kept in register 18 for the +312/+316 call.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 203);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 196);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64);
                ctx->SetU64(20, (ctx->GetU64(0) ^ ctx->GetU64(0)));
                // The call through the table at +16/+20 returns an object. When that object has a
                // nonzero word at +1520, the word at +476 of that record is held in register 20
                // and written back after the +224/+228 call, which gets 0 in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint _t9 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (2271556ul));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t9, ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                }
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228));
                uint _t10 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, (2271604ul));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t10, ctx, ram);
                bool cond_111 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                if (!cond_111)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 476, ctx->GetU32(20));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                }
                // Both copied words get their low 4 bits cleared and bit 3 set, for example 83 →
                // 80 → 88. The +312/+316 call then gets frame +64, register 18 and two zeros, and
                // the +376/+380 call follows.
                ctx->SetS32(4, (-16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(4)));
                ctx->SetS32(5, (ctx->GetS32(29) + 64));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(4)));
                ctx->SetU64(3, (ctx->GetU64(3) | 8));
                ctx->SetU64(2, (ctx->GetU64(2) | 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
                uint _t11 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, (2271696ul));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t11, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
                uint _t12 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, (2271716ul));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t12, ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            // sub_0022A090 gets the candidate in register 4 and the list node. Its register 2
            // result is returned unchanged, jumping past block_0x0022AA70 after restoring register
            // 16 itself.
            ctx->SetU64(31, (2271728ul));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0022A090(ctx, ram);
            bool cond_113 = (1) != 0;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            if (cond_113) goto block_0x0022AA80;
        }
        // Reached only from the both-positive test near the start; returns 0.
        block_0x0022AB74:
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Shared exit: registers are restored from the entry offsets and the frame is released.
        // OnReturn then continues at the address in register 31, with the result left in register
        // 2.
        block_0x0022AA70:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        block_0x0022AA80:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, (ctx->GetS32(29) + 288));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
