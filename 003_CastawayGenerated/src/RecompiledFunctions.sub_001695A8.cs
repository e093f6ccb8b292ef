/*
 * Runs one routine against an emulated MIPS CPU context and guest RAM: it takes three arguments in
 * registers 4, 5 and 6, sets up several stack objects in a 448-byte frame, and leaves a word in
 * register 2. A first pair of calls yields a code kept at sp+256; code 8 returns 0 at once, and
 * codes below 8 move the first two of three floats copied from the second argument by ±1.0 through
 * a jump table. It then loops while sub_001E42D8 reports zero and sub_00248C50 reports nonzero.
 * Each pass may probe four table offsets, runs two checks on the first argument and records a key
 * in an 8-byte-pair list at first argument +0x1A4. On the exits through the epilogue, the stack
 * objects set up so far are passed with 2 to sub_00248BE0 or sub_001E2B20, and saved registers are
 * restored before RuntimeDispatcher.OnReturn.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are copied from registers 4, 5 and 6 into callee-saved registers 22, 18 and 17 so
    /// they survive the calls; the result is whatever is in register 2 when OnReturn is reached.
    /// </summary>
    public static void sub_001695A8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the method returns before touching register 29, so no frame
        // is built and no saved register is changed.
        if (RuntimeDispatcher.CheckEntry(0x001695A8u, ctx, ram)) return;

        bool taken;
        // Register 29 is the stack pointer. The frame holds stack objects at 0, 16, 32, 128, 144,
        // 160, 176 and 192, scratch words at 256–276, and saved registers from 288 up. Adding
        // GetU64(0) is a plain register move, because register 0 always reads zero.
        ctx->SetS32(29, ctx->GetS32(29) + -448);
        // Each register is saved before the line that overwrites it: 22 before its copy, 18 before
        // its copy and 17 before its copy. Any reordering must keep that. The 128-bit stores let
        // the epilogue restore full values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(17));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(31));
        // Register 31 is set to the address after each call before the call is made, the same
        // register this function's own epilogue passes to OnReturn.
        ctx->SetU64(31, 0x001695E8u);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // sub_00248AC0 is called with sp+0 and then with sp+16. Both objects are passed to
        // sub_00248BE0 with 2 on every path that reaches the epilogue.
        sub_00248AC0(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x001695F4u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248AC0(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169608u);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // Called with the second argument, the third argument, sp+0 and sp+16 in registers 4–7;
        // its return value is not used.
        sub_00154078(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169614u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001ED7E0 receives sp+0 and sp+16. Its result is stored at sp+256 and reloaded
        // wherever the code is needed: 8 ends the call, and values below 8 index the jump tables.
        sub_001ED7E0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(2));
        ctx->SetS32(2, 8);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        // The load into register 4 between the compare and the goto runs on both paths, so
        // L_00169648 finds the code already in register 4.
        taken = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        if (taken) goto L_00169648;
        // Code 8: only sp+16 and sp+0 exist, so each goes to sub_00248BE0 with 2, and 0 is
        // returned through the epilogue.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x00169634u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169640u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L_00169CE8;

    L_00169648:
        ctx->SetU64(5, (ctx->GetU64(4) < 8ul) ? 1ul : 0ul);
        ctx->SetU64(31, 0x00169654u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(5));
        // sub_001E2948 gets the code and that flag. Its result stays in register 23 for the rest
        // of the function and is passed to later checks.
        sub_001E2948(ctx, ram);
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetS32(2, 0x510000);
        // 0x510000 + 0xFFFFA6A0 wraps in 32 bits to 0x50A6A0. The word read there is kept at
        // sp+260 and reloaded before each sub_001E42D8 call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u));
        ctx->SetU64(31, 0x0016966Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetU32(2));
        // sub_001E2AC0 is called with sp+32, while register 5 still holds the flag. sp+32 is later
        // passed to sub_001E2B48, sub_001E2B78 and sub_001E2E40, and finally to sub_001E2B20 with
        // 2.
        sub_001E2AC0(ctx, ram);
        // The three 32-bit floats at the second argument are copied twice. The copy at sp+112..120
        // is adjusted by the tables; the copy at sp+96..104 is later overwritten from sp+112.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
        // A zero flag (code above 8) skips the first adjustment.
        taken = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
        if (taken) goto L_00169798;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(2, 0x4B0000);
        ctx->SetS32(2, ctx->GetS32(2) + 0x840);
        // Entry address = 0x4B0840 + code*4; code 3 reads the word at 0x4B084C. That word is a
        // code address matched against eight labels. Any other value leaves through JumpIndirect
        // and returns without running the epilogue.
        ctx->SetS32(3, (int)(((uint)ctx->GetU32(4)) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // jr with 8 targets
        switch ((uint)ctx->GetU32(4))
        {
            case 0x001696B8u: goto L_001696B8;
            case 0x001696D4u: goto L_001696D4;
            case 0x001696F0u: goto L_001696F0;
            case 0x0016970Cu: goto L_0016970C;
            case 0x00169728u: goto L_00169728;
            case 0x00169740u: goto L_00169740;
            case 0x0016975Cu: goto L_0016975C;
            case 0x00169778u: goto L_00169778;
            default: RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram); return;
        }
    // Each target changes the float at sp+112, at sp+116, or both, by 0x3F800000, the IEEE-754
    // bits of 1.0f. Four targets change one component and four change both.
    L_001696B8:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
        goto L_00169798;
    L_001696D4:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
        goto L_00169798;
    L_001696F0:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
        goto L_00169798;
    L_0016970C:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
        goto L_00169798;
    // The two-component targets share tails. L_0016978C subtracts 1.0 from the second component
    // and L_00169790 writes both back. So L_00169728 ends with both reduced, and L_00169778 ends
    // with the first raised and the second reduced.
    L_00169728:
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        goto L_0016978C;
    L_00169740:
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        goto L_00169790;
    L_0016975C:
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        goto L_00169790;
    L_00169778:
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
    L_0016978C:
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
    L_00169790:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(2));

    L_00169798:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(17, ctx->GetS32(29) + 128);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The third float at sp+120 is zeroed here and again after each loop pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
        // sp+272 keeps code*2, and register 16 becomes code*3. With code 5, the table address
        // passed in register 6 is 0x5107A0 + 15 = 0x5107AF, so this table's entries are three
        // bytes apart.
        ctx->SetS32(16, (int)(((uint)ctx->GetU32(6)) << 1));
        ctx->SetU64(31, 0x001697B4u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00248AD0 is called with sp+128 and sp+0. Register 30 then holds sp+128 and passes it
        // to most later calls.
        sub_00248AD0(ctx, ram);
        ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(6, 0x510000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(16));
        ctx->SetS32(6, ctx->GetS32(6) + 0x7A0);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        ctx->SetS32(6, ctx->GetS32(16) + ctx->GetS32(6));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001697E0u);
        // sp+264 holds the pending return value. It starts at 0, is set to -1 by a failed check,
        // and is raised by one for each recorded key.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(0));
        // sub_00248D10 is called with sp+144, sp+128 and the table address. sp+144 is passed again
        // to sub_00248C08 and sub_00248CC0 on each loop pass.
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001697F0u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001E42D8(ctx, ram);
        // If sub_001E42D8 returns nonzero for sp+128, the five objects set up so far are passed
        // with 2 to their paired calls, and -1 is returned.
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        if (taken) goto L_00169858;
        ctx->SetU64(31, 0x00169800u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016980Cu);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x00169818u);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x00169824u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169830u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, -1);
        goto L_00169CE8;

    L_00169838:
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x1FCu, ctx->GetU32(0));
        goto L_00169C6C;

    L_00169848:
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x1FCu, ctx->GetU32(0));
        goto L_00169C6C;

    L_00169858:
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 268u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4EA8u));
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        if (taken) goto L_00169874;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 268u, ctx->GetU32(2));
    L_00169874:
        ctx->SetU64(31, 0x0016987Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248AC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
        // The loop is entered through its test at L_00169C48, so no body runs until both loop
        // conditions hold.
        goto L_00169C48;

    L_0016988C:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(10, 1);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2));
        goto L_00169A2C;

    L_001698A0:
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x510000);
        if (taken) goto L_00169958;
        // Probe setup: registers 21 and 18 both point at sp+176, register 20 starts at table
        // address 0x5107A0, and register 19 counts from 0 to 3.
        ctx->SetS32(18, ctx->GetS32(29) + 176);
        ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(20, ctx->GetS32(2) + 0x7A0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));

    L_001698B8:
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001698C8u);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        // Each probe passes sp+176, sp+128 and the current table address to sub_00248D10, then
        // calls sub_001E42D8 on sp+176.
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001698D8u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001E42D8(ctx, ram);
        // A nonzero result ends the probe loop. The word at first argument +0x1FC is cleared, and
        // L_00169924 sets -1 pending.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x1FCu, ctx->GetU32(0));
            goto L_00169924;
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001698F0u);
        // Register 17 is the word at offset 32 of the object whose address is stored at sp+260.
        // Its word at offset 12 is the base of a pointer array.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001698FCu);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        // The byte tested is at array[sub_00248DB8 result] + sub_00248DC0 result. For example,
        // results 2 and 5 read the pointer at base+8 and then the byte 5 past it. Bit 0x10 set
        // takes the same path as a nonzero result above.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)(((uint)ctx->GetU32(16)) << 2));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) & 16);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (taken) goto L_00169940;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x1FCu, ctx->GetU32(0));

    L_00169924:
        ctx->SetS32(6, -1);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(6));
        ctx->SetU64(31, 0x00169938u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        goto L_0016995C;

    L_00169940:
        ctx->SetU64(31, 0x00169948u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // A clean probe passes sp+176 to sub_00248BE0 and moves the table pointer by three bytes.
        // The four probes read 0x5107A0, 0x5107A3, 0x5107A6 and 0x5107A9.
        ctx->SetS32(19, ctx->GetS32(19) + 1);
        ctx->SetU64(2, (ctx->GetS64(19) < 4) ? 1ul : 0ul);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(20, ctx->GetS32(20) + 3);
        if (taken) goto L_001698B8;

    L_00169958:
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));

    L_0016995C:
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169968u);
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        // The first argument, sp+128 and register 23 go to sub_001690E8 and, if it returns
        // nonzero, to sub_00167FA0.
        sub_001690E8(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        if (taken) goto L_00169838;
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016997Cu);
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00167FA0(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 192);
        if (taken) goto L_00169848;
        // Both checks passed: the word at first argument +0x1FC goes up by one. sub_001C5470 then
        // receives sp+192, the word at sp+260 and sp+128.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x1FCu));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001699A0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x1FCu, ctx->GetU32(2));
        sub_001C5470(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x001699ACu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sp+192 is passed with sp+32 to sub_001E2B48 and then to sub_001E2B20 with 2, so it is
        // used only within this step.
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001699B8u);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x001699C4u);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        // If sub_001E2B78 returns 0 for sp+32 and register 23, nothing is recorded and the pass
        // continues at L_00169AEC.
        sub_001E2B78(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        if (taken) goto L_00169AEC;
        ctx->SetU64(31, 0x001699D4u);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001E2E40(ctx, ram);
        // Register 16 is set to the pending value plus one, so a pending -1 becomes 0 and 0
        // becomes 1. It is stored back only when recording completes at L_00169AE8. Register 8
        // holds the key from sub_001E2E40.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(22) + 0x1A4);
        // The list at first argument +0x1A4 holds 8-byte pairs from the address in its first word
        // to the address in its second. The count is their difference shifted right by 3; 24 bytes
        // gives 3. A count of 0 or less skips the search.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x1A4u));
        ctx->SetS32(16, ctx->GetS32(3) + 1);
        ctx->SetS32(9, ctx->GetS32(29) + 176);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
        ctx->SetS32(3, ctx->GetS32(3) >> 3);
        taken = ctx->GetS64(3) <= 0;
        ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
        if (taken) goto L_00169A2C;
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));

    L_00169A10:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        taken = ctx->GetU64(2) == ctx->GetU64(8);
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        if (taken) goto L_0016988C;
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(3)) ? 1ul : 0ul);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(6) + 8);
        if (taken) goto L_00169A10;

    L_00169A2C:
        taken = ctx->GetU64(10) != ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 268u));
        if (taken) goto L_00169A84;
        // No match: the pair {key, 1} is built at sp+176. If the list's second word is below its
        // third (unsigned), the pair is stored at the second word's address and that word advances
        // by 8. Otherwise sub_00174BE8 is called with the list address, the second word and
        // sp+176.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(8));
        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4u, ctx->GetU32(3));
        if (taken) goto L_00169A78;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x1A8u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x1A8u, ctx->GetU32(2));
        // These four unaligned left/right calls move the 8-byte pair from sp+176 into the list as
        // one 64-bit value through register 4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 183u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 176u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 268u));
        goto L_00169A84;

    L_00169A78:
        ctx->SetU64(31, 0x00169A80u);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00174BE8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 268u));

    L_00169A84:
        taken = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (taken) goto L_00169AE8;
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169A98u);
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        sub_0031F580(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        taken = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (taken) goto L_00169AA8;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1040u, ctx->GetU32(2));

    L_00169AA8:
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00169AB4u);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        // sub_00248C08 is called with sp+160 and sp+128, and sp+160 then goes to sub_001E2830 with
        // register 23.
        sub_00248C08(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00169AC0u);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001E2830(ctx, ram);
        ctx->SetU64(31, 0x00169AC8u);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001E28E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 268u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169AD8u);
        ctx->SetS32(6, ctx->GetS32(29) + 160);
        sub_0031F580(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        taken = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (taken) goto L_00169AE8;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1040u, ctx->GetU32(2));

    L_00169AE8:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(16));

    L_00169AEC:
        ctx->SetS32(5, ctx->GetS32(29) + 144);
        ctx->SetU64(31, 0x00169AF8u);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(6, 0x510000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(5, ctx->GetS32(6) + 0x7A0);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        ctx->SetU64(31, 0x00169B18u);
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(5));
        sub_00248CC0(ctx, ram);
        ctx->SetS32(3, 1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 146u, (byte)ctx->GetU32(3));
        // The first two floats at sp+112 are copied to sp+96 as one unaligned 8-byte move, and the
        // zeroed third word goes to sp+104.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
        taken = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        if (taken) goto L_00169C40;
        // The second table is at 0x4B0860 + code*4, again gated by the flag at sp+276. Each of its
        // four labelled targets changes one component by 1.0. Any other address leaves through
        // JumpIndirect without the epilogue.
        ctx->SetS32(2, 0x4B0000);
        ctx->SetS32(2, ctx->GetS32(2) + 0x860);
        ctx->SetS32(3, (int)(((uint)ctx->GetU32(4)) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // jr with 4 targets
        switch ((uint)ctx->GetU32(4))
        {
            case 0x00169B60u: goto L_00169B60;
            case 0x00169B7Cu: goto L_00169B7C;
            case 0x00169B98u: goto L_00169B98;
            case 0x00169BB4u: goto L_00169BB4;
            default: RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram); return;
        }
    L_00169B60:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
        goto L_00169C40;
    L_00169B7C:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
        goto L_00169C40;
    L_00169B98:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
        goto L_00169C40;
    L_00169BB4:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
        goto L_00169C40;

    L_00169C40:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));

    L_00169C48:
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169C54u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001E42D8(ctx, ram);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        if (taken) goto L_00169C6C;
        ctx->SetU64(31, 0x00169C64u);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        sub_00248C50(ctx, ram);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(23) & 48);
        if (taken) goto L_001698A0;

    L_00169C6C:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        taken = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        if (taken) goto L_00169CA0;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x1FCu));
        taken = ctx->GetS64(4) <= 0;
        ctx->SetS32(3, -1);
        if (taken) goto L_00169C9C;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x1F4u));
        taken = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4)) ? 1ul : 0ul);
        if (taken) goto L_00169C9C;
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) == 0) ctx->SetU64(6, ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(6));

    L_00169C9C:
        ctx->SetS32(4, ctx->GetS32(29) + 160);

    L_00169CA0:
        ctx->SetU64(31, 0x00169CA8u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        ctx->SetU64(31, 0x00169CB4u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169CC0u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x00169CCCu);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x00169CD8u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00169CE4u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));

    L_00169CE8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetS32(29, ctx->GetS32(29) + 448);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
