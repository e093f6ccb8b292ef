/*
 * Three routines work on one object passed in register 4 and read and write its fields at fixed
 * byte offsets. The first clears state. It stores three addresses into the object, calls fixed and
 * indirect handlers, frees the handles at 1840, 1856 and 1872 through sub_004525B8, and zeroes
 * them. The second waits for a flag bit, calls the third routine, creates those three handles
 * again through sub_004127D8 and sets several status fields. The third copies 64 bytes of the
 * object onto the stack and passes them to handlers of the object at 1836. Each routine saves the
 * registers it changes in a stack frame and restores them before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
	/// <summary>
	/// Register 4 is the object, kept in register 16. Register 5 is a flag word, kept in register
	/// 17 for the final bit-0 test.
	/// </summary>
	public static void sub_003200D8(CpuContext* ctx, byte* ram) {
		// The value passed is this routine's own entry address, 3277016 being 0x3200D8. When
		// CheckEntry returns true, the body is skipped.
		if (RuntimeDispatcher.CheckEntry(3277016, ctx, ram)) {
			return;
		}
		ctx->SetS32(29, ctx->GetS32(29) + -48);
		// Registers 2, 3 and 6 all get this upper half. The negative adds below turn each into an
		// address, e.g. 5111808 + -20104 = 5091704. These are stored at object offsets 24, 896 and
		// 0.
		ctx->SetS32(2, 5111808);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
		ctx->SetS32(3, 5111808);
		ctx->SetS32(6, 5111808);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
		ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetS32(2, ctx->GetS32(2) + -20104);
		ctx->SetS32(3, ctx->GetS32(3) + -20032);
		ctx->SetS32(6, ctx->GetS32(6) + -19976);
		ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 896, ctx->GetU32(3));
		ctx->SetU64(31, 3277080);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
		sub_00348D30(ctx, ram);
		// The null test on sub_00348D30's result runs before register 2 is reused for the next
		// base.
		bool __isNull_00320178 = ctx->GetU64(2) == ctx->GetU64(0);
		ctx->SetS32(2, 5963776);
		if (!__isNull_00320178) {
			// 4294936180 is 2^32 − 31116, so once the sum wraps to 32 bits it reads the word 31116
			// bytes below 5963776.
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180));
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
			// In the table reached from the object's first word, offset 56 holds a signed 16-bit
			// adjustment and offset 60 the call target. The adjustment is added to the object
			// address to form register 4.
			uint fnAddr_00320178 = ctx->GetU32(2);
			ctx->SetU64(31, 3277112);
			ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
			RuntimeDispatcher.CallIndirect(fnAddr_00320178, ctx, ram);
		}
		// The same table-call pattern runs on the object at 4849664 + 1832, using entries 64 and
		// 68. This call is unconditional.
		ctx->SetS32(2, 4849664);
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
		uint __addr_00320198 = ctx->GetU32(2);
		ctx->SetU64(31, 3277140);
		ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
		RuntimeDispatcher.CallIndirect(__addr_00320198, ctx, ram);
		// The pointer at 1884 is optional. When set, its object at +952 supplies the table entry
		// at 8 and 12. The field is zeroed afterwards either way.
		ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1884));
		bool __isNull_003201B0 = ctx->GetU64(6) == ctx->GetU64(0);
		// Register 5 is set before the test, so the handler receives 3 as its second argument.
		ctx->SetS32(5, 3);
		if (!__isNull_003201B0) {
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 952));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
			uint fnAddr_003201B0 = ctx->GetU32(3);
			ctx->SetU64(31, 3277172);
			ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
			RuntimeDispatcher.CallIndirect(fnAddr_003201B0, ctx, ram);
		}
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1884, ctx->GetU32(0));
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		ctx->SetU64(31, 3277188);
		ctx->SetS32(5, 1);
		sub_00320B80(ctx, ram);
		// A nonzero handle at 1840 or 1872 is passed to sub_004525B8 and the field is then zeroed,
		// so a later pass finds 0 and skips it.
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1840));
		if (ctx->GetU64(4) == ctx->GetU64(0)) {
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1872));
		} else {
			ctx->SetU64(31, 3277208);
			sub_004525B8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1840, ctx->GetU32(0));
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1872));
		}
		if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
			ctx->SetU64(31, 3277232);
			sub_004525B8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1872, ctx->GetU32(0));
		}
		ctx->SetU64(31, 3277244);
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		sub_003487B0(ctx, ram);
		ctx->SetU64(31, 3277252);
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		sub_00320720(ctx, ram);
		// Register 3 is set on both paths because the comparison below needs it after the release
		// call.
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1856));
		bool __isNull_00320418 = ctx->GetU64(4) == ctx->GetU64(0);
		ctx->SetS32(3, 4849664);
		if (!__isNull_00320418) {
			ctx->SetU64(31, 3277272);
			sub_004525B8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1856, ctx->GetU32(0));
			ctx->SetS32(3, 4849664);
		}
		// 4294945468 is 2^32 − 21828. The global word there is cleared only when it equals this
		// object and is left alone otherwise.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945468));
		if (ctx->GetU64(2) == ctx->GetU64(16)) {
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294945468, ctx->GetU32(0));
		}
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		ctx->SetU64(31, 3277304);
		ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
		sub_00338358(ctx, ram);
		// Bit 0 of the original flag decides whether sub_003BD250's result is passed, with the
		// object, to sub_003BFF60. For example, flag 3 takes this path and flag 2 does not.
		ctx->SetU64(2, ctx->GetU64(17) & 1);
		if (ctx->GetU64(2) == ctx->GetU64(0)) {
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
		} else {
			ctx->SetU64(31, 3277324);
			sub_003BD250(ctx, ram);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			ctx->SetU64(31, 3277336);
			ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
			sub_003BFF60(ctx, ram);
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
		}
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29) + 48);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}
	/// <summary>
	/// The object stays in register 17. Register 16 holds the upper half 5832704, which is used
	/// later as a base.
	/// </summary>
	public static void sub_00320230(CpuContext* ctx, byte* ram) {
		if (RuntimeDispatcher.CheckEntry(3277360, ctx, ram)) {
			return;
		}
		ctx->SetS32(29, ctx->GetS32(29) + -64);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
		ctx->SetS32(16, 5832704);
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
		// The loop exits once bit 7 of the byte at offset 228, in the object named by field 1828,
		// is set. Both the pointer and the byte are reread on each pass.
		bool __dowhile_00320230 = true;
		ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
		while (__dowhile_00320230) {
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828));
			ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 228));
			// Shifting the zero-extended byte right by 7 keeps only its top bit: 0x80 gives 1 and
			// exits, while 0x7F gives 0 and repeats.
			ctx->SetU64(2, ctx->GetU64(2) >> 7);
			if (ctx->GetU64(2) != ctx->GetU64(0)) {
				break;
			}
			ctx->SetU64(31, 3277400);
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			sub_003E20B0(ctx, ram);
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(31, 3277412);
			ctx->SetS32(5, 10);
			sub_003E20E0(ctx, ram);
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(31, 3277424);
			ctx->SetS32(5, 2);
			sub_003E20B8(ctx, ram);
		}
		ctx->SetU64(31, 3277452);
		ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
		sub_003203A0(ctx, ram);
		ctx->SetU64(31, 3277460);
		ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
		sub_003204C8(ctx, ram);
		// The word at field 1828 → +236 → +192 picks the path. When it is nonzero, sub_00348840 is
		// called. When it is zero, sub_00320880 runs, a new handle goes to 1840 and sub_00320B80
		// gets 0.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
		if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
			ctx->SetU64(31, 3277488);
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			sub_00348840(ctx, ram);
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1856));
		} else {
			ctx->SetU64(31, 3277504);
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			sub_00320880(ctx, ram);
			// The lower half is ORed into the upper half to build one 32-bit argument. Registers 6
			// and 7 are zeroed.
			ctx->SetS32(5, 1830748160);
			// The first argument is 5832704 + -16576 = 5816128. Register 16 takes this same value
			// after the branch, so the later two calls reuse it.
			ctx->SetS32(4, ctx->GetS32(16) + -16576);
			ctx->SetU64(5, ctx->GetU64(5) | 2390);
			ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
			ctx->SetU64(31, 3277528);
			ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
			sub_004127D8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1840, ctx->GetU32(2));
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			ctx->SetU64(31, 3277544);
			ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
			sub_00320B80(ctx, ram);
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1856));
		}
		// An existing handle at 1856 is freed and zeroed before a new one is created, so it is not
		// simply overwritten.
		bool __isNull_00320558 = ctx->GetU64(4) == ctx->GetU64(0);
		ctx->SetS32(16, ctx->GetS32(16) + -16576);
		if (!__isNull_00320558) {
			ctx->SetU64(31, 3277568);
			sub_004525B8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1856, ctx->GetU32(0));
		}
		ctx->SetS32(5, -1046282240);
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		ctx->SetU64(5, ctx->GetU64(5) | 38141);
		ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
		ctx->SetU64(31, 3277596);
		ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
		sub_004127D8(ctx, ram);
		ctx->SetS32(5, 948371456);
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		ctx->SetU64(5, ctx->GetU64(5) | 64717);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1856, ctx->GetU32(2));
		ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
		ctx->SetU64(31, 3277624);
		ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
		sub_004127D8(ctx, ram);
		// Field 1896 gets -1, field 1944 gets 1, and fields 1940 and 1904 are cleared.
		ctx->SetS32(4, -1);
		ctx->SetS32(5, 1);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1872, ctx->GetU32(2));
		// 5308416 + 19376 = 5327792. Its word at +192 decides sub_00348DA0's second argument.
		ctx->SetS32(3, 5308416);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1896, ctx->GetU32(4));
		ctx->SetS32(3, ctx->GetS32(3) + 19376);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1944, ctx->GetU32(5));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1940, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1904, ctx->GetU32(0));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
		bool __isNull_00320638 = ctx->GetU64(2) == ctx->GetU64(0);
		ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
		// When that word is nonzero, register 5 still holds the 1 stored above. The other path
		// sets it to 0.
		if (!__isNull_00320638) {
			ctx->SetU64(31, 3277680);
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			sub_00348DA0(ctx, ram);
			ctx->SetS32(2, 1);
		} else {
			ctx->SetU64(31, 3277696);
			ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
			sub_00348DA0(ctx, ram);
			ctx->SetS32(2, 1);
		}
		// Registers are restored only after the field writes, since register 17 is still their
		// base.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1948, ctx->GetU32(2));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1956, ctx->GetU32(2));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
		ctx->SetS32(29, ctx->GetS32(29) + 64);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}
	public static void sub_003203A0(CpuContext* ctx, byte* ram) {
		if (RuntimeDispatcher.CheckEntry(3277728, ctx, ram)) {
			return;
		}
		ctx->SetS32(29, ctx->GetS32(29) + -112);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
		ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836));
		// The work is skipped unless field 1836 is set and its object's word at +380 is zero. Both
		// skip paths just restore register 16.
		if (ctx->GetU64(2) == ctx->GetU64(0)) {
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
		} else {
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
			if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
			} else {
				// Four 128-bit copies move object bytes 272 to 335 onto stack offsets 0 to 63.
				ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 272));
				ctx->SetS32(6, ctx->GetS32(16) + 272);
				// The two halves form one bit pattern, which is moved raw into floating-point
				// register 0 and stored at stack+72.
				ctx->SetS32(1, unchecked((int)1036779520));
				ctx->SetU64(1, ctx->GetU64(1) | 52429);
				ctx->SetFpuBits(0, ctx->GetU32(1));
				// Register 7 points at stack+64, where words 64 and 68 are zeroed. sub_003DBDE0
				// gets the stack copy in register 4 and this area in register 5.
				ctx->SetS32(7, ctx->GetS32(29) + 64);
				Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
				ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
				ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
				ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 16));
				Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(2));
				ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 32));
				Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(3));
				ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 48));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
				Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(2));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
				ctx->SetU64(31, 3277844);
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(0));
				sub_003DBDE0(ctx, ram);
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
				// Register 5 is chosen in priority order. A nonzero word at 1828 → +236 → +188
				// picks the first constant. Failing that, a nonzero sub_00348998 result picks the
				// second, then a nonzero sub_003489B8 result the third. Otherwise register 5 stays
				// 0.
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
				bool __isNull_003209A0 = ctx->GetU64(4) == ctx->GetU64(0);
				ctx->SetS32(5, 1861353472);
				if (!__isNull_003209A0) {
					ctx->SetU64(5, ctx->GetU64(5) | 62170);
				} else {
					ctx->SetU64(31, 3277880);
					ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
					sub_00348998(ctx, ram);
					bool __isNull_003209BC = ctx->GetU64(2) == ctx->GetU64(0);
					ctx->SetS32(5, 301989888);
					if (!__isNull_003209BC) {
						ctx->SetU64(5, ctx->GetU64(5) | 15529);
					} else {
						ctx->SetU64(31, 3277904);
						ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
						sub_003489B8(ctx, ram);
						ctx->SetS32(3, -2005073920);
						ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
						ctx->SetU64(3, ctx->GetU64(3) | 61506);
						if (ctx->GetU64(2) != 0ul) {
							ctx->SetU64(5, ctx->GetU64(3));
						}
					}
				}
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836));
				ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
				ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
				ctx->SetU64(31, 3277940);
				ctx->SetS32(8, ctx->GetS32(16) + 924);
				// sub_001940B0 receives the object at 1836, the chosen value, 0, this object and
				// this object plus 924.
				sub_001940B0(ctx, ram);
				ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836));
				// Field 1836 is reread after each call, not kept in a register. Register 5 passes
				// the stack copy to the handler at table offsets 128 and 132.
				ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));
				uint fnAddr_00320A40 = ctx->GetU32(3);
				ctx->SetU64(31, 3277968);
				ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
				RuntimeDispatcher.CallIndirect(fnAddr_00320A40, ctx, ram);
				// Word 36 of the object at 1836 is set to 1 before the handler at table offsets 80
				// and 84 is called.
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836));
				ctx->SetS32(2, 1);
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(2));
				ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836));
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));
				uint fnAddr_00320AA0 = ctx->GetU32(3);
				ctx->SetU64(31, 3278004);
				ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
				RuntimeDispatcher.CallIndirect(fnAddr_00320AA0, ctx, ram);
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
			}
		}
		// Every path has already restored register 16, so this shared tail only restores register
		// 31 and frees the 112-byte frame.
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
		ctx->SetS32(29, ctx->GetS32(29) + 112);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}
}
