/*
 * Dispatches on a command word. Register 4 holds an object pointer and register 5 a record
 * pointer; when the record's first word is below 11, it selects an entry from a word table in
 * emulated RAM, and the code jumps to the block that matches that entry. Each block calls helpers
 * on the object kept in register 17, updates fields at fixed offsets and mostly leaves 1 in
 * register 2. A null record, an index of 11 or more, or the table entry 0x002B4574 leave 0, and
 * the sub_002B5010 block leaves that helper's result. Every exit except the JumpIndirect default
 * shares one epilogue that restores registers 16, 17 and 31 from the 64-byte frame and passes
 * register 31 to OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002B42C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the function returns before building its frame, so nothing
        // below runs and no register is saved.
        if (CheckEntry(0x002B42C8, ctx, ram)) return;
        // Opens a 64-byte frame: sp+0 is a scratch word filled by sub_002B41C0, sp+16 holds
        // register 31, sp+32 register 17 and sp+48 register 16; the epilogue reads them back from
        // the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 17 keeps the object pointer for the whole function, since register 4 is reused
        // as an argument for every call; register 0 reads as zero, so adding it is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The null test is taken here but the branch comes after register 31 is stored, so every
        // exit through ReturnZero finds the return address on the stack.
        uint cond = ctx->GetU64(5) != ctx->GetU64(0) ? 1u : 0u;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (cond == 0) goto ReturnZero;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        // Unsigned compare on a sign-extended word: a value such as -1 becomes huge and fails,
        // leaving only 0 through 10 as valid indices.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 11ul) ? 1 : 0));
        cond = ctx->GetU64(2) != ctx->GetU64(0) ? 1u : 0u;
        // The flag is captured in cond before register 2 is overwritten with the upper part of the
        // table address.
        ctx->SetS32(2, 5046272);
        if (cond == 0) goto ReturnZero;
        // Index times 4 plus 5046272 - 10272 gives the entry address; index 3, for instance, reads
        // the word at 5036000 + 12 = 5036012.
        ctx->SetS32(3, ctx->GetS32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -10272);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        // The loaded word is matched against the known block addresses; an unmatched word is
        // handed to JumpIndirect and the function returns right after it.
        switch (ctx->GetU32(4)) {
            case 0x002B4308: goto L_2B4308;
            case 0x002B4348: goto L_2B4348;
            case 0x002B4400: goto L_2B4400;
            case 0x002B4420: goto L_2B4420;
            case 0x002B4484: goto L_2B4484;
            case 0x002B4494: goto L_2B4494;
            case 0x002B44E0: goto L_2B44E0;
            case 0x002B4564: goto L_2B4564;
            case 0x002B4574: goto ReturnZero;
            default: JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    L_2B4308:
        ctx->SetU64(31, 2835216ul);
        // Clears the object's +832 word between sub_002E8CD0 and sub_002E92C8, then calls
        // sub_00279D38 with 5046272 - 18312 and four zero arguments, and sub_002E90C0 with
        // 76152832 | 59727, before joining the shared tail.
        sub_002E8CD0(ctx, ram);
        ctx->SetU64(31, 2835224ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 832u, ctx->GetU32(0));
        sub_002E92C8(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2835252ul);
        ctx->SetS32(4, ctx->GetS32(4) + -18312);
        sub_00279D38(ctx, ram);
        ctx->SetS32(4, 76152832);
        ctx->SetU64(31, 2835264ul);
        ctx->SetU64(4, ctx->GetU64(4) | 59727ul);
        sub_002E90C0(ctx, ram);
        goto L_2B4410;
    L_2B4348:
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2835288ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002B41C0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
        // When the object's +244 word is zero, the scratch word goes through Ps2Float.CvtSW into
        // F[0] and back through CvtWS, then is stored and reloaded so the nonzero test below sees
        // the converted value.
        cond = (ctx->GetU64(2) != ctx->GetU64(0)) ? 0u : 1u;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        if (cond != 0)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        }
        // Only a nonzero scratch value runs this block: the scratch value is subtracted from
        // sub_0034B3F8's result when +244 is set and added when it is clear, and the outcome goes
        // to sub_0034B430.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2835336ul);
            sub_0034B3F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
            cond = (ctx->GetU64(3) != ctx->GetU64(0)) ? 1u : 0u;
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (cond != 0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                // Register 16 carries the chosen constant across the sub_0034B430 call, which is
                // why it is saved in the frame; sub_002E90C0 then receives it.
                ctx->SetS32(16, 937820160);
                ctx->SetU64(16, ctx->GetU64(16) | 25952ul);
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetS32(16, 1494024192);
                ctx->SetU64(16, ctx->GetU64(16) | 14928ul);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            }
            ctx->SetU64(31, 2835392ul);
            sub_0034B430(ctx, ram);
            ctx->SetU64(31, 2835400ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E90C0(ctx, ram);
        }
        ctx->SetU64(31, 2835408ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The result of sub_002B2288 is stored at +564 whether or not a linked object exists at
        // +576.
        sub_002B2288(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576u));
        cond = (ctx->GetU64(4) != ctx->GetU64(0)) ? 0u : 1u;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 564u, ctx->GetU32(2));
        if (cond != 0) goto L_2B4410;
        // With a linked object at +576, sub_002974B8 gets it and two zeros; +576 is reloaded
        // because register 4 does not survive the call, and that object's +172 word is cleared
        // only if nonzero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2835432ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002974B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 172u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 172u, ctx->GetU32(0));
        }
        goto L_2B4410;
    L_2B4400:
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2835472ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002B4590(ctx, ram);
    L_2B4410:
        ctx->SetU64(31, 2835480ul);
        // Shared tail: sub_0032BD38 with a zero argument, then the result 1.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0032BD38(ctx, ram);
    L_2B4418:
        ctx->SetS32(2, 1);
        goto RestoreS0;
    L_2B4420:
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2835504ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002B41C0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576u));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576u));
        }
        // Without a linked object the block returns 1 at once; register 2 is set to 1 before the
        // branch so both paths agree.
        cond = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1u : 0u;
        ctx->SetS32(2, 1);
        if (cond != 0) goto RestoreS0;
        // sub_002974B8 gets the linked object, the scratch word address and the object's +572
        // word.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 572u));
        ctx->SetU64(31, 2835556ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002974B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 172u));
        // 0 < value as unsigned is 1 for any nonzero scratch word, so 7 or -3 give 1 and 0 gives
        // 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        // The flag is written to the linked object's +172 only when it differs; both paths return
        // 1.
        cond = (ctx->GetU64(2) != ctx->GetU64(3)) ? 1u : 0u;
        if (cond != 0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 172u, ctx->GetU32(2));
            goto L_2B4418;
        }
        ctx->SetS32(2, 1);
        goto RestoreS0;
    L_2B4484:
        ctx->SetU64(31, 2835596ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002C01F0(ctx, ram);
        ctx->SetS32(2, 1);
        goto RestoreS0;
    L_2B4494:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576u));
        cond = (ctx->GetU64(3) != ctx->GetU64(0)) ? 0u : 1u;
        // 5 is loaded before the null test; with no linked object the block returns 1 without
        // writing it, otherwise it goes to that object's +184.
        ctx->SetS32(2, 5);
        if (cond != 0) goto L_2B4418;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 184u, ctx->GetU32(2));
        // Register 5 still holds the record pointer. With p = record+40 word and q = *p, when both
        // are non-null *q goes to the object's +568 and the word at q+8 to +572.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 568u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 572u, ctx->GetU32(4));
                ctx->SetS32(2, 1);
            }
        }
        // Every branch leaves 1 in register 2, so +244 is set to 1 whichever pointer was null.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244u, ctx->GetU32(2));
        goto L_2B4418;
    L_2B44E0:
        ctx->SetS32(4, 76152832);
        ctx->SetU64(31, 2835692ul);
        ctx->SetU64(4, ctx->GetU64(4) | 59727ul);
        sub_002E90C0(ctx, ram);
        ctx->SetU64(31, 2835700ul);
        sub_002E8CD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 780u));
        ctx->SetS32(2, 300);
        // When +780 equals 300, the block clears +832, calls sub_002E92C8 and sub_00279D38 with
        // the first block's arguments and returns 1 without the sub_0032BD38 tail.
        cond = (ctx->GetU64(3) != ctx->GetU64(2)) ? 0u : 1u;
        ctx->SetS32(2, 4849664);
        if (cond != 0)
        {
            ctx->SetU64(31, 2835724ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 832u, ctx->GetU32(0));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -18312);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2835752ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetS32(2, 1);
            goto RestoreS0;
        }
        ctx->SetS32(3, 5046272);
        // The uint sum wraps modulo 2^32, so this reads the word at 4849664 - 26544 = 4823120.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940752u));
        ctx->SetS32(3, ctx->GetS32(3) + -3976);
        ctx->SetS32(2, 600);
        ctx->SetS32(5, 10);
        // Otherwise +780 becomes 600, +820 gets the loaded word, +176 gets 5046272 - 3976 =
        // 5042296 and +180 gets 10 before sub_002C01F0 runs on the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 780u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 820u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(3));
        ctx->SetU64(31, 2835804ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(5));
        sub_002C01F0(ctx, ram);
        ctx->SetS32(2, 1);
        goto RestoreS0;
    L_2B4564:
        ctx->SetU64(31, 2835820ul);
        // This path never sets register 2 itself, so sub_002B5010's register 2 becomes the result;
        // register 16 is restored here and the rest comes from RestoreS1.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002B5010(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        goto RestoreS1;
    ReturnZero:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    RestoreS0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    RestoreS1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        OnReturn(ctx, ctx->GetU32(31));
    }
}
