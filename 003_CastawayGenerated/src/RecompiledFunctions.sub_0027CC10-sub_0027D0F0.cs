/*
 * Each routine here works on a shared CpuContext register file and a flat RAM byte array,
 * following MIPS register conventions: register 29 is the stack pointer, register 31 the return
 * address, registers 4 to 10 carry arguments, and adding register 0 is used as a plain move. The
 * five full routines share one pattern: unless RuntimeDispatcher.CheckEntry takes over, each opens
 * a stack frame, saves the kept registers it reuses, and tests the 32-bit word at offset 4 of the
 * object whose address arrives in register 4. Only when that word is zero does it fill a buffer at
 * the frame base through sub_0047C954 and a fixed run of sub_0047C538 calls, then pass that buffer
 * to sub_00306610. Both paths restore the saved registers, pop the frame and give the return
 * address to RuntimeDispatcher.OnReturn. The two short routines only shift the stack pointer and
 * pass control on.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;


namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object address in register 4 and three values in registers 5, 6 and 7. The three
    /// values are moved into registers 16, 18 and 19 so they outlive the calls below. The 720-byte
    /// frame holds a buffer at the frame base, a second one at offset 512, and the save area from
    /// 640 to 719.
    /// </summary>
    public static unsafe void sub_0027CC10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing below runs: no frame is made and the stack pointer
        // is left as it was.
        if (RuntimeDispatcher.CheckEntry(0x0027CC10, ctx, ram)) return;
        // The frame is 720 bytes. The saves at 640 to 719 sit above the two buffers the callees
        // are given, which start at offsets 0 and 512.
        ctx->SetS32(29, ctx->GetS32(29) + -720);
        // Each 128-bit save comes before its register is overwritten: 16 is saved before it takes
        // register 5, 18 before register 6, 19 before register 7, and 17 before it becomes the
        // second buffer pointer.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 704, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 688, ctx->GetVec(17));
        // The return address must be saved because every call below overwrites register 31 with
        // its own resume address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 640, ctx->GetU64(31));
        // Register 4 is reused as the buffer pointer from the first call on, so this load is the
        // only use of the incoming object.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        // b0 is true for a nonzero word, and the block runs only when b0 is false. A word of 0
        // therefore triggers the whole call chain, and any other value goes straight to the
        // restore.
        bool b0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // This copy runs on both paths, before the branch is decided.
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        if (!b0)
        {
            // The second argument is built in two steps, base plus offset: 4980736 + 1128 =
            // 4981864. Register 4 points at the frame base, the buffer shared by every call in
            // this block.
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Before each call, the address that follows it is written into register 31 as that
            // callee's return address.
            ctx->SetU64(31, 0x0027CC4C);
            ctx->SetS32(5, ctx->GetS32(5) + 1128);
            // sub_0047C954 comes first. The sub_0047C538 calls follow in a fixed order, each given
            // the frame-base buffer in register 4 and a new second argument in register 5.
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CC5C);
            ctx->SetS32(5, ctx->GetS32(5) + 1136);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CC68);
            // Here the second argument is the caller's register-5 value held in register 16. It
            // must be used before register 16 is reused a few calls later.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CC78);
            ctx->SetS32(5, ctx->GetS32(5) + 1144);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CC88);
            ctx->SetS32(5, ctx->GetS32(5) + 168);
            sub_0047C538(ctx, ram);
            // Register 16 is reused from here on, now that its saved argument is consumed: 4980736
            // + (-1664) = 4979072. Register 17 points at the second buffer, at frame offset 512.
            ctx->SetS32(16, 4980736);
            ctx->SetS32(17, ctx->GetS32(29) + 512);
            ctx->SetS32(16, ctx->GetS32(16) + -1664);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCA4);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_003D6990 gets the second buffer in register 4, 4979072 in register 5 and the
            // caller's register-6 value in register 6. The sub_0047C538 call right after passes
            // that second buffer as its own second argument.
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCB0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCC0);
            ctx->SetS32(5, ctx->GetS32(5) + 1184);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCD0);
            ctx->SetS32(5, ctx->GetS32(5) + 176);
            sub_0047C538(ctx, ram);
            // Same call as before, now with the caller's register-7 value in register 6. Registers
            // 16 and 17 are passed as they stand, so only register 6 changes.
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCE0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCEC);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CCFC);
            ctx->SetS32(5, ctx->GetS32(5) + 1192);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CD0C);
            ctx->SetS32(5, ctx->GetS32(5) + 1168);
            sub_0047C538(ctx, ram);
            // Final call setup. Register 4 is the word at 5373952 + 22284 = 5396236, register 5 is
            // 4980736 + 1104 = 4981840, registers 6 and 7 are zero, register 8 is 2, register 9 is
            // 4980736 + 1176 = 4981912, and register 10 is the filled frame-base buffer.
            ctx->SetS32(3, 5373952);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(9, 4980736);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22284));
            ctx->SetS32(5, ctx->GetS32(5) + 1104);
            ctx->SetS32(9, ctx->GetS32(9) + 1176);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            ctx->SetU64(31, 0x0027CD38);
            ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
        }
        // Restores from the same offsets used at entry. The pop of 720 must match the earlier
        // subtraction so the caller gets its stack pointer back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 704));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 688));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 640));
        ctx->SetS32(29, ctx->GetS32(29) + 720);
        // Passes the restored return address to OnReturn as the method's exit step.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_0027CC10 but with two value arguments, registers 5 and 6 moved into 16
    /// and 17, and one sub_003D6990 call whose buffer is at frame offset 512. The frame is 688
    /// bytes since only two 128-bit registers are saved.
    /// </summary>
    public static unsafe void sub_0027CD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027CD58, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -688);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(17));
        // Register 16 keeps the register-5 argument until it is passed as the second argument of
        // the second sub_0047C538 call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 640, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        // As above, a zero word at offset 4 runs the block and any other value skips to the
        // restore.
        bool b0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CD88);
            ctx->SetS32(5, ctx->GetS32(5) + 1128);
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CD98);
            ctx->SetS32(5, ctx->GetS32(5) + 1136);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CDA4);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CDB4);
            ctx->SetS32(5, ctx->GetS32(5) + 1144);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CDC4);
            // This offset, 4980736 + 1216 = 4981952, and the one at 1224 below are the only
            // constants that differ from sub_0027CE50.
            ctx->SetS32(5, ctx->GetS32(5) + 1216);
            sub_0047C538(ctx, ram);
            // Register 16 is reused as the pointer to the buffer at frame offset 512 once its
            // saved argument is consumed. sub_003D6990 receives that pointer, 4980736 - 1664 =
            // 4979072, and the register-6 value kept in register 17.
            ctx->SetS32(16, ctx->GetS32(29) + 512);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -1664);
            ctx->SetU64(31, 0x0027CDDC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CDE8);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CDF8);
            ctx->SetS32(5, ctx->GetS32(5) + 1224);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CE08);
            ctx->SetS32(5, ctx->GetS32(5) + 1168);
            sub_0047C538(ctx, ram);
            // Identical final call to sub_0027CC10: same constants, zero in registers 6 and 7, 2
            // in register 8 and the frame-base buffer in register 10.
            ctx->SetS32(3, 5373952);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(9, 4980736);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22284));
            ctx->SetS32(5, ctx->GetS32(5) + 1104);
            ctx->SetS32(9, ctx->GetS32(9) + 1176);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            ctx->SetU64(31, 0x0027CE34);
            ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 640));
        // Pops the 688 bytes reserved at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 688);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 688 and runs sub_0027CE50, which lowers it by 688 again, so that
    /// routine's frame starts at the stack pointer this method was entered with. For an entry value
    /// S, the frame spans S to S+687 and execution exits with S+688.
    /// </summary>
    public static unsafe void sub_0027CE48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027CE48, ctx, ram)) return;
        // No frame is set up here and register 31 is left untouched, so sub_0027CE50 exits through
        // OnReturn with whatever return address this method was called with.
        ctx->SetS32(29, ctx->GetS32(29) + 688);
        sub_0027CE50(ctx, ram);
    }

    /// <summary>
    /// Matches sub_0027CD58 step for step; only the offsets 1296 and 1304, used in the fourth and
    /// sixth sub_0047C538 arguments, differ.
    /// </summary>
    public static unsafe void sub_0027CE50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027CE50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -688);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 640, ctx->GetU64(31));
        // The word at offset 4 of the register-4 object decides again: zero runs the call chain,
        // and nonzero only restores.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool b0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CE80);
            ctx->SetS32(5, ctx->GetS32(5) + 1128);
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CE90);
            ctx->SetS32(5, ctx->GetS32(5) + 1136);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CE9C);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CEAC);
            ctx->SetS32(5, ctx->GetS32(5) + 1144);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CEBC);
            // 4980736 + 1296 = 4982032. Together with 1304 below, these are where this routine
            // departs from sub_0027CD58.
            ctx->SetS32(5, ctx->GetS32(5) + 1296);
            sub_0047C538(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 512);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -1664);
            ctx->SetU64(31, 0x0027CED4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CEE0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CEF0);
            ctx->SetS32(5, ctx->GetS32(5) + 1304);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CF00);
            ctx->SetS32(5, ctx->GetS32(5) + 1168);
            sub_0047C538(ctx, ram);
            ctx->SetS32(3, 5373952);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(9, 4980736);
            // 5373952 + 22284 = 5396236 is the address whose word becomes the first argument of
            // sub_00306610.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22284));
            ctx->SetS32(5, ctx->GetS32(5) + 1104);
            ctx->SetS32(9, ctx->GetS32(9) + 1176);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            ctx->SetU64(31, 0x0027CF2C);
            ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 640));
        // The exit stack pointer is the frame base plus 688. When entered through sub_0027CE48,
        // that is 688 above that method's entry value.
        ctx->SetS32(29, ctx->GetS32(29) + 688);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Variant without sub_003D6990: the register-6 argument is passed straight to sub_0047C538 as
    /// a second argument. No second buffer is needed, so offset 512 holds the saved return address
    /// and the frame is 560 bytes.
    /// </summary>
    public static unsafe void sub_0027CF40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027CF40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -560);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 512, ctx->GetU64(31));
        // Zero at offset 4 of the register-4 object runs the block below; nonzero skips it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool b0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CF70);
            ctx->SetS32(5, ctx->GetS32(5) + 1128);
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CF80);
            ctx->SetS32(5, ctx->GetS32(5) + 1136);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CF8C);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CF9C);
            ctx->SetS32(5, ctx->GetS32(5) + 1144);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CFAC);
            // 4980736 + 1312 = 4982048. This and the 1320 offset two calls later are what set this
            // routine apart from sub_0027D018, which uses 1328 and 1336.
            ctx->SetS32(5, ctx->GetS32(5) + 1312);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CFB8);
            // Register 17 carries the register-6 argument across the earlier calls to this point.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CFC8);
            ctx->SetS32(5, ctx->GetS32(5) + 1320);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027CFD8);
            ctx->SetS32(5, ctx->GetS32(5) + 1168);
            sub_0047C538(ctx, ram);
            // Same final call as the other routines, with the frame-base buffer in register 10.
            ctx->SetS32(3, 5373952);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(9, 4980736);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22284));
            ctx->SetS32(5, ctx->GetS32(5) + 1104);
            ctx->SetS32(9, ctx->GetS32(9) + 1176);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            ctx->SetU64(31, 0x0027D004);
            ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 512));
        // Pops the 560 bytes reserved at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 560);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_0027CF40 with two value arguments and a 560-byte frame; only the fourth
    /// and sixth sub_0047C538 arguments differ, using 1328 and 1336 added to 4980736.
    /// </summary>
    public static unsafe void sub_0027D018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027D018, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -560);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 512, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool b0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D048);
            ctx->SetS32(5, ctx->GetS32(5) + 1128);
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D058);
            ctx->SetS32(5, ctx->GetS32(5) + 1136);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D064);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D074);
            ctx->SetS32(5, ctx->GetS32(5) + 1144);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D084);
            // 4980736 + 1328 = 4982064.
            ctx->SetS32(5, ctx->GetS32(5) + 1328);
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D090);
            // The caller's register-6 value, saved in register 17, goes between the two
            // routine-specific constants.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D0A0);
            ctx->SetS32(5, ctx->GetS32(5) + 1336);
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027D0B0);
            ctx->SetS32(5, ctx->GetS32(5) + 1168);
            sub_0047C538(ctx, ram);
            ctx->SetS32(3, 5373952);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(9, 4980736);
            // Register 4 is taken from the word at 5396236, so the buffer is passed in register 10
            // instead.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22284));
            ctx->SetS32(5, ctx->GetS32(5) + 1104);
            ctx->SetS32(9, ctx->GetS32(9) + 1176);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2);
            ctx->SetU64(31, 0x0027D0DC);
            ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetS32(29, ctx->GetS32(29) + 560);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 64 and continues in sub_0027D0F8 with that value. Nothing runs
    /// after that call, and register 31 is left as it was.
    /// </summary>
    public static unsafe void sub_0027D0F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027D0F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_0027D0F8(ctx, ram);
    }

}
