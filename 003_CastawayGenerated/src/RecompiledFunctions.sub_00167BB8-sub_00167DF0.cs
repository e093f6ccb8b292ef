/*
 * Both methods run MIPS-style guest routines over a register context and guest RAM. Each one saves
 * registers in a stack frame and copies two three-word values into local slots. Each then calls
 * sub_00154078 and sub_001ED7E0 and picks a path from the result or from an argument. The first
 * method loops over a pair of alternative calls until an exit test passes, and returns a net count
 * of their successes. The second method stores one call's result through a pointer and returns it
 * reduced to 0 or 1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x167BB8
    /// </summary>
    public static unsafe void sub_00167BB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // neither register 29 nor guest memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x00167BB8, ctx, ram))
            return;

        // The frame is 0x110 bytes. Slots 0x80 to 0x100 hold registers 16 to 23 and 30 as 128-bit
        // values, and slot 0x70 holds register 31. Slots below 0x70 are locals.
        ctx->SetS32(29, ctx->GetS32(29) + -0x110);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(16));
        // Arguments are moved into saved registers: 7 goes to 23 (the output word pointer), 5 to
        // 16, 6 to 17 and 4 to 21. Adding register 0 is a plain copy because that register reads
        // as zero.
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(20));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU64(31));
        // The output word at register 23 is cleared first, so it stays 0 unless some loop pass
        // stores a 1 there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
        ctx->SetU64(31, 0x00167C04);
        // Register 8 is parked in slot 0x60. It is reread into register 2 before each loop pass to
        // choose between sub_00168370 and sub_0017B270.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetU32(8));
        // jal 0x248AC0
        sub_00248AC0(ctx, ram);
        // The preceding call got register 4 = sp from the earlier copy, and this second call works
        // on the object at sp+0x10.
        ctx->SetS32(18, ctx->GetS32(29) + 0x10);
        ctx->SetU64(31, 0x00167C10);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // jal 0x248AC0
        sub_00248AC0(ctx, ram);
        // Three 32-bit words at offsets 0, 4 and 8 are read from register 16 and from register 17.
        // They are copied into sp+0x20..0x28 and sp+0x30..0x38 unchanged.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
        ctx->SetS32(4, ctx->GetS32(29) + 0x20);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(29) + 0x30);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetFpuBits(2));
        ctx->SetU64(31, 0x00167C54);
        // sub_00154078 is called with register 4 = sp+0x20, 5 = sp+0x30, 6 = sp and 7 = sp+0x10,
        // that is the two copied triples and the two stack objects.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetFpuBits(5));
        // jal 0x154078
        sub_00154078(ctx, ram);
        // sub_001ED7E0 gets sp and sp+0x10. Its result replaces register 16, whose incoming
        // pointer is not used again.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00167C60);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // jal 0x1ED7E0
        sub_001ED7E0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 0x8);
        // The result is tested against 8. Register 2 is then loaded with 0x510000 before the
        // branch, because the else path uses it as an address base.
        bool isEight = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, 0x510000);
        if (isEight)
        {
            // With result 8, only the objects at sp+0x10 and sp exist. Each is passed to
            // sub_00248BE0 with 2, and 0 is returned.
            ctx->SetS32(4, ctx->GetS32(29) + 0x10);
            ctx->SetU64(31, 0x00167C7C);
            ctx->SetS32(5, 0x2);
            // jal 0x248BE0
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00167C88);
            ctx->SetS32(5, 0x2);
            // jal 0x248BE0
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The word read here is at 0x510000 + 0xFFFFA6A0, which wraps in 32 bits to 0x50A6A0.
            // It is kept in slot 0x64 as register 4 for every sub_001E42D8 call. Register 17
            // starts the net count at 0, and register 30 holds the 1 stored into the output word.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0)));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(30, 0x1);
            ctx->SetU64(31, 0x00167CA8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetU32(2));
            // jal 0x1E2948
            sub_001E2948(ctx, ram);
            // sub_00248AD0(sp+0x40, sp) sets up a third object from the first. Register 20 keeps
            // the sub_001E2948 result, and registers 19 and 22 both point at sp+0x40.
            ctx->SetS32(4, ctx->GetS32(29) + 0x40);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00167CBC);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // jal 0x248AD0
            sub_00248AD0(ctx, ram);
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
            // Slot 0x68 receives three times the sub_001ED7E0 result, computed as a shift plus an
            // add. For example, 5 gives 10 + 5 = 15.
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 1));
            ctx->SetS32(18, ctx->GetS32(29) + 0x50);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60)));
            do
            {
                // Register 16 is cleared on every pass before the exit tests, so whether the loop
                // ends depends only on the current pass.
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                // A nonzero flag from slot 0x60 selects sub_00168370, otherwise sub_0017B270 runs.
                // Both receive register 4 = the original first argument, 5 = sp+0x40 and 6 =
                // register 20.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00167CEC);
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    // jal 0x168370
                    sub_00168370(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68)));
                    // A nonzero result writes 1 to the output word and lowers the count by one.
                    // Slot 0x68 is reread on both outcomes because register 3 may not survive the
                    // call.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(30));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x1F0)));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x100);
                        ctx->SetS32(17, ctx->GetS32(17) + -0x1);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68)));
                    }
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00167D14);
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    // jal 0x17B270
                    sub_0017B270(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68)));
                    // A nonzero result here raises the count by one. With the flag set the
                    // returned count therefore goes negative, one per success, and without it the
                    // count goes positive.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(30));
                        ctx->SetS32(17, ctx->GetS32(17) + 0x1);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68)));
                    }
                }
                ctx->SetS32(2, 0x510000);
                ctx->SetS32(2, ctx->GetS32(2) + 0x7A0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Register 6 becomes 0x5107A0 plus slot 0x68. For example, a result of 5 gives
                // 0x5107A0 + 15 = 0x5107AF. It is passed with register 4 = sp+0x50 and 5 =
                // sp+0x40.
                ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 0x00167D40);
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                // jal 0x248D10
                sub_00248D10(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00167D50);
                // sub_00248C08 takes the two objects in the reverse order, sp+0x40 first and then
                // sp+0x50. The sp+0x50 object is then passed to sub_00248BE0 with 2 inside every
                // pass, unlike the three objects that are ended after the loop.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // jal 0x248C08
                sub_00248C08(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00167D5C);
                ctx->SetS32(5, 0x2);
                // jal 0x248BE0
                sub_00248BE0(ctx, ram);
                ctx->SetS32(3, 0x1);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64)));
                // A byte 1 is written at sp+0x42, inside the sp+0x40 object. The object is then
                // passed to sub_001E42D8 along with the word from slot 0x64 and register 6 = 0.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x42, (byte)ctx->GetU32(3));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00167D74);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // jal 0x1E42D8
                sub_001E42D8(ctx, ram);
                // The loop ends when sub_001E42D8 returns nonzero. It also ends when that call
                // returns zero and sub_00248C28(sp+0x40, sp+0x10) returns nonzero. Otherwise the
                // loop runs again.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00167D88);
                    ctx->SetS32(5, ctx->GetS32(29) + 0x10);
                    // jal 0x248C28
                    sub_00248C28(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(16, 0x1);
                    }
                }
                else
                {
                    ctx->SetS32(16, 0x1);
                }
                // The flag is reloaded for the next pass because the calls overwrite register 2.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60)));
            } while (ctx->GetU64(16) == ctx->GetU64(0));
            // The objects at sp+0x40, sp+0x10 and sp are each passed to sub_00248BE0 with 2, the
            // reverse of their setup order. The net count in register 17 then becomes the return
            // value.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00167DA4);
            ctx->SetS32(5, 0x2);
            // jal 0x248BE0
            sub_00248BE0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 0x10);
            ctx->SetU64(31, 0x00167DB0);
            ctx->SetS32(5, 0x2);
            // jal 0x248BE0
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00167DBC);
            ctx->SetS32(5, 0x2);
            // jal 0x248BE0
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // The saved registers and register 31 are reloaded from their slots before register 29 is
        // moved back. OnReturn then continues at the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetS32(29, ctx->GetS32(29) + 0x110);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x167DF0
    /// </summary>
    public static unsafe void sub_00167DF0(CpuContext* ctx, byte* ram)
    {
        // This is the same entry check: a true result skips the whole body, including the frame.
        if (RuntimeDispatcher.CheckEntry(0x00167DF0, ctx, ram))
            return;

        // The frame is 0xF0 bytes. Registers 16 to 23 and 30 go to slots 0x60 to 0xE0, and
        // register 31 goes to slot 0x50.
        ctx->SetS32(29, ctx->GetS32(29) + -0xF0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(16));
        // Arguments are moved: 4 goes to 20 (base pointer), 5 to 16, 6 to 18 and 7 to 21 (output
        // word pointer). Register 9 goes to 19, which later selects the path.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU64(31));
        ctx->SetU64(31, 0x00167E38);
        ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
        // jal 0x248AC0
        sub_00248AC0(ctx, ram);
        // The objects at sp and sp+0x10 are set up in turn. Registers 17 and 30 both keep sp+0x10.
        ctx->SetS32(17, ctx->GetS32(29) + 0x10);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00167E48);
        ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x248AC0
        sub_00248AC0(ctx, ram);
        // Register 2 points at the three words at base+0x1E4. Each one is added with Ps2Float.Add
        // to the matching word of the triples from registers 16 and 18. For example, (1,2,3) plus
        // an offset of (10,20,30) stores (11,22,33).
        ctx->SetS32(2, ctx->GetS32(20) + 0x1E4);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
        ctx->SetS32(22, ctx->GetS32(29) + 0x20);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1E4));
        ctx->SetS32(23, ctx->GetS32(29) + 0x30);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        // The offset words are reloaded into registers 2 and 3 because those registers were
        // reused. Each sum still pairs matching offsets: 0 with 0x1E4, 4 with 0x1E8 and 8 with
        // 0x1EC.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4));
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // sub_00154078 gets the same layout as in sub_00167BB8 (sp+0x20, sp+0x30, sp, sp+0x10),
        // but here with the offset-added triples.
        ctx->SetU64(31, 0x00167EC4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetFpuBits(0));
        // jal 0x154078
        sub_00154078(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00167ED0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x1ED7E0
        sub_001ED7E0(ctx, ram);
        // The sub_001ED7E0 result goes to slot 0x40, whose address is register 7 for whichever
        // final call runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(2));
        ctx->SetS32(3, -0x1);
        ctx->SetS32(2, 0x1);
        // The output word is set to -1 first, and each branch then overwrites it with its call's
        // result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
        // When register 19 equals 1, the result of sub_00346710 feeds sub_00346758. That result is
        // the first argument of sub_00153DF0, together with both triples and 0.
        if (ctx->GetU64(19) == ctx->GetU64(2))
        {
            ctx->SetU64(31, 0x00167EEC);
            // jal 0x346710
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 0x00167EF4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x346758
            sub_00346758(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00167F08);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal 0x153DF0
            sub_00153DF0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // Register 8 gets 0 minus the sub_00153DF0 result, so 3 becomes -3. It is the fifth
            // argument to sub_00168818, after the base, sp, sp+0x10 and sp+0x40.
            ctx->SetS32(8, ctx->GetS32(0) - ctx->GetS32(2));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00167F20);
            ctx->SetS32(7, ctx->GetS32(29) + 0x40);
            // jal 0x168818
            sub_00168818(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
        }
        else
        {
            // Any other value of register 19 calls sub_00168E98 with the same four arguments and
            // register 8 = 0.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 0x40);
            ctx->SetU64(31, 0x00167F40);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // jal 0x168E98
            sub_00168E98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
        }
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(5, 0x2);
        // The complement is tested as unsigned greater than zero. If register 16 holds all ones,
        // as a -1 that was sign-extended on load would, the result is 0. Any other value gives 1,
        // so a -1 from the chosen call returns 0.
        ctx->SetU64(16, ~(ctx->GetU64(0) | ctx->GetU64(16)));
        ctx->SetU64(31, 0x00167F5C);
        ctx->SetU64(16, ctx->GetU64(0) < ctx->GetU64(16) ? 1UL : 0UL);
        // jal 0x248BE0
        sub_00248BE0(ctx, ram);
        // The objects are ended in reverse setup order, sp+0x10 and then sp, each with 2. After
        // that the 0-or-1 value becomes the return in register 2.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00167F68);
        ctx->SetS32(5, 0x2);
        // jal 0x248BE0
        sub_00248BE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // The saved registers come back from their slots, the frame is popped, and OnReturn
        // continues at register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetS32(29, ctx->GetS32(29) + 0xF0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
