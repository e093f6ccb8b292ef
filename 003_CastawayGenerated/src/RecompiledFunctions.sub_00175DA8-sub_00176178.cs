/*
 * Routines that read and update objects in emulated PS2 memory through a CpuContext register file.
 * Arguments arrive in registers 4 to 6 and results leave in register 2. Routines that make calls
 * first save registers 16 to 18 and the return address in register 31 in a frame below the stack
 * pointer in register 29, then restore them before RuntimeDispatcher.OnReturn. Several routines
 * share one global pointer at 5308416 + 19460, which is also reached as 5308416 + 19376 + 84:
 * sub_00176128, sub_00176150 and sub_00176178 write flags into words +444 and +440 of the object
 * found through its +144 field. sub_00175DA8 and sub_00175F20 have no return of their own and
 * continue straight into the routine that follows them.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
	// 0x00175DA8
	public static void sub_00175DA8(CpuContext* ctx, byte* ram)
	{
		// When CheckEntry reports true, the routine does nothing further; the same guard opens
		// every routine here.
		if (RuntimeDispatcher.CheckEntry(0x175DA8, ctx, ram)) return;

		// Stores register 2 at argument + 120, then runs sub_00175DB0 with all registers
		// unchanged, so that routine's OnReturn is the only return taken on this path.
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(4) + 120u, ctx->GetU32(2));
		sub_00175DB0(ctx, ram);
		return;
	}

	// 0x00175DB0
	public static void sub_00175DB0(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x175DB0, ctx, ram)) return;

		// Opens a 64-byte frame: registers 16, 17 and 18 go at offsets 48, 32 and 16, and the
		// return address at offset 0. They are restored in the same slots at the end.
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
		ctx->SetS32(2, 4915200);
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
		ctx->SetS32(2, unchecked(ctx->GetS32(2) + 5416));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
		// Register 16 keeps the object pointer from argument 0 for the whole routine, because the
		// calls below may overwrite register 4.
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
		ctx->SetS32(17, 5308416);
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		// Word +104 of the object is written here with 4915200 + 5416 and again after sub_003DD0C0
		// with 4915200 + 5632.
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 104u, ctx->GetU32(2));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 152u));
		var bunready75dc_taken = (ctx->GetU64(3) == ctx->GetU64(0));
		// Register 18 keeps argument 1; only its lowest bit is used, near the end, to decide
		// whether sub_003C0480 is called.
		ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
		var reloadBase = true;
		var setArgument = true;
		// Each of the three paths below leaves register 3 at base 5308416 + 19376 and register 4
		// at object + 176 before the read of base + 204. The flags only skip recomputing values
		// that are already set. When the object's +152 word is 0, both values are set after the
		// branch.
		if (!bunready75dc_taken)
		{
			ctx->SetS32(2, unchecked(ctx->GetS32(17) + 19376));
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 84u));
			var bunready75dc_taken2 = (ctx->GetU64(4) == ctx->GetU64(0));
			ctx->SetS32(3, unchecked(ctx->GetS32(17) + 19376));
			if (bunready75dc_taken2)
			{
				reloadBase = false;
			}
			else
			{
				// The global at base + 84 is non-null here, so its +176 word is checked. When that
				// word is zero, argument 0 is set directly and nothing is called.
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 176u));
				if (ctx->GetU64(2) == ctx->GetU64(0))
				{
					ctx->SetS32(4, unchecked(ctx->GetS32(16) + 176));
					reloadBase = false;
					setArgument = false;
				}
				else
				{
					// Register 31 is set to the address after the call site before each call, so
					// the callee's OnReturn receives the right continuation.
					ctx->SetU64(31, 0x175E08u);
					sub_002BBCD8(ctx, ram);
				}
			}
		}
		// After sub_002BBCD8 returns, register 3 must be rebuilt, because the callee may have
		// changed it. The recomputed value is identical on the other paths.
		if (reloadBase)
		{
			ctx->SetS32(3, unchecked(ctx->GetS32(17) + 19376));
		}
		if (setArgument)
		{
			ctx->SetS32(4, unchecked(ctx->GetS32(16) + 176));
		}
		// Loads the pointer stored at base + 204 and clears the four words at its offsets 8, 12,
		// 16 and 20. Register 2 is advanced by 8 partway through, so its offsets 8 and 12 after
		// that step land on +16 and +20.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 204u));
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
		ctx->SetS32(2, unchecked(ctx->GetS32(2) + 8));
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
		ctx->SetU64(31, 0x175E2Cu);
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
		sub_003DD0C0(ctx, ram);
		ctx->SetS32(2, 4915200);
		// Example: argument 1 equal to 3 gives 3 & 1 = 1, so sub_003C0480 is called with the
		// object. Argument 1 equal to 2 gives 0, and the call is skipped.
		ctx->SetU64(3, unchecked(ctx->GetU64(18) & 1ul));
		ctx->SetS32(2, unchecked(ctx->GetS32(2) + 5632));
		var bunready75dc_taken3 = (ctx->GetU64(3) == ctx->GetU64(0));
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 104u, ctx->GetU32(2));
		if (!bunready75dc_taken3)
		{
			ctx->SetU64(31, 0x175E48u);
			ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
			sub_003C0480(ctx, ram);
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 48u));
		ctx->SetVec(17, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 32u));
		ctx->SetVec(18, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00175E60
	public static void sub_00175E60(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x175E60, ctx, ram)) return;

		// Opens a 32-byte frame holding register 16 and the return address.
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(31, 0x175E74u);
		// The original argument is saved in register 16 because sub_00178020 may change register
		// 4. It is passed as the second argument of the next call, with sub_00178020's result as
		// the first.
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		sub_00178020(ctx, ram);
		ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
		ctx->SetU64(31, 0x175E80u);
		ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
		// Whatever sub_00178898 leaves in register 2 is still there at return; the restores that
		// follow touch only registers 16, 29 and 31.
		sub_00178898(ctx, ram);
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00175E90
	public static void sub_00175E90(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x175E90, ctx, ram)) return;

		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(31, 0x175EA4u);
		// Same sequence as sub_00175E60, except that the second call goes to sub_001788A0.
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		sub_00178020(ctx, ram);
		ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
		ctx->SetU64(31, 0x175EB0u);
		ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
		sub_001788A0(ctx, ram);
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00175EC0
	public static void sub_00175EC0(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x175EC0, ctx, ram)) return;

		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
		ctx->SetS32(2, 5308416);
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		ctx->SetS32(2, unchecked(ctx->GetS32(2) + 19760));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		// The first word of the object is used as a byte index. For example, if that word is 5,
		// the zero byte is stored at 5308416 + 19760 + 5 + 368.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 0u));
		ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
		ctx->SetU64(31, 0x175EE8u);
		Ps2Memory.Write8(ctx,ram, ctx->GetU32(2) + 368u, (byte)ctx->GetU32(0));
		sub_00178010(ctx, ram);
		// The object's first word is read again after the call, because register 5 may have been
		// changed. It becomes argument 1 for sub_00177850, and sub_00178010's result becomes
		// argument 0.
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 0u));
		ctx->SetU64(31, 0x175EF4u);
		ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
		sub_00177850(ctx, ram);
		ctx->SetS32(2, 5308416);
		// The unsigned offset wraps modulo 2^32, so this reads address 5308416 - 22864 = 5285552.
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram, unchecked(ctx->GetU32(2) + 4294944432u)));
		var bunready75f0c_taken = (ctx->GetU64(4) == ctx->GetU64(0));
		// The global word is copied into object + 132 even when it is zero. It is passed to
		// sub_0034E4E0, with 3 as the second argument, only when it is non-zero.
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 132u, ctx->GetU32(4));
		if (!bunready75f0c_taken)
		{
			ctx->SetU64(31, 0x175F0Cu);
			ctx->SetS32(5, 3);
			sub_0034E4E0(ctx, ram);
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00175F20
	public static void sub_00175F20(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x175F20, ctx, ram)) return;

		// Raises the stack pointer by 64 before continuing into sub_00175F28, which then opens its
		// own 48-byte frame.
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
		sub_00175F28(ctx, ram);
		return;
	}

	// 0x00175F28
	public static void sub_00175F28(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x175F28, ctx, ram)) return;

		// The frame saves register 16 at +16, the return address at 0 and the raw bits of float
		// register 20 at +32. All three are reloaded before return.
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		Ps2Memory.Write32(ctx,ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(4) + 124u));
		var bunready75f30_taken = (ctx->GetU64(2) == ctx->GetU64(0));
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		if (!bunready75f30_taken)
		{
			// Register 16 is set to the word at +1520 of the pointer found at argument + 124. All
			// later reads and writes use that object. If either pointer is null, the routine
			// restores its registers and returns without writing.
			ctx->SetS32(16, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 1520u));
			if (ctx->GetU64(16) == ctx->GetU64(0))
			{
				ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
			}
			else
			{
				// The float constant is built in two steps: an upper value, then an OR with the
				// low bits. It is kept in float register 20 because it is stored back to +352 at
				// the end.
				ctx->SetS32(1, -971243520);
				ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)16384u));
				ctx->SetFpuBits(20, ctx->GetU32(1));
				ctx->SetFpuBits(12, Ps2Memory.Read32(ctx,ram, ctx->GetU32(16) + 352u));
				ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
				if (ctx->Cop1Condition)
				{
					ctx->SetS32(2, 9);
				}
				else
				{
					// Only when the stored value at +352 differs from the constant is their
					// difference computed and then wrapped into a range.
					ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
					ctx->SetS32(1, 1078525952);
					ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)4059u));
					ctx->SetFpuBits(0, ctx->GetU32(1));
					// Each loop repeats while the value is strictly beyond its bound, subtracting
					// or adding the same step. A value exactly equal to a bound is left unchanged.
					ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
					if (ctx->Cop1Condition)
					{
						ctx->SetS32(1, 1086914560);
						ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)4059u));
						ctx->SetFpuBits(1, ctx->GetU32(1));
						ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
						while (true)
						{
							ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
							if (!ctx->Cop1Condition) break;
							ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
						}
					}
					ctx->SetS32(1, -1068957696);
					ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)4059u));
					ctx->SetFpuBits(0, ctx->GetU32(1));
					ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
					if (ctx->Cop1Condition)
					{
						ctx->SetS32(1, 1086914560);
						ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)4059u));
						ctx->SetFpuBits(1, ctx->GetU32(1));
						ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
						while (true)
						{
							ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
							if (!ctx->Cop1Condition) break;
							ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
						}
					}
					// Float register 12 holds the wrapped difference at this call, and the
					// callee's float register 0 is compared with a constant afterwards.
					ctx->SetU64(31, 0x176018u);
					sub_0035D6E8(ctx, ram);
					ctx->SetS32(1, 1053360128);
					ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)4059u));
					ctx->SetFpuBits(1, ctx->GetU32(1));
					// Word +1656 is written with the same constant as float register 20 only when
					// the callee's result is greater than the constant in float register 1.
					ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
					var bun176054_taken = !ctx->Cop1Condition;
					ctx->SetS32(2, 9);
					if (!bun176054_taken)
					{
						ctx->SetS32(1, -971243520);
						ctx->SetU64(1, unchecked(ctx->GetU64(1) | (ulong)16384u));
						ctx->SetFpuBits(0, ctx->GetU32(1));
						Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 1656u, ctx->GetFpuBits(0));
					}
				}
				// On both the equal and unequal paths, +352 receives the constant and +348
				// receives 9, so a later call finds the values equal and skips the wrapping.
				Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 352u, ctx->GetFpuBits(20));
				Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 348u, ctx->GetU32(2));
				ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
			}
		}
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetFpuBits(20, Ps2Memory.Read32(ctx,ram, ctx->GetU32(29) + 32u));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00176068
	public static void sub_00176068(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x176068, ctx, ram)) return;

		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		// When argument 1 is null, nothing is called and the object is left unchanged.
		var bun176068_taken = (ctx->GetU64(5) == ctx->GetU64(0));
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		if (!bun176068_taken)
		{
			// The word at argument 1 + 80 points to a record. That record's +176 halfword,
			// sign-extended, is an offset added to argument 1 to form the callee's first argument,
			// and its +180 word is the call target. Example: argument 1 of 0x1000 with a halfword
			// of -8 gives a first argument of 0xFFF8.
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 80u));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 176u));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 180u));
			uint btarget176088 = ctx->GetU32(2);
			ctx->SetU64(31, 0x176090u);
			ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
			RuntimeDispatcher.CallIndirect(btarget176088, ctx, ram);
			// The indirect call's result is stored at +188 of the object saved in register 16.
			Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 188u, ctx->GetU32(2));
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x001760A8
	public static void sub_001760A8(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x1760A8, ctx, ram)) return;

		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		// Same as sub_00176068, except that the result goes to +192.
		var bun1760A8_taken = (ctx->GetU64(5) == ctx->GetU64(0));
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		if (!bun1760A8_taken)
		{
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 80u));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 176u));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 180u));
			uint btarget1760c8 = ctx->GetU32(2);
			ctx->SetU64(31, 0x1760D0u);
			ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
			RuntimeDispatcher.CallIndirect(btarget1760c8, ctx, ram);
			Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 192u, ctx->GetU32(2));
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x001760E8
	public static void sub_001760E8(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x1760E8, ctx, ram)) return;

		ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
		Ps2Memory.Write128(ctx,ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
		// Same as sub_00176068, except that the result goes to +196.
		var bun1760E8_taken = (ctx->GetU64(5) == ctx->GetU64(0));
		ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
		if (!bun1760E8_taken)
		{
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 80u));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx,ram, ctx->GetU32(3) + 176u));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 180u));
			uint btarget176108 = ctx->GetU32(2);
			ctx->SetU64(31, 0x176110u);
			ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
			RuntimeDispatcher.CallIndirect(btarget176108, ctx, ram);
			Ps2Memory.Write32(ctx,ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx,ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, ctx->GetU32(29)));
		ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00176128
	public static void sub_00176128(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x176128, ctx, ram)) return;

		ctx->SetS32(2, 5308416);
		// Leaf routine with no frame. It stores argument 1 at +444 of the object reached through
		// the global's +144 field, and stores nothing if either pointer is null.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 19460u));
		var bunready1762c_taken = (ctx->GetU64(2) == ctx->GetU64(0));
		if (!bunready1762c_taken)
		{
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 144u));
			var bunready176138_taken = (ctx->GetU64(2) == ctx->GetU64(0));
			if (!bunready176138_taken)
			{
				Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 444u, ctx->GetU32(5));
			}
		}
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00176150
	public static void sub_00176150(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x176150, ctx, ram)) return;

		ctx->SetS32(2, 5308416);
		// Same as sub_00176128, except that the store goes to +440.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 19460u));
		var bunready1762c_taken = (ctx->GetU64(2) == ctx->GetU64(0));
		if (!bunready1762c_taken)
		{
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 144u));
			var bunready176138_taken = (ctx->GetU64(2) == ctx->GetU64(0));
			if (!bunready176138_taken)
			{
				Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 440u, ctx->GetU32(5));
			}
		}
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}

	// 0x00176178
	public static void sub_00176178(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x176178, ctx, ram)) return;

		ctx->SetS32(2, 5308416);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 0u));
		ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0u));
		ctx->SetS32(2, unchecked(ctx->GetS32(2) + 19376));
		// XOR followed by an unsigned test against zero gives 1 when the two words differ and 0
		// when they are equal. For example, 7 and 7 give 0, while 7 and 5 give 2 and so 1.
		ctx->SetU64(3, unchecked(ctx->GetU64(3) ^ ctx->GetU64(4)));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 84u));
		var bunready1761a0_taken = (ctx->GetU64(2) == ctx->GetU64(0));
		ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0)));
		if (!bunready1761a0_taken)
		{
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(2) + 144u));
			var bunready001761b0_taken = (ctx->GetU64(2) == ctx->GetU64(0));
			if (!bunready001761b0_taken)
			{
				// The first flag goes to +444, the slot sub_00176128 writes. It is skipped if the
				// global or its +144 field is null.
				Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 444u, ctx->GetU32(3));
			}
			// On both paths register 4 again holds the first word at argument 2.
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(6) + 0u));
		}
		ctx->SetS32(3, unchecked(ctx->GetS32(7) + 19376));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(5) + 4u));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 84u));
		// The second flag compares argument 1's word at +4 with argument 2's first word, and goes
		// to +440, the slot sub_00176150 writes.
		ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ ctx->GetU64(4)));
		var bunready001761dc_taken = (ctx->GetU64(3) == ctx->GetU64(0));
		ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)));
		if (!bunready001761dc_taken)
		{
			// The global pointer is loaded again into register 3 for this second write, because
			// the first block reused register 2.
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram, ctx->GetU32(3) + 144u));
			var bunready001761ec_taken = (ctx->GetU64(2) == ctx->GetU64(0));
			if (!bunready001761ec_taken)
			{
				Ps2Memory.Write32(ctx,ram, ctx->GetU32(2) + 440u, ctx->GetU32(4));
			}
		}
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		return;
	}
}
