/*
 * Runs one guest routine against the emulated register file in ctx and guest RAM, taking an object
 * pointer in register 4 and a mode number in register 5. Unless one probe call returns zero and a
 * second returns nonzero, it restores registers and returns at once. Otherwise it builds five
 * 4-byte slots in its frame and, for modes 5 to 8, fills one or two of them and pairs each with a
 * code word (30, 31 or 33). It then runs each pair through a call chain, and on success it issues
 * a search and a mode-specific report. Every path that built the slots walks them backwards to
 * release them before the saved registers and the 240-byte frame are restored.
 */
using System.Buffers;
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 0x0028D7C0
    public static void sub_0028D7C0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry itself, none of the guest state below is touched.
        if (RuntimeDispatcher.CheckEntry(0x0028D7C0, ctx, ram))
            return;
        // Frame layout: code words at sp+0..19, slots at sp+32..51, end-of-slots pointer at sp+64,
        // saved registers at sp+80..239.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Callee-saved registers are stored as full 128-bit values so their upper halves survive
        // the calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(20));
        // Adding register 0 copies the value, because register 0 always reads as zero; register 19
        // keeps the mode for both switches.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(31));
        // Before each call, register 31 gets the guest address just past the call site, as a MIPS
        // jal would set it.
        ctx->SetU64(31, 0x0028D7F8UL);
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00143C58(ctx, ram);
        // Register 16 is reloaded before the early exit, which is why l_restore starts at register
        // 17.
        bool branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224U));
        if (!branchCond) goto l_restore;
        ctx->SetU64(31, 0x0028D808UL);
        sub_0012A4B0(ctx, ram);
        // Register 23 keeps this result for the later sub_001F9DB8 calls; if it is zero, the
        // routine ends with nothing allocated.
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        branchCond = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(29) + 52);
        if (branchCond) goto l_reloadS0;
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        // sp+52 is one past the fifth slot (32 + 5*4); it is saved so each release walk can start
        // from the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(2));
        ctx->SetS32(17, 4);
        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(30, 4980736);
        ctx->SetS32(18, -1);
        bool branchCond2;
        // Register 17 counts 4,3,2,1,0 and the loop stops once it reaches -1, so sub_003DE498 runs
        // on exactly five slots, sp+32 through sp+48.
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028D83CUL);
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            sub_003DE498(ctx, ram);
            branchCond2 = ctx->GetU64(17) != ctx->GetU64(18);
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (branchCond2);
        ctx->SetS32(21, 30);
        ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(18, 4);
        bool branchCond3;
        // Five passes (register 18 from 4 down to 0) write code 30 into sp+0..16 and give every
        // slot the same constant argument through sub_003DE5E0.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(21));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(30) + 22472);
            ctx->SetU64(31, 0x0028D86CUL);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_003DE5E0(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            branchCond3 = ctx->GetS64(18) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (branchCond3);
        ctx->SetS32(2, 6);
        branchCond = ctx->GetU64(19) == ctx->GetU64(2);
        // Mode 6 is tested first, then the "below 7" flag splits 5 from 7 and 8; any other mode
        // skips naming and goes straight to release.
        ctx->SetU64(2, ctx->GetS64(19) < 7L ? 1UL : 0UL);
        if (branchCond) goto l_mode6;
        branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5);
        if (branchCond) goto l_modeAbove6;
        branchCond = ctx->GetU64(19) == ctx->GetU64(2);
        // This loads the end pointer for the release walk used by the fall-through; the mode 5
        // path overwrites register 16 later anyway.
        ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
        if (branchCond) goto l_mode5;
        goto l_freeNames;
    l_modeAbove6:
        ctx->SetS32(2, 7);
        branchCond = ctx->GetU64(19) == ctx->GetU64(2);
        ctx->SetS32(2, 8);
        if (branchCond) goto l_mode7;
        branchCond = ctx->GetU64(19) == ctx->GetU64(2);
        ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
        if (branchCond) goto l_mode8;
        goto l_freeNames;
    // Modes 5, 6 and 8 each set one pair: a code at sp+0 and a constant argument for the first
    // slot, with distinct offsets.
    l_mode5:
        ctx->SetS32(2, 30);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(5) + 28072);
        goto l_setSingleName;
    l_mode6:
        ctx->SetS32(2, 30);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(5) + 28088);
        goto l_setSingleName;
    // Mode 7 sets two pairs: code 30 for slot sp+32 and code 31 for slot sp+36, both with the same
    // constant, so register 21 becomes 2.
    l_mode7:
        ctx->SetS32(16, 4980736);
        ctx->SetS32(2, 30);
        ctx->SetS32(16, ctx->GetS32(16) + 28104);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028D8FCUL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        sub_003DE5E0(ctx, ram);
        ctx->SetS32(21, 2);
        ctx->SetS32(2, 31);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
        ctx->SetU64(31, 0x0028D914UL);
        ctx->SetS32(4, ctx->GetS32(29) + 36);
        sub_003DE5E0(ctx, ram);
        // Register 18 is cleared here and becomes the "any pair succeeded" flag.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        goto l_applyNames;
    l_mode8:
        ctx->SetS32(2, 33);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(5) + 28120);
    l_setSingleName:
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028D938UL);
        // Register 21 holds the number of filled pairs that l_applyNames will visit.
        ctx->SetS32(21, 1);
        sub_003DE5E0(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        goto l_applyNames;
    l_freeNames:
        if (ctx->GetU64(22) == ctx->GetU64(16)) goto l_reloadS0;
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        bool branchCond4;
        do
        {
            ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x0028D95CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            branchCond4 = ctx->GetU64(22) != ctx->GetU64(16);
            ctx->SetS32(16, ctx->GetS32(16) + -4);
        } while (branchCond4);
        goto l_reloadS0;
    // For each pair i, code word sp+4*i goes to sub_00129EC8, and its result plus slot sp+32+4*i
    // go to sub_0024ECB8.
    l_applyNames:
        if (ctx->GetU64(21) != ctx->GetU64(0))
        {
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            bool branchCond6;
            do
            {
                ctx->SetU64(31, 0x0028D988UL);
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                sub_00129EC8(ctx, ram);
                ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                ctx->SetU64(31, 0x0028D994UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024ECB8(ctx, ram);
                // Only a strictly positive result is passed with register 23 to sub_001F9DB8 and
                // sets the success flag; zero or negative leaves the flag alone.
                branchCond = ctx->GetS64(2) <= 0L;
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (!branchCond)
                {
                    ctx->SetU64(31, 0x0028D9A4UL);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_001F9DB8(ctx, ram);
                    ctx->SetS32(18, 1);
                }
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                branchCond6 = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (branchCond6);
        }
        // With no success, the report is skipped and register 16 is set to the end pointer for the
        // release walk.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
        }
        else
        {
            // The word at offset 920 of the register-4 object must be nonzero for the search;
            // otherwise control falls through to the report with register 2 set to 6.
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 920U));
            branchCond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, 4980736);
            if (!branchCond)
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
                goto l_findTest;
            l_findNext:
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            l_findTest:
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(21) ? 1UL : 0UL);
                branchCond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 6);
                if (branchCond) goto l_reportMode;
                ctx->SetU64(31, 0x0028D9F0UL);
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 920U));
                // sub_00295450 is called again for each candidate, and its result is compared with
                // the current code word.
                sub_00295450(ctx, ram);
                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    goto l_findNext;
                }
                // The first match ends the search: sub_002907D8 gets the same offset-920 word, and
                // then sub_00279D38 gets a constant in register 4 with registers 5 to 8 zeroed.
                ctx->SetU64(31, 0x0028DA04UL);
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 920U));
                sub_002907D8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(18) + 28136);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028DA1CUL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
            }
            // Register 2 has to be 6 before l_reportMode, because the first comparison there reads
            // it; the jump at l_findTest sets it the same way.
            ctx->SetS32(2, 6);
        l_reportMode:
            branchCond = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(19) < 7L ? 1UL : 0UL);
            if (branchCond) goto l_reportMode6;
            branchCond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5);
            if (branchCond) goto l_reportModeAbove6;
            branchCond = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
            if (branchCond) goto l_reportMode5;
            goto l_freeNamesAfterReport;
        l_reportModeAbove6:
            ctx->SetS32(2, 7);
            branchCond = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetS32(2, 8);
            if (branchCond) goto l_reportMode7;
            branchCond = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
            if (branchCond) goto l_reportMode8;
            goto l_freeNamesAfterReport;
        l_reportMode5:
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 28152);
            goto l_lookupMessage;
        l_reportMode6:
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 28176);
            goto l_lookupMessage;
        l_reportMode7:
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 28200);
        // All three modes share this tail: sub_0034A810 receives two constants and a zero third
        // argument.
        l_lookupMessage:
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 0x0028DA94UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            branchCond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // A zero lookup result gives a zero second argument; otherwise the word it points to
            // is passed on.
            if (!branchCond)
                ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, 4980736);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028DAB0UL);
            ctx->SetS32(6, ctx->GetS32(6) + 22904);
            // The report goes to sub_0028D5C8 with the register-4 object, the looked-up word and a
            // fixed constant, and then register 16 is reset to the end pointer.
            sub_0028D5C8(ctx, ram);
            ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
            goto l_freeNamesAfterReport;
        // Mode 8 repeats the lookup and report inline with its own offset instead of jumping to
        // l_lookupMessage.
        l_reportMode8:
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 28224);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 0x0028DAD0UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            branchCond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond)
                ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, 4980736);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028DAECUL);
            ctx->SetS32(6, ctx->GetS32(6) + 22904);
            sub_0028D5C8(ctx, ram);
            ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
        }
    l_freeNamesAfterReport:
        if (ctx->GetU64(22) == ctx->GetU64(16)) goto l_reloadS0;
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        bool branchCond11;
        do
        {
            ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x0028DB0CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            branchCond11 = ctx->GetU64(22) != ctx->GetU64(16);
            ctx->SetS32(16, ctx->GetS32(16) + -4);
        } while (branchCond11);
    // Paths that passed the first probe return here with register 16 possibly changed, so it is
    // reloaded before the shared restore.
    l_reloadS0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224U));
    l_restore:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        // The return address saved at entry is restored, so the value set before the last inner
        // call is discarded.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Freeing the frame before handing the restored register 31 to the dispatcher leaves the
        // stack pointer exactly as it was at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
