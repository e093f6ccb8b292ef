/*
 * Swaps the top entry of a pointer stack for a new object and runs handlers on both. The stack
 * header comes in register 4 and is kept in register 18: a count at +0 and an array base at +8.
 * The new object goes in register 17. If sub_003636D0 returns 7 and the top entry's flag bit 0x10
 * is clear, it is a word read from a fixed address. Otherwise it is a node popped from one of two
 * linked lists, or a fresh object built by sub_003AD6B8 and sub_003ACB48 when that list is empty,
 * stamped at +0xC with a value from sub_003A8700 or sub_003A8808. Then the current top, if any, is
 * popped through its handler, and the new object is pushed and its own handler called.
 */
using System.Runtime.CompilerServices;
using static Castaway.Core.Ps2Float;
using static Castaway.Generated.RecompiledFunctions;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00374288(Core.CpuContext* ctx, byte* ram) {
// When CheckEntry returns true the whole body is skipped, before any frame is built.
if (Core.RuntimeDispatcher.CheckEntry(0x374288u, ctx, ram)) return;
	// The 0x60-byte frame holds register 31 at +0x0, registers 19, 18, 17 and 16 at +0x10 to
	// +0x40, and FPU register 20 at +0x50. The restores at the end read the same offsets.
	ctx->SetS32(29, ctx->GetS32(29) + -0x60);
	Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
	Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
	// Register 17 starts at zero, and that zero is what later selects the list-or-allocate path.
	ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
	Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
	ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
	Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
	Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetFpuBits(20));
	// The top entry is the word at base + count*4 - 4. For example, count 3 with base B reads B+8.
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
	ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
	ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
	ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
	ctx->SetU64(31, 0x3742c4ul);
	ctx->SetS32(16, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
	sub_003636D0(ctx, ram);
	ctx->SetS32(3, 0x7); // 7
	// Only a result of 7 leads to a look at the top entry's flag word. Register 2 is set to the
	// base constant before the test, so the load uses it whichever way the test goes.
	if (ctx->GetU64(2) == ctx->GetU64(3)) {
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
	ctx->SetS32(2, ctx->GetS32(2) >> 4);
	ctx->SetU64(2, ctx->GetU64(2) & 0x1ul);
	ctx->SetU64(2, ctx->GetU64(2) ^ 0x1ul);
	bool bcond0x3742dc = ctx->GetU64(2) == ctx->GetU64(0);
	ctx->SetS32(2, 0x530000);
	if (!(bcond0x3742dc)) {
	ctx->SetS32(17, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFABECu));
	}
	}
	// Register 2 holds unrelated data here, so the count is read again for the pop test further
	// down.
	if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
	} else {
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
	ctx->SetS32(3, 0x7); // 7
	// Register 5 becomes bit 0x10 of the flags only when the top seven bits equal 7. For example,
	// 0x0E000010 >> 25 = 7 gives 1, while any other top value leaves 0.
	ctx->SetS32(2, (int)((uint)ctx->GetU32(4) >> 25));
	bool bcond0x3742fc = !(ctx->GetU64(2) == ctx->GetU64(3));
	ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
	if (!bcond0x3742fc) {
	ctx->SetS32(2, ctx->GetS32(4) >> 4);
	ctx->SetU64(5, ctx->GetU64(2) & 0x1ul);
	}
	if (ctx->GetU64(5) != ctx->GetU64(0)) {
	ctx->SetU64(31, 0x374320ul);
	ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
	sub_003A8700(ctx, ram);
	ctx->SetS32(7, 0x4A0000);
	// Head of a list linked through +0xC. Register 19 takes the call's result minus one before
	// register 2 is reused.
	ctx->SetS32(16, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF624u));
	bool bcond0x374324 = ctx->GetU64(16) == ctx->GetU64(0);
	ctx->SetS32(19, ctx->GetS32(2) + -0x1);
	if (!(bcond0x374324)) {
	// Pop: the head moves to the node's +0xC link, and flag value 4 is set on the node.
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
	ctx->SetS32(3, 0x4A0000);
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xCu));
	ctx->SetS32(5, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
	ctx->SetU64(6, ctx->GetU64(2) | 0x4ul);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF624u, ctx->GetU32(4));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(6));
	// The registry read here has capacity at +0, count at +4 and array at +8. The node is appended
	// only while count < capacity, compared signed. For example, capacity 8 with count 8 takes the
	// else branch.
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0u));
	ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(2)) ? 1 : 0));
	if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
	ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
	ctx->SetS32(4, ctx->GetS32(4) + 0x1);
	ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0u, ctx->GetU32(16));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(4));
	} else {
	// -5 is 0xFFFFFFFB, which clears the value-4 flag just set. The flag therefore shows whether
	// the node got a registry slot.
	ctx->SetS32(2, -0x5);
	ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(2));
	}
	// The link at +0xC is no longer needed after the pop, so it now holds the value from register
	// 19.
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetU32(19));
	ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
	} else {
	// With the list empty, sub_003AD6B8 gets a word read from a fixed address plus 16, and its
	// result becomes the object. sub_003ACB48 then receives that object and 7. The word stored at
	// +8 is the handler table read later.
	ctx->SetS32(2, 0x530000);
	ctx->SetS32(5, 0x10); // 16
	ctx->SetU64(31, 0x3743a0ul);
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
	sub_003AD6B8(ctx, ram);
	ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
	ctx->SetS32(5, 0x7); // 7
	ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
	ctx->SetU64(31, 0x3743b4ul);
	ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
	sub_003ACB48(ctx, ram);
	ctx->SetS32(3, 0x500000);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetU32(19));
	ctx->SetS32(3, ctx->GetS32(3) + -0x6A90);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, ctx->GetU32(3));
	}
	} else {
	ctx->SetU64(31, 0x3743ccul);
	ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
	sub_003A8808(ctx, ram);
	ctx->SetS32(7, 0x4A0000);
	// 0x3F800000 is the IEEE-754 single-precision bit pattern for 1.0, so register 20 becomes F[0]
	// minus 1.0, with F[0] as sub_003A8808 left it.
	ctx->SetS32(1, 0x3F800000);
	ctx->SetFpuBits(1, ctx->GetU32(1));
	ctx->SetS32(16, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u));
	bool bcond0x3743d0 = ctx->GetU64(16) == ctx->GetU64(0);
	ctx->F[20] = Sub(ctx->F[0], ctx->F[1]);
	if (!(bcond0x3743d0)) {
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
	ctx->SetS32(3, 0x4A0000);
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xCu));
	ctx->SetS32(5, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
	ctx->SetU64(6, ctx->GetU64(2) | 0x4ul);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u, ctx->GetU32(4));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(6));
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0u));
	ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(2)) ? 1 : 0));
	if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
	ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
	ctx->SetS32(4, ctx->GetS32(4) + 0x1);
	ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0u, ctx->GetU32(16));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(4));
	} else {
	ctx->SetS32(2, -0x5);
	ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(2));
	}
	// Here +0xC gets the raw float bits of register 20, not an integer.
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetFpuBits(20));
	ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
	} else {
	ctx->SetS32(2, 0x530000);
	ctx->SetS32(5, 0x10); // 16
	ctx->SetU64(31, 0x374454ul);
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
	sub_003AD6B8(ctx, ram);
	ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
	// This path passes 6 to sub_003ACB48 and stores a different table address at +8.
	ctx->SetS32(5, 0x6); // 6
	ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
	ctx->SetU64(31, 0x374468ul);
	ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
	sub_003ACB48(ctx, ram);
	ctx->SetS32(3, 0x500000);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetFpuBits(20));
	ctx->SetS32(3, ctx->GetS32(3) + -0x7468);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, ctx->GetU32(3));
	}
	}
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
	}
	// The pop is skipped when the count is zero or negative, compared signed.
	bool bcond0x37446c = ctx->GetS64(2) <= 0L;
	ctx->SetS32(16, 0x4E0000);
	if (!(bcond0x37446c)) {
	ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
	ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
	ctx->SetS32(5, 0x4E0000);
	ctx->SetS32(6, ctx->GetS32(16) + -0x1918);
	ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
	ctx->SetS32(5, ctx->GetS32(5) + -0x1878);
	ctx->SetS32(8, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
	ctx->SetS32(7, 0xA0); // 160
	// The entry's +8 table supplies a signed 16-bit offset at +0x10, added to the entry to form
	// register 4, and a function address at +0x14. Registers 5, 6 and 7 carry the fixed extra
	// arguments.
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8u));
	ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10u));
	ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
	uint bfunc0x003744a4 = ctx->GetU32(3);
	ctx->SetU64(31, 0x3744b8ul);
	ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
	Core.RuntimeDispatcher.CallIndirect(bfunc0x003744a4, ctx, ram);
	// The count is read again after the indirect call, then decremented and stored.
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
	ctx->SetS32(2, ctx->GetS32(2) + -0x1);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x0u, ctx->GetU32(2));
	}
	// The push stores register 17 at base + count*4 and writes back count + 1.
	ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
	ctx->SetS32(5, 0x4E0000);
	ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
	ctx->SetS32(6, ctx->GetS32(16) + -0x1918);
	ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
	ctx->SetS32(5, ctx->GetS32(5) + -0x1950);
	ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
	ctx->SetS32(3, ctx->GetS32(3) + 0x1);
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0u, ctx->GetU32(17));
	ctx->SetS32(7, 0x8A); // 138
	Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x0u, ctx->GetU32(3));
	// The pushed object's handler uses the +0x8 offset and +0xC function slots of its table, which
	// differ from the pop handler's slots.
	ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
	ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
	ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xCu));
	uint bfunc0x003744f0 = ctx->GetU32(3);
	ctx->SetU64(31, 0x374504ul);
	ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
	Core.RuntimeDispatcher.CallIndirect(bfunc0x003744f0, ctx, ram);
	// This restores every register saved in the prologue, from the same frame offsets, before the
	// stack pointer is raised by 0x60.
	ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
	ctx->SetVec(17, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
	ctx->SetVec(18, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
	ctx->SetVec(19, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
	ctx->SetFpuBits(20, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
	ctx->SetU64(31, Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
	ctx->SetS32(29, ctx->GetS32(29) + 0x60);
	// OnReturn receives the restored register 31, the caller's return address.
	Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	return;
}

}
