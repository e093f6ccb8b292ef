/*
 * Runs one guest routine on the CpuContext registers and emulated RAM. It saves registers 16–18
 * and the return address in a 64-byte stack frame, copies the three incoming arguments into those
 * registers and calls sub_0047C808. If that call returns zero, a word at offset 156 of the first
 * argument's structure picks an address from a table in RAM, and the switch maps that address to a
 * handler block. Most handlers look up a value, pass it with the third argument to sub_003DFCA0
 * and may then call sub_0027A1D0. Paths that finish normally end with three calls on the third
 * argument, restore the frame and pass the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers are read and written only through ctx, and every guest memory access goes through
    /// Ps2Memory with ram, so the method keeps no state of its own between calls.
    /// </summary>
    public static unsafe void sub_00290B28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns before any
        // register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x00290B28u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: it drops by 64 to open a frame that the end of
        // the method releases by adding 64 back. The frame holds the return address at offset 0
        // and three 128-bit saves at 16, 32 and 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Registers 16–18 are saved as full 128-bit values before they are overwritten, because
        // the ending reloads them from these same slots; a change to the frame layout must be made
        // at both sites.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Adding register 0 copies a register, since register 0 reads as zero under the MIPS
        // convention. Register 16 keeps the first argument for the whole method because register 4
        // is reused for call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 keeps the second argument. Register 5 itself is left intact, so the call
        // below still receives the incoming second argument in register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        // The return address is saved at offset 0 because each call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Before each call, register 31 is loaded with the guest address just past that call site,
        // as a MIPS jal would do. The ending reloads register 31 from the stack, so these values
        // matter only to the callees.
        ctx->SetU64(31, 0x00290B54UL);
        // 4980736 is 0x004C0000, and adding 25360 (0x6310) gives 0x004C6310 as the first argument
        // to sub_0047C808.
        ctx->SetS32(4, ctx->GetS32(4) + 25360);
        sub_0047C808(ctx, ram);
        // A nonzero result from sub_0047C808 leads to l130. Register 4 is set to 0x004C0000 on
        // both paths because l130 adds its own offset to it.
        bool label0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 0x004C0000);
        if (label0) goto l130;
        // With a zero result, the word at offset 156 of the first argument's structure selects the
        // handler.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u)));
        // Subtracting 12 and then comparing the result unsigned against 31 accepts only original
        // values 12 through 42 in one test, because a value below 12 becomes a huge unsigned
        // number and fails. For example, 15 gives index 3, which passes.
        ctx->SetS32(4, ctx->GetS32(2) + -12);
        ctx->SetU64(3, ctx->GetU64(4) < 31UL ? 1UL : 0UL);
        bool label1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 0x004C0000);
        // Out-of-range values skip every handler and go straight to the shared ending at l126.
        if (label1) goto l126;
        // The index is multiplied by 4 and added to 0x004C0000 + 30640 = 0x004C77B0, so index 3
        // reads the 32-bit table entry at 0x004C77BC.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(4)) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 30640);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // The loaded entry is a guest code address. Each known address maps to a block below, and
        // the entry 0x00291070 maps directly to the shared ending.
        switch (ctx->GetU32(4)) {
        case 0x00290B88: goto l5;
        case 0x00290BE0: goto l9;
        case 0x00290CC0: goto l37;
        case 0x00290D38: goto l43;
        case 0x00290D8C: goto l49;
        case 0x00290DE4: goto l60;
        case 0x00290E3C: goto l71;
        case 0x00290EE8: goto l82;
        case 0x00290F40: goto l93;
        case 0x00290F94: goto l110;
        case 0x00290FEC: goto l115;
        case 0x00291070: goto l126;
        // Any other table value is handed to RuntimeDispatcher.JumpIndirect, and the method
        // returns at once without restoring registers 16–18, 29 or 31 here.
        default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    // Each lookup block follows one pattern. Register 4 becomes 0x00510000 + 19760 = 0x00514D30,
    // register 5 becomes 0x004C0000 plus a block-specific offset (25912 here) and register 6 is
    // set to 0, and then sub_0034A810 is called.
    l5:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 25912);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290BA0UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        // Register 5 defaults to 0 and is replaced by the word at the returned address only when
        // sub_0034A810 returns nonzero, so a zero result is never read through.
        bool label2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label2) goto l8;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l8:;
        ctx->SetU64(31, 0x00290BB4UL);
        // sub_003DFCA0 receives the third argument (register 18) in register 4 and the looked-up
        // word, or 0, in register 5.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        // The final call happens only if the word at offset 0 and the word at offset 28 of the
        // first argument's structure are both nonzero; if either is zero, control skips to l126.
        // For that call, register 5 is set to 0x004C0000 + 25392 = 0x004C6330.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label3) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        // Register 6 gets a 32-bit constant in two halves: this line sets the upper 16 bits and
        // the OR below fills the low 16 (36013 = 0x8CAD), giving 0xAA628CAD here. Register 7 gets
        // the word at offset 124.
        ctx->SetS32(6, -1436418048);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        // The flag is always 1, so this branch is always taken and control reaches the shared call
        // at l124. The other lookup blocks end the same way, and the last one falls straight into
        // l124.
        int label4 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 36013UL);
        if (label4 != 0) goto l124;
    // This handler first calls sub_00143C58. A nonzero result selects the lookup at l19 (offset
    // 26264), and a zero result leads to a second test that picks l19 or l30 (offset 26320).
    l9:;
        ctx->SetU64(31, 0x00290BE8UL);
        sub_00143C58(ctx, ram);
        bool label5 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x00510000);
        if (label5) goto l19;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x88u)));
        bool label6 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 2 is cleared before the branch, so when the word at offset 0x88 is zero, l18
        // sees a zero result and takes l30.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (label6) goto l18;
        ctx->SetU64(31, 0x00290C04UL);
        // sub_00142EE8 receives the word at offset 0x88 in register 4. Adding 136 to its result
        // forms the first argument for sub_001249A0, and the value that call returns decides the
        // branch at l18.
        sub_00142EE8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(2) + 136);
        ctx->SetU64(31, 0x00290C10UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
    l18:;
        bool label7 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is preset to 0x00510000 on both sides of the branch because l19 and l30 each
        // add 19760 to it.
        ctx->SetS32(4, 0x00510000);
        if (label7) goto l30;
    l19:;
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26264);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290C2CUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label8) goto l24;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l24:;
        ctx->SetU64(31, 0x00290C40UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label9 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label9) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -931069952);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label10 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 12910UL);
        if (label10 != 0) goto l124;
    // Reached when both the first call of this handler and the test at l18 give zero. It differs
    // from l19 only in the lookup offset and the constant placed in register 6.
    l30:;
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26320);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290C80UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label11) goto l36;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l36:;
        ctx->SetU64(31, 0x00290C94UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label12) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -244056064);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label13 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 41242UL);
        if (label13 != 0) goto l124;
    // This handler repeats the offset-0x88 test from l9, but when that test gives zero it skips to
    // the shared ending instead of doing a lookup.
    l37:;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x88u)));
        bool label14 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (label14) goto l6061;
        ctx->SetU64(31, 0x00290CD4UL);
        sub_00142EE8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(2) + 136);
        ctx->SetU64(31, 0x00290CE0UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
    l6061:;
        bool label15 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 0x00510000);
        if (label15) goto l126;
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26296);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290CFCUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label16 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label16) goto l6069;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l6069:;
        ctx->SetU64(31, 0x00290D10UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label17 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label17) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool label18 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 1582039040);
        if (label18) goto l126;
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label19 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 22443UL);
        if (label19 != 0) goto l124;
    // Handlers l43, l49, l60, l82, l93, l110 and l115 repeat the l5 pattern and differ only in the
    // lookup offset added to register 5 and the constant built in register 6.
    l43:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26224);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290D50UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label20 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label20) goto l48;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l48:;
        ctx->SetU64(31, 0x00290D64UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label21 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label21) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool label22 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 571015168);
        if (label22) goto l126;
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label23 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 53287UL);
        if (label23 != 0) goto l124;
    l49:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26240);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290DA4UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label24 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label24) goto l54;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l54:;
        ctx->SetU64(31, 0x00290DB8UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label25 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label25) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -907608064);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label26 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 42188UL);
        if (label26 != 0) goto l124;
    l60:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26352);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290DFCUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label27 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label27) goto l65;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l65:;
        ctx->SetU64(31, 0x00290E10UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label28 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label28) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -212074496);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label29 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 36131UL);
        if (label29 != 0) goto l124;
    // This handler chooses one of two lookups: offset 26368 when sub_001249A0 returns nonzero, and
    // 26384 when it returns zero or the word at offset 0x88 is zero. Both lookups then meet at
    // l6048.
    l71:;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x88u)));
        bool label30 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (label30) goto l6023;
        ctx->SetU64(31, 0x00290E50UL);
        sub_00142EE8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(2) + 136);
        ctx->SetU64(31, 0x00290E5CUL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
    l6023:;
        bool label31 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 0x00510000);
        if (label31) goto l6078;
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26368);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290E78UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label32 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label32) goto l6038;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l6038:;
        ctx->SetU64(31, 0x00290E8CUL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        // Always taken, so the nonzero path jumps over the other lookup to the shared tests at
        // l6048.
        int label33 = 1;
        ctx->SetS32(2, 0x004C0000);
        if (label33 != 0) goto l6048;
    l6078:;
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26384);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290EA8UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label34 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label34) goto l6076;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l6076:;
        ctx->SetU64(31, 0x00290EBCUL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(2, 0x004C0000);
    // Both lookups arrive here with register 2 = 0x004C0000, so register 5 becomes 0x004C6330 as
    // in the other handlers. Register 3 takes over the offset-0 test because register 2 is in use.
    l6048:;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label35 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 25392);
        if (label35) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -247922688);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label36 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 30248UL);
        if (label36 != 0) goto l124;
    l82:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26408);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290F00UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label37 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label37) goto l87;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l87:;
        ctx->SetU64(31, 0x00290F14UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label38 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label38) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -476381184);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label39 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 17191UL);
        if (label39 != 0) goto l124;
    l93:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26424);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290F58UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label40 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label40) goto l98;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l98:;
        ctx->SetU64(31, 0x00290F6CUL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label41 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label41) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool label42 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 292945920);
        if (label42) goto l126;
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label43 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 40366UL);
        if (label43 != 0) goto l124;
    l110:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26440);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00290FACUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label44 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label44) goto l113;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l113:;
        ctx->SetU64(31, 0x00290FC0UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label45 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label45) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -2066939904);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        int label46 = 1;
        ctx->SetU64(6, ctx->GetU64(6) | 2462UL);
        if (label46 != 0) goto l124;
    l115:;
        ctx->SetS32(4, 0x00510000);
        ctx->SetS32(5, 0x004C0000);
        ctx->SetS32(5, ctx->GetS32(5) + 26456);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x00291004UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool label47 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (label47) goto l120;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    l120:;
        ctx->SetU64(31, 0x00291018UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 0x004C0000);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool label48 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 25392);
        if (label48) goto l126;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto l126;
        ctx->SetS32(6, -1408696320);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        // The last lookup block has no jump; after it loads register 6 it falls straight into
        // l124.
        ctx->SetU64(6, ctx->GetU64(6) | 46248UL);
    // This is the shared call for every lookup block. Register 4 holds the word at offset 28,
    // register 5 holds 0x004C6330, register 6 holds the block's constant and register 7 holds the
    // word at offset 124. Register 8 is cleared here before sub_0027A1D0 is called.
    l124:;
        ctx->SetU64(31, 0x00291048UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        goto l126;
    // Taken when the first sub_0047C808 call returned nonzero. sub_0047C808 is called with the
    // second argument in register 5 and 0x004C0000 + 30576 = 0x004C7770 in register 4. Only a
    // nonzero result leads to a second call with 0x004C7780.
    l130:;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029105CUL);
        ctx->SetS32(4, ctx->GetS32(4) + 30576);
        sub_0047C808(ctx, ram);
        bool label49 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 0x004C0000);
        if (label49) goto l126;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00291070UL);
        ctx->SetS32(4, ctx->GetS32(4) + 30592);
        sub_0047C808(ctx, ram);
    // Every path that completes normally ends here. sub_003DFC40, sub_002753B8 and sub_003DFC40
    // again each receive the third argument, and register 4 is reloaded before each call because
    // the MIPS convention does not preserve it across calls.
    l126:;
        ctx->SetU64(31, 0x00291078UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x00291080UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 0x00291088UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The saved registers are reloaded from the same frame offsets used at entry. Register 31
        // is restored from offset 0 because every call above overwrote it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releasing the 64-byte frame returns register 29 to its value at entry, and OnReturn
        // receives the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
