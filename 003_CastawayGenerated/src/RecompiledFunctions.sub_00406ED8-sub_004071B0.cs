/*
 * Four routines drive an emulated MIPS-style CPU held in CpuContext, using Ps2Memory for guest
 * memory, register 29 as stack pointer and register 31 as return address. Three of them (0x406ED8,
 * 0x406F98, 0x4071B0) share one shape: with an object in register 4, another argument in register
 * 5 and a count in register 6, they pass count times 0x50 bytes to sub_00409550. They then make
 * three indirect calls through pairs in a block reached from the object's word at 0x60, add the
 * count to a counter, and fill the record the second call returns. The routine at 0x407060 does
 * this with five buffers and a seven-word record, and 0x407058 only returns. Each begins with
 * RuntimeDispatcher.CheckEntry and ends with RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Object in register 4, second argument in 5, count in 6; a count of zero leaves only frame
    /// setup and teardown. The first indirect call gets 2 in register 5 and 5 in register 6, the
    /// second gets 1 in register 5, and the record it returns gets byte 26.
    /// </summary>
    public static void sub_00406ED8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method before any register or stack change, so
        // the body runs only when the dispatcher declines the entry.
        if (RuntimeDispatcher.CheckEntry(0x406ED8, ctx, ram)) { return; }
        // Reserves a 0x40-byte frame; registers 16, 17 and 18 are saved as full 128-bit values at
        // 0x30, 0x20 and 0x10 and the return address at 0, and all are reloaded from the same
        // slots before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        // Adding register 0, the MIPS zero register, is a plain copy; register 16 keeps the
        // object, 17 the count and 18 register 5, because the argument registers are reused for
        // the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The comparison is on all 64 bits; a zero count skips the allocation-sized call, all
        // three indirect calls and the counter update.
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(6, 0x50);
            // Signed 32-bit multiply into LO and HI; only the low word, sign-extended, becomes the
            // size, so a count of 3 gives 3 * 0x50 = 240 bytes.
            var prod_0 = (long)ctx->GetS32(17) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)prod_0;
            ctx->HI = (ulong)(int)(prod_0 >> 32);
            ctx->SetU64(6, ctx->LO);
            // Register 31 is set to the guest address after the call, as a MIPS jal would, before
            // control passes to the callee.
            ctx->SetU64(31, 0x00406F10);
            // Called with register 4 still holding the object, register 5 the second argument and
            // register 6 the size; its result in register 2 replaces the copy of register 5 kept
            // in register 18.
            sub_00409550(ctx, ram);
            // Word 0x60 of the object points to a block holding pairs: here the sign-extended
            // halfword at 0x2C8 is added to the object address to form register 4, and the word at
            // 0x2CC is the call target.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 5);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C8)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2CC)));
            var t0_00407028 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00406F30);
            // A halfword of 0xFFF8 reads as -8, so an object at 0x1000 is passed as 0xFF8.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_00407028, ctx, ram);
            // The object's first word is a pointer, and the 32-bit word at 0x54 of what it points
            // to grows by the count, wrapping on overflow.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(5, 1);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x54)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x54, ctx->GetU32(2));
            // The block pointer is read again from 0x60 because register 3 is caller-saved and the
            // call may have changed it.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C0)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2C4)));
            var t1_00406F58 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00406F58);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1_00406F58, ctx, ram);
            // The second call's result in register 2 is a record: byte 26 at offset 0, the low 16
            // bits of the count at 2 and the buffer from sub_00409550 at 4; a count of 70000 is
            // stored as 4464.
            ctx->SetS32(3, 26);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4, ctx->GetU32(18));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x0, (byte)ctx->GetU32(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x2, (ushort)ctx->GetU32(17));
            // The third call uses the pair at 0x2D0 and 0x2D4 with the same object adjustment, and
            // its result is not read.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x2D0)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2D4)));
            var t2_00406F7C = ctx->GetU32(3);
            ctx->SetU64(31, 0x00406F7C);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2_00406F7C, ctx, ram);
        }
        // Restores the saved registers and return address, pops the frame, and passes the return
        // address to OnReturn rather than jumping to it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as the routine at 0x406ED8; only two constants differ: register 6 is 4 for the
    /// first indirect call and the record's first byte is 27.
    /// </summary>
    public static void sub_00406F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x406F98, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(6, 0x50);
            // Size is count * 0x50 truncated to 32 bits; a count of 2 gives 160 bytes.
            var prod_1 = (long)ctx->GetS32(17) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)prod_1;
            ctx->HI = (ulong)(int)(prod_1 >> 32);
            ctx->SetU64(6, ctx->LO);
            ctx->SetU64(31, 0x00406FD0);
            sub_00409550(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C8)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2CC)));
            var t0_00406FF8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00406FF0);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_00406FF8, ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(5, 1);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x54)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x54, ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C0)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2C4)));
            var t1_00407018 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407018);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1_00407018, ctx, ram);
            // Record layout as in the routine at 0x406ED8: byte 27 at 0, the count's low halfword
            // at 2, the buffer at 4.
            ctx->SetS32(3, 27);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4, ctx->GetU32(18));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x0, (byte)ctx->GetU32(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x2, (ushort)ctx->GetU32(17));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x2D0)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2D4)));
            var t2_0040703C = ctx->GetU32(3);
            ctx->SetU64(31, 0x0040703C);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2_0040703C, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Once CheckEntry declines the entry, this only returns to the address in register 31, with no
    /// frame and no register changes.
    /// </summary>
    public static void sub_00407058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x407058, ctx, ram)) { return; }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4, a count in register 5 and five more arguments in registers 6
    /// to 10; each of those five goes with the object to sub_00409550 with a size scaled from the
    /// count, and the five results are stored with the count in a seven-word record.
    /// </summary>
    public static void sub_00407060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x407060, ctx, ram)) { return; }
        // A 0x90-byte frame saves registers 16 through 23, with 17 to 23 at 0x70 down to 0x10,
        // register 16 at 0x80 and the return address at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -0x90);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(18));
        // Copies arguments into callee-saved registers: 17 holds the object, 18 the count, 20 and
        // 21 registers 6 and 7, 22 and 23 registers 8 and 9, and 19 register 10.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // The first size is count << 4, sixteen bytes per item, and register 16 keeps count <<
            // 2 for the last three calls; register 4 is still the object here.
            ctx->SetS32(6, unchecked((int)ctx->GetU32(18) << 4));
            ctx->SetU64(31, 0x004070B8);
            ctx->SetS32(16, unchecked((int)ctx->GetU32(18) << 2));
            sub_00409550(ctx, ram);
            // Each result in register 2 moves into the register that held that call's input, and
            // register 4 is reset to the object before the next call because it is caller-saved.
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004070CC);
            // The second size is count << 3; with a count of 10 the five sizes are 160, 80, 40, 40
            // and 40 bytes.
            ctx->SetS32(6, unchecked((int)ctx->GetU32(18) << 3));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004070E0);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004070F4);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00407108);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            // From here the same block-driven calls follow as in the 0x50-byte routines, with 2
            // and 7 in registers 5 and 6 for the first call.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60)));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 7);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C8)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2CC)));
            var t0_0040719c = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407128);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_0040719c, ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // Register 5 is 4 for the second call, and the counter at 0x54 again grows by the full
            // count.
            ctx->SetS32(5, 4);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x54)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x54, ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C0)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2C4)));
            var t0_00407250 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407150);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_00407250, ctx, ram);
            // The returned record gets byte 49 at 0, the full 32-bit count at 4, and the five
            // result pointers at 8, 0xC, 0x10, 0x14 and 0x18, with the buffer made from register
            // 10 stored last at 0x18.
            ctx->SetS32(3, 49);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x18, ctx->GetU32(19));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x0, (byte)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xC, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x14, ctx->GetU32(23));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x2D0)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2D4)));
            var t1_00407184 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00407184);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1_00407184, ctx, ram);
        }
        // Reloads all eight saved registers, including register 16 from 0x80, then the return
        // address, before popping 0x90 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as the routine at 0x406ED8, with register 6 set to 6 for the first indirect call
    /// and byte 5 stored at the start of the record.
    /// </summary>
    public static void sub_004071B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4071B0, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(6, 0x50);
            // Only 32 bits are kept: a count of 0x4000000 gives the product 0x140000000, whose low
            // word 0x40000000 becomes the size while HI receives 1.
            var prod_2 = (long)ctx->GetS32(17) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)prod_2;
            ctx->HI = (ulong)(int)(prod_2 >> 32);
            ctx->SetU64(6, ctx->LO);
            ctx->SetU64(31, 0x004071E8);
            sub_00409550(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 6);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C8)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2CC)));
            var t0_004072c0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407208);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_004072c0, ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(5, 1);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x54)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x54, ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2C0)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2C4)));
            var t0_004072f8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407230);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_004072f8, ctx, ram);
            // Record: byte 5 at 0, the count's low halfword at 2, the buffer from sub_00409550 at
            // 4.
            ctx->SetS32(3, 5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4, ctx->GetU32(18));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x0, (byte)ctx->GetU32(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x2, (ushort)ctx->GetU32(17));
            // The block pointer is reloaded into register 2, which then also serves as the base
            // for the third call's pair at 0x2D0 and 0x2D4.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x2D0)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2D4)));
            var t1_00407254 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00407254);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1_00407254, ctx, ram);
        }
        // Restores registers 16 to 18 and the return address from the slots written at entry, then
        // releases the 0x40-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
