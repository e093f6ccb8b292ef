/*
 * Runs one routine against the CPU context and emulated RAM. It saves registers in a 112-byte
 * stack frame and calls sub_00159B48. If that call leaves a nonzero value in register 2, the value
 * is kept as an object address. The routine then calls sub_001510C8 three times and sub_00151660
 * ten times, building a 60-byte record on the stack, and appends it to a buffer whose cursor and
 * limit sit at object offsets 112 and 116. Register 2 ends as 0 when the first call gave zero,
 * else 1.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// When CheckEntry returns true, the whole body is skipped, frame setup included, so
        /// nothing below runs.
        /// </summary>
        public static unsafe void sub_00156258(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x156258u, ctx, ram)) return;
	(*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
	// Registers 17 and 16 are saved as full 128-bit values at +80 and +96 because the body reuses
	// them, and register 31 is saved at +64. The end of the routine reads back these exact
	// offsets, so any change here must be matched there.
	Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
	Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
	Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
	(*ctx).SetU64(31, 0x156270ul);
	(*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
	// Register 31 is set to the next address before each call. Register 17 keeps the incoming
	// register 5 across this call, since register 5 is overwritten later.
	RecompiledFunctions.sub_00159B48(ctx, ram);
	(*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
	// The call's result in register 2 is kept in register 16. If it is zero, register 2 is cleared
	// and everything up to the epilogue is skipped, so the routine returns 0.
	bool c1 = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
	(*ctx).SetS32(5, 84344832);
	if (!c1) { (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }
	else
	{
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156290ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 9753ul);
	// Each call passes the object in register 4 and a 32-bit constant in register 5. The constant
	// is built from an upper half set by SetS32 with the low 16 bits ORed in. Register 4 is
	// reloaded from register 16 before every call, so a callee that changes it does no harm.
	RecompiledFunctions.sub_001510C8(ctx, ram);
	(*ctx).SetS32(5, -1030684672);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x1562a0ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 35298ul);
	RecompiledFunctions.sub_001510C8(ctx, ram);
	(*ctx).SetS32(5, 356319232);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x1562b0ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 19514ul);
	RecompiledFunctions.sub_001510C8(ctx, ram);
	(*ctx).SetS32(5, -1986330624);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x1562c0ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 41963ul);
	// The next ten calls go to sub_00151660 with the same argument pattern, each with its own
	// constant.
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, 994639872);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x1562d0ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 19820ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, -2071658496);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x1562e0ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 13842ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, 1908015104);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x1562f0ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 11930ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, 1979973632);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156300ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 49507ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, -690880512);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156310ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 40330ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, 39845888);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156320ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 41586ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, -1687158784);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156330ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 6569ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, 1921777664);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156340ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 35904ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(5, 1021116416);
	(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156350ul);
	(*ctx).SetU64(5, (*ctx).GetU64(5) | 32326ul);
	RecompiledFunctions.sub_00151660(ctx, ram);
	(*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
	(*ctx).SetS32(7, 5308416);
	(*ctx).SetS32(1, 1065353216);
	(*ctx).SetFpuBits(0, (*ctx).GetU32(1));
	(*ctx).SetS32(2, 1441792);
	(*ctx).SetS32(2, (*ctx).GetS32(2) + -27632);
	(*ctx).SetS32(3, 8192);
	(*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294945700u));
	(*ctx).SetS32(6, 5308416);
	// Fills the record at stack offsets 0 to 59. Offset 36 gets the FPU register 0 bits and 4 gets
	// 8192. Offset 40 gets 1441792 minus 27632, and 44 gets the word read through the saved
	// incoming register 5. Every other word is zeroed from register 0.
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetFpuBits(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40u, (*ctx).GetU32(2));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 44u, (*ctx).GetU32(4));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 28u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetU32(0));
	// Register 5 was read 21596 bytes below 5308416, because the uint addition wraps mod 2^32. A
	// zero there sends control into the setup block below.
	bool c3 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56u, (*ctx).GetU32(0));
	// This path stores 1 in that word, so later calls skip the block, then writes the FPU register
	// 0 bits to three consecutive words starting 21608 bytes below 5308416.
	if (!c3) { (*ctx).SetS32(1, -998637568);
	(*ctx).SetFpuBits(0, (*ctx).GetU32(1));
	(*ctx).SetS32(2, 1);
	(*ctx).SetS32(3, (*ctx).GetS32(6) + -21608);
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294945700u, (*ctx).GetU32(2));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4294945688u, (*ctx).GetFpuBits(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetFpuBits(0));
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetFpuBits(0)); }
	(*ctx).SetS32(2, (*ctx).GetS32(6) + -21608);
	(*ctx).SetS32(4, 1);
	// Record offset 20 is set to the address of that three-word block, and offset 48 becomes 1.
	// These overwrite the zeros stored above, so they must come after the zero fill.
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(2));
	(*ctx).SetS32(3, (*ctx).GetS32(16) + 108);
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(4));
	(*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
	(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
	(*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1 : 0));
	// Register 3 points at object offset 108, so the reads above took the cursor from offset 112
	// and the limit from 116. The unsigned less-than chooses the inline append only while cursor <
	// limit.
	bool c4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
	(*ctx).SetU64(17, (*ctx).GetU64(3) + (*ctx).GetU64(0));
	// The old cursor becomes the destination, and the cursor at offset 112 is advanced by 60
	// before the copy.
	if (!c4) { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 112u));
	(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
	(*ctx).SetS32(2, (*ctx).GetS32(2) + 60);
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 112u, (*ctx).GetU32(2));
	// Copies the record in 8-byte units, each moved by a Left/Right pair at offsets +7 and +0 so
	// neither address needs alignment. Seven units plus the final 32-bit word give 60 bytes,
	// matching the cursor step.
	Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 0u);
	Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8u);
	Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 23u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 16u);
	Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 31u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 24u);
	Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 7u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0u);
	Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(3) + 15u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(3) + 8u);
	Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + 23u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(3) + 16u);
	Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + 31u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(3) + 24u);
	Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 39u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 32u);
	Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 47u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 40u);
	Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 55u);
	Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 48u);
	(*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 56u));
	Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 39u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 32u);
	Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(3) + 47u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(3) + 40u);
	Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + 55u);
	Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(3) + 48u);
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 56u, (*ctx).GetU32(6)); }
	else { (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
	(*ctx).SetU64(31, 0x156494ul);
	(*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
	// When the cursor has reached the limit, sub_00172DC8 receives the address of the cursor/limit
	// pair in register 4 and the stack record in register 6.
	RecompiledFunctions.sub_00172DC8(ctx, ram); }
	(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
	(*ctx).SetS32(2, 1);
	// After either path, the cursor is reread and the word 60 bytes below it is cleared, since the
	// wrapped uint addition subtracts 60. Register 2 is left at 1 as the result.
	Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294967236u, (*ctx).GetU32(0));
	}
	(*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
	(*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
	(*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
	(*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
	// Restores registers 16, 17 and 31 and releases the 112-byte frame, then passes the restored
	// register 31 to OnReturn.
	RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); }
    }
}
