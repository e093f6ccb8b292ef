/*
 * Walks a list of 12-byte entries and passes each entry whose adjusted position falls inside a
 * window to a per-entry handler, working entirely on a CpuContext register file and emulated RAM
 * accessed through Ps2Memory. sub_0010B348 saves its registers on the register-29 stack and looks
 * up a record through sub_0040D9C0. It then sets or clears bit 128 of the word at offset 1708 of
 * the object in register 4, and scans the entries forward or backward depending on register 8. For
 * each selected entry it calls sub_0010B530, which reads the entry's kind word and dispatches
 * through a table of target addresses to one of several handlers. Both methods restore their saved
 * registers from the stack and finish through RuntimeDispatcher.OnReturn with register 31.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0010B348(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(1094472u, ctx, ram)) return;
        // Reserves 160 bytes on the register-29 stack; the saves below and the restore block at
        // the end use the same offsets, 16 through 144 with register 31 at offset 0, so a change
        // to the frame must move both sides together.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Arguments are copied into saved registers before calls clobber them: 9 into 16, 8 into
        // 17, 4 into 18 (the object), 6 into 19 and 7 into 20 (window value and width); adding
        // register 0 is a plain copy.
        ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // Builds a constant address in register 4 from a high part plus the low offset added two
        // steps later, as the first argument of sub_0040D9C0.
        ctx->SetS32(4, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        // Registers 21 (entry count) and 23 (list header pointer) start at zero, so a null lookup
        // result leaves both scans with nothing to do.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 31 holds the return address for the call; callees return through it, as
        // sub_0010B530's own epilogue shows, which is why it was saved to the stack first.
        ctx->SetU64(31, 1094560ul);
        // The second argument is dereferenced: register 5 arrives holding an address and is
        // replaced by the word stored there.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        RecompiledFunctions.sub_0040D9C0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The lookup result stays in register 4 and is tested for zero; the backward scan reuses
        // it unchanged to read the word at offset 20.
        bool branchCond_1 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(4) + 152);
        if (!branchCond_1)
        {
            // With a non-null result, the list header sits at result+152: its first word is the
            // entries' base address and the word at +156 is the entry count.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Register 9's copy decides bit 128 of the word at object+1708: exactly 1 sets the bit,
        // any other value clears it.
        ctx->SetS32(2, 1);
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
            ctx->SetU64(2, ctx->GetU64(2) | 128);
            // The jump is always taken after the store, so the clearing code below runs only when
            // register 16 is not 1.
            int delay_1 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1708u, ctx->GetU32(2));
            if (delay_1 != 0) { goto L_FlagsStored; }
        }
        // Forms the mask 0xFFFFFF7F: -65536 sets the upper bits and OR with 65407 (0xFF7F) fills
        // the low half except bit 7, so the AND clears only bit 128.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65407);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1708u, ctx->GetU32(3));
    L_FlagsStored:;
        // A zero register 8 selects the forward scan from index 0; otherwise control drops to the
        // backward scan from the last index.
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            // A count of zero or less returns at once; register 16 becomes the entry index and 17
            // the byte offset of the current entry.
            bool branchCond_2 = ctx->GetS64(21) <= 0;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if(branchCond_2) { goto L_Return; }
            // Register 30 holds 400, subtracted from an entry's first word when its kind is 5;
            // register 22 is the exclusive window end, start (19) plus width (20).
            ctx->SetS32(30, 400);
            ctx->SetS32(22, ctx->GetS32(19) + ctx->GetS32(20));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            bool branchCond_5;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(17));
                // Each entry is read as word 0 (position) and word 4 (kind). XOR with 5 is zero
                // exactly when the kind is 5, which keeps the 400 adjustment; other kinds subtract
                // 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) ^ 5);
                if (ctx->GetU64(3) != 0u)
                {
                    ctx->SetU64(4, ctx->GetU64(0));
                }
                // A negative adjusted position is clamped to 0 and the negative amount goes to
                // register 7 as the handler's fourth argument; otherwise register 7 is 0.
                ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(4));
                bool branchCond_3 = ctx->GetS64(3) >= 0;
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchCond_3)
                {
                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Entries below the window start are skipped; with a non-negative width, entries
                // at or past start+width are skipped too, while a negative width leaves the window
                // open-ended. Example: position 1000, kind 5, start 500, width 200 gives 600,
                // inside [500, 700), so the entry is handled.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(19) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                else
                {
                    bool branchCond_4 = ctx->GetS64(20) < 0;
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(22) ? 1 : 0));
                    if (!branchCond_4 && ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    else
                    {
                        // The handler receives the object in register 4, the entry address still
                        // in register 5, the index in 6 and the clamped remainder in 7.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 1094744ul);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        RecompiledFunctions.sub_0010B530(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                }
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                branchCond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The offset advances by 12 bytes, the entry size, while the index drives the loop
                // until it reaches the count.
                ctx->SetS32(17, ctx->GetS32(17) + 12);
            } while (branchCond_5);
            // Register 16 is restored here, so the jump goes past the matching restore at
            // L_Return.
            int delay_2 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (delay_2 != 0) { goto L_ReturnS0Restored; }
        }
        // The backward scan measures from the word at offset 20 of the lookup result, or from 0
        // when the result was null; register 19 becomes that value minus the window argument.
        bool branchCond_6 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond_6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        }
        // The start index is count-1, and a negative value (count zero) returns immediately.
        // Register 17 becomes index*12, the byte offset of the last entry, and the multiply also
        // updates LO and HI.
        ctx->SetS32(16, ctx->GetS32(21) + -1);
        bool branchCond_7 = ctx->GetS64(16) < 0;
        ctx->SetS32(19, ctx->GetS32(2) - ctx->GetS32(19));
        if(branchCond_7) { goto L_Return; }
        ctx->SetS32(2, 12);
        ctx->SetS32(22, 400);
        var rawMuln_0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)rawMuln_0; ctx->HI = (ulong)(int)(rawMuln_0 >> 32); ctx->SetS32(17, (int)rawMuln_0);
        // Register 21 becomes the exclusive lower bound, register 19 minus the width.
        ctx->SetS32(21, ctx->GetS32(19) - ctx->GetS32(20));
        bool branchCond_10;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(3, ctx->GetU64(3) ^ 5);
            if (ctx->GetU64(3) != 0u)
            {
                ctx->SetU64(4, ctx->GetU64(0));
            }
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(4));
            bool branchCond_8 = ctx->GetS64(3) >= 0;
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond_8)
            {
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Here the window is (register 21, register 19]: entries above 19 are skipped, and
            // with a non-negative width so are entries at or below 21. Example: offset-20 word
            // 1000, argument 300, width 200 gives (500, 700]; 600 is handled, 400 and 800 are not.
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(3) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(16, ctx->GetS32(16) + -1);
            }
            else
            {
                bool branchCond_9 = ctx->GetS64(20) < 0;
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(3) ? 1 : 0));
                if (!branchCond_9 && ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1094896ul);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    RecompiledFunctions.sub_0010B530(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                }
            }
            // The condition tests the decremented index, so index 0 is the last entry processed.
            branchCond_10 = ctx->GetS64(16) >= 0;
            ctx->SetS32(17, ctx->GetS32(17) + -12);
        } while (branchCond_10);
    // L_Return restores register 16; L_ReturnS0Restored skips it for the forward path, which
    // already did.
    L_Return:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    L_ReturnS0Restored:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The frame is released only after all restores, since they address the stack through
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0010B530(CpuContext* ctx, byte* ram)
    {
        // Skips the whole body when the entry check returns true.
        if (RuntimeDispatcher.CheckEntry(1094960u, ctx, ram)) return;
        // 80-byte frame: register 16 at +64, 17 at +48, 18 at +32, return address at +16, and a
        // one-word local at +0 that starts as zero.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 16 is saved before the read below overwrites it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Adding 4294944412 to a 32-bit address wraps, acting as a subtraction of 22884 from the
        // constant in register 2; the word found there leads to the word at +1736 loaded into
        // register 16 for one case.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // The entry's kind (word at +4) picks the handler; the unsigned compare sends any kind of
        // 23 or more, negative values included, straight to the epilogue with no action.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 23u ? 1 : 0));
        bool branchCond_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736u));
        if (!branchCond_1)
        {
            ctx->SetS32(2, 4849664);
            // The kind is scaled by 4 to index a table of 32-bit target addresses at a constant
            // location; each listed target maps to a label below.
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 30112);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 1095044u: goto L_0010B584;
                case 1095064u: goto L_0010B598;
                case 1095104u: goto L_0010B5C0;
                case 1095180u: goto L_0010B60C;
                case 1095236u: goto L_0010B644;
                case 1095280u: goto L_0010B670;
                case 1095368u: goto L_0010B6C8;
                case 1095376u: goto L_0010B6D0;
                case 1095388u: goto L_0010B6DC;
            }
            // A target that matches no listed label goes to RuntimeDispatcher.JumpIndirect, and
            // the method returns at once without running the epilogue here.
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
        L_0010B584:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 1095056ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            RecompiledFunctions.sub_0011FD20(ctx, ram);
            int delay_1 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delay_1 != 0) { goto L_0010B6E0; }
        L_0010B598:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 392u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 396u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            uint tmp_2 = ctx->GetU32(3);
            ctx->SetU64(31, 1095096ul);
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 192u));
            RuntimeDispatcher.CallIndirect(tmp_2, ctx, ram);
            int delay_2 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delay_2 != 0) { goto L_0010B6E0; }
        L_0010B5C0:
            ctx->SetU64(31, 1095112ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            RecompiledFunctions.sub_003E0188(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(17) + 392);
            // Words at object+396 and +400 act as an end pointer and a limit: when end is below
            // the limit (unsigned), the value is written at end and end advances by 4. For
            // example, end 1000 and limit 1008 store at 1000 and leave end at 1004.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 396u));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 396u, ctx->GetU32(3));
                int delay_3 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (delay_3 != 0) { goto L_0010B6DC; }
            }
            // With no room left, sub_0011CBC0 receives object+392, the current end and the address
            // of the stack local holding the value.
            ctx->SetU64(31, 1095172ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            RecompiledFunctions.sub_0011CBC0(ctx, ram);
            int delay_4 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delay_4 != 0) { goto L_0010B6E0; }
        L_0010B60C:
            ctx->SetS32(5, 4849664);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1095196ul);
            ctx->SetS32(5, ctx->GetS32(5) + 30080);
            RecompiledFunctions.sub_00455030(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1095212ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_00455140(ctx, ram);
            // A zero result from sub_00455140 ends the case; otherwise the object and that result
            // go to sub_0011FC48.
            bool branchCond_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if(branchCond_3) { goto L_0010B6DC; }
            ctx->SetU64(31, 1095228ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0011FC48(ctx, ram);
            int delay_5 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delay_5 != 0) { goto L_0010B6E0; }
        L_0010B644:
            ctx->SetU64(31, 1095244ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            RecompiledFunctions.sub_001DCBA0(ctx, ram);
            ctx->SetU64(31, 1095252ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0024D720(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
            uint tmp_4 = ctx->GetU32(5);
            ctx->SetU64(31, 1095272ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_4, ctx, ram);
            int delay_6 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delay_6 != 0) { goto L_0010B6E0; }
        L_0010B670:
            ctx->SetS32(4, 5767168);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(4, ctx->GetS32(4) + 8320);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1095304ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            RecompiledFunctions.sub_004127F8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if(ctx->GetU64(16) == ctx->GetU64(0)) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); goto L_0010B6E0; }
            // The word at +24 minus the word at +20, shifted right by 3, counts 8-byte elements;
            // for example, 1000 and 1024 give 3. Only a non-zero count calls sub_0011FB48 with the
            // object, the result and the entry's kind.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            bool branchCond_5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!branchCond_5)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(31, 1095352ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                RecompiledFunctions.sub_0011FB48(ctx, ram);
            }
            // sub_004525B8 receives the result whether or not the count was zero.
            ctx->SetU64(31, 1095360ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            RecompiledFunctions.sub_004525B8(ctx, ram);
            int delay_7 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delay_7 != 0) { goto L_0010B6E0; }
        L_0010B6C8:
            int delay_8 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            if (delay_8 != 0) { goto L_0010B6DC; }
        L_0010B6D0:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1095388ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            RecompiledFunctions.sub_00121178(ctx, ram);
        }
    // Paths arriving here still need register 16 restored; those jumping to L_0010B6E0 have
    // already restored it.
    L_0010B6DC:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    L_0010B6E0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The frame is freed after the restores, and control returns through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
