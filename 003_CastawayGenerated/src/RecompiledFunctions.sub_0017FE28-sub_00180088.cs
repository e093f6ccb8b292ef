/*
 * Three routines that work on the CPU state `ctx` and the `ram` byte array. Each first asks
 * RuntimeDispatcher.CheckEntry whether to return at once, then lowers register 29 (the stack
 * pointer, sp) to build a frame, saves register 31 and the registers it keeps values in, does its
 * work, restores them and passes register 31 to RuntimeDispatcher.OnReturn. sub_0017FE28 sets up
 * the structure addressed by register 4: it writes two constant addresses into it and zeroes many
 * fields and two groups of four 32-byte entries. sub_0017FF90 and sub_00180088 pass several 4- or
 * 12-byte fields to targets looked up in tables and called through RuntimeDispatcher.CallIndirect,
 * with direct calls around them. Registers 4, 5 and 6 carry arguments into calls and register 2
 * brings results back, as the code's use of them shows.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the structure whose address arrives in register 4 (called base below). Register 16
    /// keeps that address for the whole body, so every field offset is relative to it. No result is
    /// left in a register.
    /// </summary>
    public static unsafe void sub_0017FE28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns before any frame is built, so nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x17FE28u, ctx, ram)) return;
        // The 64-byte frame holds the full 128-bit registers 16 and 17 at sp+48 and sp+32 and
        // return register 31 at sp+16; sp+0..11 is used as scratch further down.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 1572416ul);
        // Keep base in register 16, which this method saves and restores, so that it survives the
        // calls below; adding register 0 (always zero) makes a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0017C920(ctx, ram);
        // Two constant addresses share the high part 4915200 and differ by 72 (8680 against 8752);
        // they are stored at base+24 and base+0.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + 8680);
        ctx->SetS32(3, ctx->GetS32(3) + 8752);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
        // Register 4 now points at base+132 and register 6 at base+184. The stores of register 0
        // through register 4 at +28 to +48 zero base+160 to base+180.
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(16) + 184);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        while (ctx->GetU64(2) != ctx->GetU64(5))
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        // Register 5 = (base+132)+300 = base+432, where the second group starts. Register 17 keeps
        // base+132 for the store at base+144 later. Register 4 = base+680 is the argument later
        // passed to sub_00198AD8.
        ctx->SetS32(5, ctx->GetS32(4) + 300);
        // The first group starts at (base+184)+112 = base+296 and has four 32-byte entries.
        ctx->SetS32(2, ctx->GetS32(6) + 112);
        ctx->SetS32(3, 3);
        ctx->SetS32(17, ctx->GetS32(16) + 132);
        ctx->SetS32(4, ctx->GetS32(16) + 680);
        ctx->SetS32(7, -1);
        // Register 3 counts 3, 2, 1, 0 and the loop stops when it reaches -1 (held in register 7),
        // so it runs four times. Each pass zeroes words 12 and 28 of one entry, which gives
        // base+308, 324, 340, 356, 372, 388, 404 and 420.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        } while (ctx->GetU64(3) != ctx->GetU64(7));
        // After the group, offsets 244 and 240 past register 6 (base+428 and base+424) are zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 244u, ctx->GetU32(0));
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 240u, ctx->GetU32(0));
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        while (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        // The second group gets the same four-pass clear, starting at base+432+112 = base+544. It
        // zeroes base+556 through base+668 in steps of 16, then base+676 and base+672.
        ctx->SetS32(2, ctx->GetS32(5) + 112);
        ctx->SetS32(3, 3);
        ctx->SetS32(6, -1);
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        } while (ctx->GetU64(3) != ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 244u, ctx->GetU32(0));
        ctx->SetU64(31, 1572660ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 240u, ctx->GetU32(0));
        sub_00198AD8(ctx, ram);
        // A 12-byte scratch area at sp+0..11 is zeroed. The unaligned doubleword load/store pairs
        // and one word store then copy it to base+132..143, so those twelve bytes become zero even
        // though base+132 need not be 8-byte aligned.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 139u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 132u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(4));
        // Register 17 holds base+132, so this store clears base+144.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
        // Restores the saved registers and the frame, the reverse of the entry steps, before
        // returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the structure in register 4 (kept in register 18) and the object in register 5 (kept
    /// in register 17). Four fields of register 18's structure are handed one at a time to targets
    /// found through object tables, with direct calls in between.
    /// </summary>
    public static unsafe void sub_0017FF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17FF90u, ctx, ram)) return;
        // The 80-byte frame saves registers 16, 17 and 18 at sp+64, +48 and +32 and register 31 at
        // sp+16. sp+0..15 holds the four 4-byte values given to the indirect calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The table comes from word 24 of register 17's object. Its entry holds a signed 16-bit
        // adjustment at +56 and a target at +60, and register 4 becomes object + adjustment. For
        // example, an adjustment of -8 with register 17 at 0x1000 passes 0xFF8. Register 5 points
        // at the stack slot and register 6 = 4 gives its size.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112u)));
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        var t3 = ctx->GetU32(2);
        ctx->SetU64(31, 1572816ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
        // sub_00195E00 gets register 17 and word 28 of register 18's structure. Its register 2
        // result is the first argument to sub_003D96A8, and that call's result is kept in register
        // 16 as a second object.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u)));
        ctx->SetU64(31, 1572828ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00195E00(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        ctx->SetU64(31, 1572840ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003D96A8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // OR with 4 gives sp+4 when the low bits of sp are clear, which is the slot written just
        // below; the OR with 8 and 12 later works the same way.
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u)));
        ctx->SetS32(6, 4);
        // The second value, word 116, goes to the object in register 16, through that object's own
        // table at its word 24.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        var t4 = ctx->GetU32(2);
        ctx->SetU64(31, 1572880ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1572892ul);
        // sub_003D1970 gets the second object and the address of base+84 of register 18's
        // structure.
        ctx->SetS32(5, ctx->GetS32(18) + 84);
        sub_003D1970(ctx, ram);
        // Register 3 and the table entry are read again for each call instead of being kept,
        // because only registers 16–18 and 31 are saved here and a call may change the rest. The
        // third value is word 160 at sp+8 and the fourth is word 128 at sp+12.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
        var t5 = ctx->GetU32(2);
        ctx->SetU64(31, 1572928ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(5, ctx->GetU64(29) | 12ul);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 128u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        var t6 = ctx->GetU32(2);
        ctx->SetU64(31, 1572964ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(7));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1572976ul);
        ctx->SetS32(5, ctx->GetS32(18) + 132);
        // sub_003D1A78 gets register 17 and the address of field 132 of register 18's structure.
        sub_003D1A78(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00194838 and then sub_0017CB68 with the incoming registers 4 and 5, kept in 17 and
    /// 16. Only when a 16-bit flag in memory is zero does it pass four fields of register 17's
    /// structure to the target in register 16's table. It always ends with sub_001948D0 on register
    /// 17.
    /// </summary>
    public static unsafe void sub_00180088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x180088u, ctx, ram)) return;
        // The 48-byte frame holds register 31 at sp+0 and registers 17 and 16 at sp+16 and sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1573028ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00194838(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1573040ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0017CB68(ctx, ram);
        ctx->SetS32(2, 5963776);
        // The halfword at 5963776+32678 is read zero-extended; any nonzero value skips all four
        // indirect calls.
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32678u));
        var t0 = ctx->GetU64(3) != ctx->GetU64(0);
        // Register 5 is set before the test, so it already holds the first call's argument,
        // register 17 + 160.
        ctx->SetS32(5, ctx->GetS32(17) + 160);
        if (!t0)
        {
            // The table comes from word 40 of register 16's object. Its entry holds a signed
            // 16-bit adjustment at +24 and a target at +28, and register 4 = register 16 +
            // adjustment.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u)));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            var t7 = ctx->GetU32(2);
            ctx->SetU64(31, 1573080ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u)));
            // The fields passed, in order, are 160 (4 bytes), 128 (4), 132 (12) and 144 (4) from
            // register 17. These are offsets sub_0017FE28 resets relative to its own register 16.
            ctx->SetS32(5, ctx->GetS32(17) + 128);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            var t8 = ctx->GetU32(2);
            ctx->SetU64(31, 1573108ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t8, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u)));
            ctx->SetS32(5, ctx->GetS32(17) + 132);
            // A size of 12 covers offsets 132 through 143, the bytes that sub_0017FE28 fills with
            // its unaligned copy.
            ctx->SetS32(6, 12);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            var t9 = ctx->GetU32(2);
            ctx->SetU64(31, 1573136ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u)));
            ctx->SetS32(5, ctx->GetS32(17) + 144);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            var u0 = ctx->GetU32(2);
            ctx->SetU64(31, 1573164ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(u0, ctx, ram);
        }
        ctx->SetU64(31, 1573172ul);
        // sub_001948D0 runs whether or not the flag skipped the indirect calls.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001948D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
