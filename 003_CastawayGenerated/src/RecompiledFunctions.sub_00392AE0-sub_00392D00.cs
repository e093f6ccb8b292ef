/*
 * Three routines work on a shared CpuContext register file and a flat byte RAM, using the
 * conventions the code itself follows: arguments arrive in registers 4–7, results leave in
 * register 2, register 29 is the stack pointer and register 31 holds the return address given to
 * RuntimeDispatcher.OnReturn. sub_00392AE0 obtains an object from sub_003ACFC8, initialises its
 * fields and flag words, then passes it through sub_00392820 and sub_003929D8. sub_00392C78 runs
 * that same pair of calls, then patches the low 17 bits of the returned object's word at offset
 * 88. sub_00392D00 detaches a node from the two links at offsets 80 and 84.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled function implementations.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00392AE0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address in decimal (0x392AE0). A true result
        // skips the body before the stack pointer moves.
        if (RuntimeDispatcher.CheckEntry(3746528, ctx, ram)) return;
        // Reserves 112 bytes. The 16-byte slots at 32–96 hold registers 16–20 and the slot at 16
        // holds the return address, all reloaded before the matching +112.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(18));
        // The arguments in registers 4–7 are moved into saved registers 20, 18, 17 and 19 because
        // the calls below overwrite 4–7.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // Adding the large unsigned constant wraps in 32-bit arithmetic, so it acts as a negative
        // offset from register 2. The word read becomes the first argument and 100 the second.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        ctx->SetU64(31, 3746588);
        ctx->SetS32(5, 100);
        sub_003ACFC8(ctx, ram);
        // The result of sub_003ACFC8 becomes the object base in register 16, which every later
        // field access uses.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3746608);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACC28(ctx, ram);
        ctx->SetS32(3, 5111808);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 13504);
        ctx->SetU64(31, 3746628);
        // Stores an address built from two constants at offset 8, then passes object+12 to
        // sub_00364268.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)8, ctx->GetU32(3));
        sub_00364268(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)92));
        ctx->SetS32(2, -131072);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(long)65535);
        ctx->SetS32(4, -196608);
        // The three masks 0xFFFEFFFF, 0xFFFDFFFF and 0xFFF3FFFF together clear bits 16–19 of the
        // word at offset 92.
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(4) | (ulong)(long)65535);
        ctx->SetS32(2, -851968);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(long)65535);
        // 1065353216 is 0x3F800000, the IEEE 754 single-precision pattern for 1.0, stored below at
        // offsets 16, 28, 40, 44, 48 and 52.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)76, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)92, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)20, ctx->GetU32(0));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)60, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)72, ctx->GetU32(0));
        // Given the PS2's little-endian layout, this 16-bit store overwrites the low half of the
        // word masked above, so only its upper bits survive.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)92, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)52, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)16, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)28, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)40, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)44, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3746760);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)48, ctx->GetFpuBits(0));
        // The object's flag words are read back only after sub_003ACDE8 returns.
        sub_003ACDE8(ctx, ram);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)92));
        ctx->SetS32(3, 1048576);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)88));
        ctx->SetS32(4, -33);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Offset 92 gains bit 20 and loses bit 21 (mask 0xFFDFFFFF). Offset 88 gains bits 17–30
        // (0x7FFE0000), and offset 0 loses bit 5 (-33 is 0xFFFFFFDF).
        ctx->SetU64(9, ctx->GetU64(9) | ctx->GetU64(3));
        ctx->SetS32(3, 2147352576);
        ctx->SetS32(2, -2162688);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(long)65535);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)88, ctx->GetU32(5));
        ctx->SetU64(9, ctx->GetU64(9) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)96, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)92, ctx->GetU32(9));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        // Registers 7 and 8 point at the stack slots sp and sp+4; the OR equals an add while bit 2
        // of sp is clear. These slots give sub_00392820 two places to write.
        ctx->SetU64(8, ctx->GetU64(29) | ((ulong)(long)4));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3746848);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00392820(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)88));
        ctx->SetS32(2, 65536);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(long)65535);
        ctx->SetS32(4, -131072);
        // Replaces the low 17 bits of offset 88 with those of the second argument. For example,
        // field 0xFFFE0005 and argument 0x20003 give 0xFFFE0003.
        ctx->SetU64(18, ctx->GetU64(18) & ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)76, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)88, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3746900);
        // The word sub_00392820 left at sp becomes the second argument to sub_003929D8, and the
        // object is the third.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        sub_003929D8(ctx, ram);
        // Restores the saved registers in the reverse of the save layout; register 2 is left as
        // sub_003929D8 returned it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    public static unsafe void sub_00392C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3746936, ctx, ram)) return;
        // The 80-byte frame saves registers 16–18 and the return address. Arguments 4, 5 and 6 are
        // kept in registers 17, 16 and 18 across both calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // Registers 4 and 5 still hold the caller's arguments, while registers 7 and 8 address the
        // output slots sp and sp+4.
        ctx->SetU64(8, ctx->GetU64(29) | ((ulong)(long)4));
        ctx->SetU64(31, 3746984);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00392820(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3747000);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003929D8(ctx, ram);
        // The object from sub_003929D8 is kept in register 5 because register 2 is reused for the
        // mask 0x1FFFF.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, -131072);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)88));
        ctx->SetS32(2, 65536);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(long)65535);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        // Register 16 is masked before its saved value is reloaded four lines later. This is the
        // same low-17-bit splice into offset 88 as in sub_00392AE0.
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(16));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        // Copies the object back to register 2 so the caller receives it.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)88, ctx->GetU32(3));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    public static unsafe void sub_00392D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3747072, ctx, ram)) return;
        // A zero link at offset 80 or 84 means there is no neighbour on that side.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)80));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)84));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)84));
            // The neighbour at offset 80 takes over this node's offset-84 link.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)84, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)84));
        }
        // Both branches reload offset 84, so this test concerns the other neighbour. Register 2
        // ends as the node address on either path.
        bool _reorder_v1_0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (!_reorder_v1_0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)80));
            // The neighbour at offset 84 takes over this node's offset-80 link, so the two
            // neighbours now refer to each other.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)80, ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // Both links of the detached node are cleared. No call is made, so no stack frame is
        // needed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)84, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
