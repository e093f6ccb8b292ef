/*
 * Three routines that work on a guest structure through a CPU context and emulated memory. Each
 * one lowers the stack register (29) to make a frame, saves the registers it reuses and the return
 * address (31) there, and keeps the structure pointer from register 4 in register 16. At the end
 * it restores those registers and hands control to RuntimeDispatcher.OnReturn with the saved
 * return address. Arguments go in registers 4 to 8 and results come back in register 2.
 * sub_002DAAC8 runs a chain of conditional calls over pointer fields. sub_002DAC28 resets fields,
 * builds two 16-byte records, then picks one of five routines by its second argument, one of them
 * sub_002DAE18, which fills four fields and a third record; all three touch the word at offset
 * 156.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// Recompiled from sub_002DAAC8.
    public static unsafe void sub_002DAAC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, including the frame setup and the
        // final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x002DAAC8, ctx, ram)) return;

        // Reserve a 48-byte frame: registers 16 and 17 go at offsets 32 and 16 and the return
        // address at offset 0, and the epilogue reads them back from the same slots.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-48));
        // Register 2 is built as a high part plus a signed low part: 5046272 + 13192 = 5059464,
        // the value stored at offset 132 of the structure.
        ctx->SetS32(2, unchecked((int)((int)5046272)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(16));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)13192));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(17));
        // Register 16 keeps the structure pointer (register 4 plus register 0, which reads as
        // zero) for the whole routine, since register 4 is reused for call arguments.
        ctx->SetU64(16, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
        // Offset 132 holds 5059464 while the body runs and is overwritten with 4978544 after
        // sub_002BB530 on every path.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)132), (uint)((uint)ctx->GetU32(2)));
        // The word at offset 148 is handed to sub_00279AB8 only when nonzero, and the field is
        // then zeroed so a later pass finds nothing and skips the call.
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)148))));
        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 17 keeps the second argument; only its lowest bit is used, at the end, to
        // decide whether sub_003C0480 runs.
        ctx->SetU64(17, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)))));
        if (!noHandle)
        {
            // Register 31 is loaded with a guest return address before each call; 2992892 is 52
            // past this routine's entry 0x002DAAC8 (2992840).
            ctx->SetU64(31, 2992892ul);
            sub_00279AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)148), (uint)((uint)ctx->GetU32(0)));
        }

        // A zero word at offset 0 skips the entire update chain; register 4 is set to the
        // structure plus 156 before the test so sub_002BB530 still gets that address when the
        // chain is skipped.
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16)))));
        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)156));
        if (!noObject)
        {
            // Three calls share one shape: the pointer at offset 4, 8 or 12 goes in register 4 and
            // the address of the area at offset 40, 56 or 72 (16 bytes apart) goes in register 5.
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4))));
            ctx->SetU64(31, 2992920ul);
            ctx->SetS32(5, (int)((int)ctx->GetS32(16) + (int)40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8))));
            ctx->SetU64(31, 2992932ul);
            ctx->SetS32(5, (int)((int)ctx->GetS32(16) + (int)56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12))));
            ctx->SetU64(31, 2992944ul);
            ctx->SetS32(5, (int)((int)ctx->GetS32(16) + (int)72));
            sub_0027BB08(ctx, ram);

            // Flag for the area at offset 88: register 4 starts at 0 and becomes 1 if the word at
            // 96 (88 + 8) is nonzero, or failing that the word at 88; register 5 keeps the area
            // address for the call.
            ctx->SetS32(3, (int)((int)ctx->GetS32(16) + (int)88));
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)8))));
            bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)))));
            if (!isSet)
            {
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)88))));
                isSet = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (isSet)
            {
                ctx->SetS32(4, 1);
            }

            // With the flag set, sub_002807D8 gets the pointer at offset 16 in register 4 and the
            // area at 88 in register 5; register 3 is set to offset 104 on both paths so the next
            // check reads the right area.
            bool skipUpdate = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)((int)ctx->GetS32(16) + (int)104));
            if (!skipUpdate)
            {
                ctx->SetU64(31, 2992996ul);
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)16))));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, (int)((int)ctx->GetS32(16) + (int)104));
            }

            // Same two-word test for the area at offset 104, reading 112 first and then 104, with
            // that area's address kept in register 5.
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)8))));
            isSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)))));
            if (!isSet)
            {
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)104))));
                isSet = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (isSet)
            {
                ctx->SetS32(4, 1);
            }

            // A clear flag just loads the pointer at offset 24; a set flag first calls
            // sub_0027C518 with the pointer at offset 20 and the area at 104. Either way register
            // 4 ends with the word at 24.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)24))));
            }
            else
            {
                ctx->SetU64(31, 2993048ul);
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)20))));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)24))));
            }

            // The pointer fields at 24, 28, 32 and 36 are tested in turn: a nonzero one goes in
            // register 4 to its own routine with the word at offset 124 in register 5, and a zero
            // one is skipped. Each branch loads the next field, so one zero field does not stop
            // the later ones.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)28))));
            }
            else
            {
                ctx->SetU64(31, 2993068ul);
                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)124))));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)28))));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)32))));
            }
            else
            {
                ctx->SetU64(31, 2993088ul);
                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)124))));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)32))));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)36))));
            }
            else
            {
                ctx->SetU64(31, 2993108ul);
                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)124))));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)36))));
            }

            // Both branches load the structure plus 156 into register 4, matching the value set
            // before the offset-0 test.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)156));
            }
            else
            {
                ctx->SetU64(31, 2993128ul);
                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)124))));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)156));
            }
        }

        // sub_002BB530 runs on every path, with the address of offset 156 in register 4 and 2 in
        // register 5.
        ctx->SetU64(31, 2993140ul);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        // 4980736 - 2192 = 4978544, the second value stored at offset 132.
        ctx->SetS32(2, unchecked((int)((int)4980736)));
        // Only bit 0 of the saved second argument matters: for an argument of 3 the bit is 1 and
        // sub_003C0480 gets the structure pointer; for 2 it is 0 and the call is skipped.
        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(17) & 1ul));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)-2192));
        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
        // The store comes before the bit test, so offset 132 is updated even when sub_003C0480 is
        // skipped.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)132), (uint)((uint)ctx->GetU32(2)));
        if (!flagClear)
        {
            ctx->SetU64(31, 2993168ul);
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
            sub_003C0480(ctx, ram);
        }

        // Registers 16, 17 and 31 come back from their entry slots, the 48-byte frame is released,
        // and OnReturn gets the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, (ulong)((ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)((uint)ctx->GetU32(31)));
    }

    /// Recompiled from sub_002DAC28.
    public static unsafe void sub_002DAC28(CpuContext* ctx, byte* ram)
    {
        // Same early exit as the routine above.
        if (RuntimeDispatcher.CheckEntry(0x002DAC28, ctx, ram)) return;

        // A 128-byte frame saves registers 16 to 19 at offsets 112, 96, 80 and 64 and the return
        // address at 48; bytes 0 to 47 are scratch space for the records built below.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-128));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)96), ctx->GetVec(17));
        // Register 16 keeps the structure pointer and register 17 the second argument, which later
        // selects the routine to call.
        ctx->SetU64(16, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(19));
        ctx->SetS32(5, unchecked((int)((int)5046272)));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), (ulong)((ulong)ctx->GetU64(31)));
        // 5046272 - 1896 = 5044376 is the second argument to sub_00261738; the first is the
        // structure plus 204.
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)-1896));
        // Before that call the words at 168 and 176 are zeroed and the word at 184 is set to 1
        // (register 2).
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)168), (uint)((uint)ctx->GetU32(0)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)204));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)176), (uint)((uint)ctx->GetU32(0)));
        ctx->SetU64(31, 2993256ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)184), (uint)((uint)ctx->GetU32(2)));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, unchecked((int)((int)3014656)));
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)152))));
        ctx->SetS32(3, unchecked((int)((int)5046272)));
        // Register 18 gets 3014656 + 32320 = 3046976 for the record's last word; register 8 gets
        // 5046272 + 10688 = 5056960, the source of eight bytes copied to the stack.
        ctx->SetS32(18, (int)((int)ctx->GetS32(2) + (int)32320));
        ctx->SetS32(8, (int)((int)ctx->GetS32(3) + (int)10688));
        // A left/right load pair reads eight bytes whatever the address alignment, the left half
        // at +7 and the right half at +0; the store pair writes them to stack offsets 16..23, the
        // buffer passed in register 5.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(8) + (uint)7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(8) + (uint)0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)16u));
        ctx->SetS32(5, (int)((int)ctx->GetS32(29) + (int)16));
        // The word at offset 152 is copied to offset 224 and the word at 188 is zeroed.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)224), (uint)((uint)ctx->GetU32(4)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)188), (uint)((uint)ctx->GetU32(0)));
        // The record at stack offsets 0..15 gets the structure pointer at +8. A nonzero pointer
        // calls sub_00463750 with the record in register 4, the copied bytes in register 5 and 8
        // in register 6; a zero pointer zeroes the word at +0. Either way +12 ends as 3046976.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), (uint)((uint)ctx->GetU32(16)));
        if (!isNull)
        {
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)))));
            ctx->SetU64(31, 2993324ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)((uint)ctx->GetU32(18)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), (uint)((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)((uint)ctx->GetU32(18)));
        }

        // Register 18 is reused for the second record: 1638400 + 32320 = 1670720.
        ctx->SetS32(2, unchecked((int)((int)1638400)));
        ctx->SetS32(4, unchecked((int)((int)5046272)));
        ctx->SetS32(18, (int)((int)ctx->GetS32(2) + (int)32320));
        // The 16-byte record is copied into the structure at offsets 264..279 as two unaligned
        // 8-byte moves through registers 5 and 6.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(16) + (uint)271u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(16) + (uint)264u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(16) + (uint)279u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(16) + (uint)272u));
        ctx->SetS32(3, (int)((int)ctx->GetS32(16) + (int)156));
        // The second record repeats the pattern with eight bytes from 5046272 + 448 = 5046720 at
        // stack offsets 32..39; register 19 gets the structure plus 156, which is both the value
        // tested and the later argument to sub_002BB5B8.
        ctx->SetS32(7, (int)((int)ctx->GetS32(4) + (int)448));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(7) + (uint)7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(7) + (uint)0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)32u));
        ctx->SetU64(19, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)))));
        ctx->SetS32(5, (int)((int)ctx->GetS32(29) + (int)32));
        // Same two branches as the first record, with the buffer at stack offset 32 and 1670720
        // for the word at +12.
        bool isNullSecond = ctx->GetU64(19) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), (uint)((uint)ctx->GetU32(3)));
        if (!isNullSecond)
        {
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)))));
            ctx->SetU64(31, 2993436ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)((uint)ctx->GetU32(18)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), (uint)((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)((uint)ctx->GetU32(18)));
        }

        // The second record lands at offsets 280..295, right after the first; register 2 is set to
        // 1 for the selector test.
        ctx->SetS32(2, 1);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((uint)ctx->GetU32(29) + (uint)7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((uint)ctx->GetU32(29) + (uint)0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((uint)ctx->GetU32(16) + (uint)287u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((uint)ctx->GetU32(16) + (uint)280u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(16) + (uint)295u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(16) + (uint)288u));

        // Selector in register 17: 1 calls sub_002DAE18, 2 calls sub_002DB0F0, 3 calls
        // sub_002DB248. Any other value below 2, such as 0 or -1, and any value above 3 fall
        // through to the last branch.
        bool isModeOne = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(17) < (long)2L ? 1UL : 0UL);
        if (isModeOne)
        {
            ctx->SetU64(31, 2993588ul);
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
            sub_002DAE18(ctx, ram);
        }
        else
        {
            bool isBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 2);
            bool isModeTwo = false;
            bool isModeThree = false;
            if (!isBelowTwo)
            {
                isModeTwo = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                isModeThree = !isModeTwo && ctx->GetU64(17) == ctx->GetU64(2);
            }

            if (isModeTwo)
            {
                ctx->SetU64(31, 2993604ul);
                ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
                sub_002DB0F0(ctx, ram);
            }
            else if (isModeThree)
            {
                ctx->SetU64(31, 2993620ul);
                ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
                sub_002DB248(ctx, ram);
            }
            else
            {
                // Default branch: the result of sub_002E9280 is tested before register 2 is
                // overwritten; if it is zero, the word at 5308416 + 20980 = 5329396 decides. A
                // nonzero value from either picks sub_002DB3A8, otherwise sub_002DAF70, each with
                // the structure pointer.
                ctx->SetU64(31, 2993528ul);
                sub_002E9280(ctx, ram);
                bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)((int)5308416)));
                if (!hasResult)
                {
                    ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)20980))));
                    hasResult = ctx->GetU64(3) != ctx->GetU64(0);
                }

                if (hasResult)
                {
                    ctx->SetU64(31, 2993556ul);
                    ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
                    sub_002DB3A8(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 2993572ul);
                    ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
                    sub_002DAF70(ctx, ram);
                }
            }
        }

        // Every branch meets here: sub_002BB5B8 gets the structure plus 156 kept in register 19,
        // then sub_00279D38 gets 5046272 + 10696 = 5056968 in register 4 and zero in registers 5
        // to 8.
        ctx->SetU64(31, 2993628ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)))));
        sub_002BB5B8(ctx, ram);
        ctx->SetS32(4, unchecked((int)((int)5046272)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)10696));
        ctx->SetU64(6, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        ctx->SetU64(7, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, 2993656ul);
        ctx->SetU64(8, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        sub_00279D38(ctx, ram);
        // Registers 16 to 19 and 31 come back from their entry slots and 128 bytes are released
        // before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetU64(31, (ulong)((ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)128));
        RuntimeDispatcher.OnReturn(ctx, (uint)((uint)ctx->GetU32(31)));
    }

    /// Recompiled from sub_002DAE18.
    public static unsafe void sub_002DAE18(CpuContext* ctx, byte* ram)
    {
        // Same early exit as the routines above.
        if (RuntimeDispatcher.CheckEntry(0x002DAE18, ctx, ram)) return;

        // A 96-byte frame saves registers 16, 18 and 17 at offsets 80, 48 and 64 and the return
        // address at 32; stack offsets 0..23 are scratch.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-96));
        ctx->SetS32(2, unchecked((int)((int)5308416)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80), ctx->GetVec(16));
        ctx->SetS32(5, unchecked((int)((int)5046272)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(18));
        ctx->SetU64(16, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)))));
        // Register 18 holds 5308416 + 19760 = 5328176 for the whole routine and goes in register 4
        // to each of the four calls; here register 5 carries 5046272 + 10816 = 5057088.
        ctx->SetS32(18, (int)((int)ctx->GetS32(2) + (int)19760));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(17));
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)10816));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), (ulong)((ulong)ctx->GetU64(31)));
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, 2993740ul);
        ctx->SetU64(6, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        // Four steps share one shape: a call returns a value in register 2, the word it points to
        // is loaded when it is nonzero, and sub_00261738 gets a structure address (offsets 204,
        // 200, 208, 212 in order) in register 4 and that word in register 5.
        sub_0034A810(ctx, ram);
        ctx->SetS32(17, (int)((int)ctx->GetS32(16) + (int)204));
        // A zero result leaves register 5 at 0, since it is cleared before the test, so
        // sub_00261738 gets 0 instead of a read from address 0.
        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        if (!notFound)
        {
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0u))));
        }
        ctx->SetU64(31, 2993764ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)))));
        sub_00261738(ctx, ram);

        // The second step calls sub_0034A9E8 with 5046272 + 10720 = 5056992 in register 5 and
        // fills offset 200.
        ctx->SetS32(17, (int)((int)ctx->GetS32(16) + (int)200));
        ctx->SetS32(5, unchecked((int)((int)5046272)));
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, 2993784ul);
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)10720));
        sub_0034A9E8(ctx, ram);
        notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        if (!notFound)
        {
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0u))));
        }
        ctx->SetU64(31, 2993804ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)))));
        sub_00261738(ctx, ram);

        // Before the third call the word at offset 156 is set to 2; register 5 is 5046272 - 576 =
        // 5045696 and the target is offset 208.
        ctx->SetS32(17, (int)((int)ctx->GetS32(16) + (int)208));
        ctx->SetS32(2, 2);
        ctx->SetS32(5, unchecked((int)((int)5046272)));
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)-576));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)156), (uint)((uint)ctx->GetU32(2)));
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)))));
        ctx->SetU64(31, 2993836ul);
        ctx->SetU64(6, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        sub_0034A810(ctx, ram);
        notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        if (!notFound)
        {
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0u))));
        }
        ctx->SetU64(31, 2993856ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)))));
        sub_00261738(ctx, ram);

        // Fourth step: register 5 is 5046272 - 584 = 5045688 and the target is offset 212.
        ctx->SetS32(17, (int)((int)ctx->GetS32(16) + (int)212));
        ctx->SetS32(5, unchecked((int)((int)5046272)));
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)))));
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)-584));
        ctx->SetU64(31, 2993880ul);
        ctx->SetU64(6, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        sub_0034A810(ctx, ram);
        notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)))));
        if (!notFound)
        {
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0u))));
        }
        ctx->SetU64(31, 2993900ul);
        ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)))));
        sub_00261738(ctx, ram);

        // Eight bytes from 5046272 + 10832 = 5057104 are copied to stack offsets 16..23 with the
        // unaligned pairs, and register 17 gets 3080192 - 32584 = 3047608 for the record's last
        // word.
        ctx->SetS32(2, unchecked((int)((int)5046272)));
        ctx->SetS32(3, unchecked((int)((int)3080192)));
        ctx->SetS32(8, (int)((int)ctx->GetS32(2) + (int)10832));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(8) + (uint)7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(8) + (uint)0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)16u));
        ctx->SetS32(5, (int)((int)ctx->GetS32(29) + (int)16));
        ctx->SetS32(17, (int)((int)ctx->GetS32(3) + (int)-32584));
        // The record at stack 0..15 is built as in sub_002DAC28: structure pointer at +8, then
        // either a sub_00463750 call (record, bytes, 8) or a zeroed word at +0, and 3047608 at
        // +12.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), (uint)((uint)ctx->GetU32(16)));
        if (!isNull)
        {
            ctx->SetU64(4, (ulong)((ulong)((ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)))));
            ctx->SetU64(31, 2993956ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)((uint)ctx->GetU32(17)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), (uint)((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)((uint)ctx->GetU32(17)));
        }

        // Register 17 can be restored here because its last use, the store at stack +12, is
        // already done.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
        // The record goes to the structure at offsets 248..263, just before the first record
        // sub_002DAC28 writes at 264.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(16) + (uint)255u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(16) + (uint)248u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(16) + (uint)263u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(16) + (uint)256u));
        // Registers 16 and 18 and the return address are restored, the 96-byte frame is released,
        // and control passes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetU64(31, (ulong)((ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)96));
        RuntimeDispatcher.OnReturn(ctx, (uint)((uint)ctx->GetU32(31)));
    }
}
