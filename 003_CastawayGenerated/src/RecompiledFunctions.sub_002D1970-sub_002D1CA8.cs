/*
 * Runs three routines over the emulated CPU context and RAM, with arguments in registers 4 to 7
 * and results in register 2. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip
 * its body, then opens a 48-byte stack frame that keeps registers 16, 17 and 31, and closes by
 * restoring them and passing the return address to RuntimeDispatcher.OnReturn. sub_002D1970 walks
 * the fields of the structure passed in register 4 and makes a fixed series of calls gated on
 * those fields. sub_002D1AE8 tests its second argument against a list of addresses with
 * sub_0047C808 and runs the handler for the first zero result. sub_002D1CA8 fills a block obtained
 * from sub_00344028 by the same kind of matching, then returns that block.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: 0x2D1970
    // Local stack: 48 bytes
    public static unsafe void sub_002D1970(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, including the frame setup, so
        // nothing is pushed or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x2D1970, ctx, ram)) return;

        // Register 29 is the stack pointer; lowering it by 48 makes room for two 128-bit saves at
        // +32 and +16 and the 64-bit return address at +0, and every exit path adds the 48 back.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Registers 2, 3 and 6 form addresses from a high base constant plus a small signed
        // offset; here 5046272 plus 13664 gives 5059936.
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 13664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Adding register 0, the zero register, makes a plain copy, so register 16 keeps the first
        // argument as the structure base across all the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        // Stores the address built in register 2 at offset 132 of the structure on entry; the same
        // slot is overwritten with a different address near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        // Register 17 keeps the second argument because register 5 is reused for call arguments;
        // only its bit 0 is read later.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, 69);
        ctx->SetU64(31, 0x2D19A4);
        // This load runs before the call below and becomes its first argument, with 69 as the
        // second.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20256));
        sub_00277398(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));

        // When the word at offset 0 is zero, the whole field-driven section is skipped and control
        // goes straight to the closing calls.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Three calls follow one pattern: a word read from offset 4, 8 or 12 is the first
            // argument, and the address of an embedded area at offset 40, 56 or 72 (16 bytes
            // apart) is the second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, 0x2D19BC);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 0x2D19C8);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(31, 0x2D19D4);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
        // Register 4 becomes a flag, 0 here, set to 1 if either the word at offset 96 (88 + 8) or
        // the word at offset 88 is nonzero.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            // The test is captured before the delay-slot copy runs, so moving register 3 into
            // register 5 does not change which way the branch goes.
            bool b_2d1a7c = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Delay slot
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!b_2d1a7c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));

                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Both words being zero leaves the flag at 0 and skips the call.
                    goto L_2D1A80;
                }
            }
            ctx->SetS32(4, 1);
    L_2D1A80:
            bool b_2d1a80 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set to offset 104 here and again after the call, because the call may
            // overwrite it and the next check indexes from it.
            ctx->SetS32(3, ctx->GetS32(16) + 104);

            if (!b_2d1a80)
            {
                // Called with the word at offset 16 and, through the earlier delay-slot copy, the
                // address of offset 88 in register 5.
                ctx->SetU64(31, 0x2D1A08);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
        // Same two-word test as above, applied to offsets 112 and 104; register 5 is left holding
        // the address of offset 104.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool b_2d1aac = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Delay slot
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!b_2d1aac)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));

                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto L_2D1AB4;
                }
            }
            ctx->SetS32(4, 1);
    L_2D1AB4:

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // On the skip path the next field is loaded straight away, so each following test
                // sees the right value whichever branch was taken.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                // sub_0027C518 runs whenever the flag is set, not only when its own argument, the
                // word at offset 20, is nonzero.
                ctx->SetU64(31, 0x2D1A3C);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }

            // The next four blocks share one rule: a nonzero word at offset 24, 28, 32 or 36 is
            // passed as the first argument to its own routine, with the word at offset 124 as the
            // second; a zero word skips that routine.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            else
            {
                ctx->SetU64(31, 0x2D1A50);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            else
            {
                ctx->SetU64(31, 0x2D1A64);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetU64(31, 0x2D1A78);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }

            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x2D1A8C);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027B058(ctx, ram);
            }
        }
        // Runs on both paths; its result in register 2 becomes the first argument of the next
        // call.
        ctx->SetU64(31, 0x2D1A94);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 5880);
        ctx->SetU64(31, 0x2D1AA8);
        // sub_002803B0 gets that result, the address of offset 128, and the constant address
        // 5046272 + 5880 = 5051152.
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        sub_002803B0(ctx, ram);
        // Called with the address of offset 136 and the value 2.
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        ctx->SetU64(31, 0x2D1AB4);
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Bit 0 of the saved second argument decides the last call; for example, 3 makes the call
        // and 2 skips it.
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // The test is taken first, and the delay-slot store of 4978544 (4980736 - 2192) into
        // offset 132 then runs whether or not the call follows.
        bool b_2d1b14 = ctx->GetU64(3) == ctx->GetU64(0);
        // Delay slot
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        if (!b_2d1b14)
        {
            ctx->SetU64(31, 0x2D1AD0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Called with the structure base in register 4.
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16 and 17 and the return address in the reverse of their save order
        // before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control goes back through the dispatcher using the restored register 31, not by a direct
        // C# return to a caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x2D1AE8 - Size: 448 bytes
    // Local stack: 48 bytes
    public static unsafe void sub_002D1AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2D1AE8, ctx, ram)) return;

        // Same 48-byte frame layout as above; register 17 keeps the first argument, the object
        // updated by each case, and register 16 keeps the second, the value being matched.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x2D1B0C);
        ctx->SetS32(4, ctx->GetS32(4) + 5568);
        // Each test calls sub_0047C808 with the matched value and one address built from base
        // 5046272; a zero result in register 2 picks that case. In the first three tests the
        // address is in register 4, and from the fourth on the two arguments trade registers.
        sub_0047C808(ctx, ram);
        // The delay-slot reload of the base into register 4 happens on both paths, because the
        // call left register 4 changed and the next test adds its own offset to the base.
        bool b_2d1ba4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(4, 5046272);
        if (!b_2d1ba4)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x2D1B28);
            ctx->SetS32(7, 1);
            // The first case passes the object and three arguments of 1, then leaves with register
            // 16 restored inline before jumping to the shared restore of register 17.
            sub_002E5FD0(ctx, ram);
            { int _d = 1; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); if (_d != 0) goto L_2D1C90; }
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1B3C);
        ctx->SetS32(4, ctx->GetS32(4) + 5584);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // A match on offset 5584 stores 1 at offset 160 of the object and makes no call.
            ctx->SetS32(2, 1);
            { int _d = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160, ctx->GetU32(2)); if (_d != 0) goto L_2D1C20; }
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1B5C);
        ctx->SetS32(4, ctx->GetS32(4) + 5600);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // A match on offset 5600 clears the word at offset 172 and sets the word at offset 176
            // to 1; the last case reads that word at offset 176.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
            { int _d = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(2)); if (_d != 0) goto L_2D1C20; }
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1B80);
        ctx->SetS32(4, ctx->GetS32(4) + 5624);
        // From this test on, register 5 gets the base back in each delay slot, and the next test
        // adds its offset to it.
        sub_0047C808(ctx, ram);
        bool b_2d1c30 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(5, 5046272);
        if (!b_2d1c30)
        {
            // A match on offset 5624 clears offset 172, then calls sub_0027CD58 with the address
            // of offset 136, address 5046272 + 5920 and 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, ctx->GetS32(17) + 136);
            ctx->SetS32(5, ctx->GetS32(5) + 5920);
            ctx->SetU64(31, 0x2D1BA0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027CD58(ctx, ram);
            // After that call, it writes a zero halfword at 4784128 + 10408 and the value 10 at
            // 4784128 + 10504, two fixed locations outside the object.
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 10);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 10408, (ushort)ctx->GetU32(0));
            { int _d = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(4)); if (_d != 0) goto L_2D1C20; }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1BC4);
        ctx->SetS32(5, ctx->GetS32(5) + 5648);
        sub_0047C808(ctx, ram);
        bool b_2d1c54 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(5, 5046272);
        // The next five cases each pass only the object to one routine; offsets 5696 and 5680 are
        // tested in that order, so the order of tests is kept as it stands.
        if (!b_2d1c54)
        {
            ctx->SetU64(31, 0x2D1BD4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E5C10(ctx, ram);
            { int _d = 1; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); if (_d != 0) goto L_2D1C90; }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1BE8);
        ctx->SetS32(5, ctx->GetS32(5) + 5664);
        sub_0047C808(ctx, ram);
        bool b_2d1c78 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(5, 5046272);
        if (!b_2d1c78)
        {
            ctx->SetU64(31, 0x2D1BF8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E5C50(ctx, ram);
            { int _d = 1; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); if (_d != 0) goto L_2D1C90; }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1C0C);
        ctx->SetS32(5, ctx->GetS32(5) + 5696);
        sub_0047C808(ctx, ram);
        bool b_2d1cb0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(5, 5046272);
        if (!b_2d1cb0)
        {
            ctx->SetU64(31, 0x2D1C1C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E5C90(ctx, ram);
            { int _d = 1; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); if (_d != 0) goto L_2D1C90; }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1C30);
        ctx->SetS32(5, ctx->GetS32(5) + 5680);
        sub_0047C808(ctx, ram);
        bool b_2d1ce8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(5, 5046272);
        if (!b_2d1ce8)
        {
            ctx->SetU64(31, 0x2D1C40);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E5D30(ctx, ram);
            { int _d = 1; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); if (_d != 0) goto L_2D1C90; }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1C54);
        ctx->SetS32(5, ctx->GetS32(5) + 5712);
        sub_0047C808(ctx, ram);
        bool b_2d1d20 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(5, 5046272);
        if (!b_2d1d20)
        {
            ctx->SetU64(31, 0x2D1C64);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002D1F10(ctx, ram);
            { int _d = 1; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); if (_d != 0) goto L_2D1C90; }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2D1C78);
        ctx->SetS32(5, ctx->GetS32(5) + 5720);
        sub_0047C808(ctx, ram);
        bool b_2d1d58 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // The last test restores register 16 in its delay slot, so a value that matches none of
        // the ten addresses leaves with no further work.
        if (b_2d1d58)
        {
            goto L_2D1C90;
        }
        // When offset 5720 matches, sub_002E5F10 runs only if the word at offset 176 is nonzero,
        // the word the 5600 case sets to 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // On the zero path register 17 is restored here, so the jump lands past the shared
            // restore of register 17.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            goto L_2D1C8C;
        }
        ctx->SetU64(31, 0x2D1C94);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002E5F10(ctx, ram);
// The three labels are entry points into one restore sequence: the first restores register 16, the
// second register 17, the third only the return address and stack, so each jump skips what its
// path already restored.
L_2D1C20:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
L_2D1C90:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
L_2D1C8C:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x2D1CA8
    // Local stack: 48 bytes
    public static unsafe void sub_002D1CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2D1CA8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The single argument 32 goes to sub_00344028, whose result in register 2 is kept in
        // register 17 as the block to fill and return.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x2D1CC4);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // A zero byte goes at the start of the block before any matching, so a value that matches
        // no address still gets a block with a zero first byte.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 5440);
        ctx->SetU64(31, 0x2D1CDC);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The matching value sits in register 5 and each candidate address in register 4; the
        // first zero result from sub_0047C808 picks one branch, and the tests are nested so that
        // at most one fill call runs.
        bool b_2d1d3c = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay slot
        ctx->SetS32(4, 5046272);
        if (!b_2d1d3c)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2D1CF4);
            // The first match copies from address 5046272 - 840 through sub_0047C954 and is the
            // only case not using sub_003D6990.
            ctx->SetS32(5, ctx->GetS32(5) + -840);
            sub_0047C954(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2D1D08);
            ctx->SetS32(4, ctx->GetS32(4) + 5480);
            sub_0047C808(ctx, ram);
            bool b_2d1d68 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Delay slot
            ctx->SetS32(4, 5046272);
            if (!b_2d1d68)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The remaining matches all call sub_003D6990 with the block, address 5046272 +
                // 5928 and a count that differs by case: 2, 448, 384, 40 or 128, for the offsets
                // 5480, 5456, 5496, 5520 and 5544 in turn.
                ctx->SetS32(5, ctx->GetS32(5) + 5928);
                ctx->SetU64(31, 0x2D1D24);
                ctx->SetS32(6, 2);
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2D1D38);
                ctx->SetS32(4, ctx->GetS32(4) + 5456);
                sub_0047C808(ctx, ram);
                bool b_2d1da4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Delay slot
                ctx->SetS32(4, 5046272);
                if (!b_2d1da4)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 5928);
                    ctx->SetU64(31, 0x2D1D54);
                    ctx->SetS32(6, 448);
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2D1D68);
                    ctx->SetS32(4, ctx->GetS32(4) + 5496);
                    sub_0047C808(ctx, ram);
                    bool b_2d1dd0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Delay slot
                    ctx->SetS32(4, 5046272);
                    if (!b_2d1dd0)
                    {
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 5928);
                        ctx->SetU64(31, 0x2D1D84);
                        ctx->SetS32(6, 384);
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2D1D98);
                        ctx->SetS32(4, ctx->GetS32(4) + 5520);
                        sub_0047C808(ctx, ram);
                        bool b_2d1e00 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Delay slot
                        ctx->SetS32(4, 5046272);
                        if (!b_2d1e00)
                        {
                            ctx->SetS32(5, 5046272);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + 5928);
                            ctx->SetU64(31, 0x2D1DB4);
                            ctx->SetS32(6, 40);
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2D1DC8);
                            ctx->SetS32(4, ctx->GetS32(4) + 5544);
                            sub_0047C808(ctx, ram);
                            bool b_2d1e28 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // Delay slot
                            ctx->SetS32(5, 5046272);
                            // Register 5 was already reloaded with the base in the delay slot
                            // above, so only the offset is added here.
                            if (!b_2d1e28)
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 5928);
                                ctx->SetU64(31, 0x2D1DE0);
                                ctx->SetS32(6, 128);
                                sub_003D6990(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        ctx->SetU64(31, 0x2D1DE8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Every path, matched or not, passes the block to sub_0047CA6C before returning.
        sub_0047CA6C(ctx, ram);
        // The block pointer goes back in register 2 as the result, after the call has used that
        // register.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
