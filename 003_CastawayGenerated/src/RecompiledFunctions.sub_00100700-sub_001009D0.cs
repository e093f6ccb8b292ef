/*
 * Three routines work on one structure whose address arrives in register 4. The structure holds
 * twelve 20-byte records at offset 0 and twelve 12-byte keyed entries at offset 240. It also holds
 * three 96-byte blocks of six 16-byte slots from offset 384, and an object at offset 728 reached
 * through a function table. sub_00100700 resets the slot blocks and some bookkeeping words;
 * sub_00100798 finds an entry by key, activates the indexed record, stores two clamped and scaled
 * floats in it and notifies a globally held object. sub_001009D0 clears every record and entry,
 * then calls sub_00100700 to reinitialise. Each call through a function table reads a signed
 * 16-bit adjustment, adds it to the object pointer, and takes the target address from the word
 * after it.
 */
namespace Castaway.Generated;

using global::Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the structure base; register 0 reads as constant zero throughout.
    /// </summary>
    public static unsafe void sub_00100700(CpuContext* ctx, byte* ram) // 0x00100700
	{
		// When the dispatcher's entry check returns true the body is skipped entirely, including
		// the OnReturn at the end.
		if (RuntimeDispatcher.CheckEntry(0x00100700, ctx, ram)) return;
		ctx->SetS32(5, -1);
		ctx->SetS32(6, ctx->GetS32(4) + 480);
		ctx->SetS32(7, ctx->GetS32(4) + 576);
		ctx->SetS32(2, ctx->GetS32(4) + 384);
		// The counter starts at 5 and is decremented before the test r3 >= 0, so the loop runs six
		// times (5→4 … 0→-1).
		ctx->SetS32(3, 5);
		do
		{
			// Each pass fills one slot in each of three blocks 96 bytes apart (base+384, +480,
			// +576): word 1 gets -1 from register 5, words 0, 2 and 3 get zero.
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 100U, ctx->GetU32(5));
			ctx->SetS32(3, ctx->GetS32(3) + -1);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 196U, ctx->GetU32(5));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 200U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 204U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 192U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetU32(5));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12U, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
			ctx->SetS32(2, ctx->GetS32(2) + 16);
		} while (ctx->GetS64(3) >= 0L);
		// Offsets 672 and 676 are pointed at the second and third blocks, then seven words between
		// 680 and 724 are zeroed; words 696-708 and 720 are not touched.
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 672U, ctx->GetU32(6));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 676U, ctx->GetU32(7));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 724U, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 684U, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 688U, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 680U, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 692U, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 716U, ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 712U, ctx->GetU32(0));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}

    /// <summary>
    /// Arguments: register 4 the structure base, register 5 a key, register 6 a record index, F12
    /// and F13 two float values.
    /// </summary>
    public static unsafe void sub_00100798(CpuContext* ctx, byte* ram) // 0x00100798
	{
		if (RuntimeDispatcher.CheckEntry(0x00100798, ctx, ram)) return;
		// The 128-byte frame saves registers 16-19, F20, F21 and the return address at offsets
		// 32-120; offsets 0-19 hold a five-word block passed to a later call.
		ctx->SetS32(29, ctx->GetS32(29) + -128);
		ctx->SetS32(2, 5308416);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120U, ctx->GetFpuBits(21));
		ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetFpuBits(20));
		ctx->SetS32(2, ctx->GetS32(2) + 19760);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
		// The float arguments are moved into F20/F21 because F12/F13 do not survive the indirect
		// calls below.
		ctx->SetFpuBits(20, ctx->GetFpuBits(12));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
		// The word at global base+1100 gates everything: when it is zero the function only
		// restores registers and returns.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1100U));
		ctx->SetFpuBits(21, ctx->GetFpuBits(13));
		if (ctx->GetU64(3) != ctx->GetU64(0))
		{
			ctx->SetS32(2, 20);
			{ var r = (long)ctx->GetS32(6) * ctx->GetS32(2); ctx->LO = (ulong)(int)r; ctx->HI = (ulong)(int)(r >> 32); ctx->SetS32(3, (int)r); }
			ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(4));
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
			ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
			// A record whose first word is zero counts as empty and skips all work.
			if (ctx->GetU64(3) != ctx->GetU64(0))
			{
				ctx->SetS32(4, ctx->GetS32(4) + 240);
				ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
				ctx->SetS32(7, 1);
				ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
				// Linear search of the twelve 12-byte entries at base+240 for one whose first word
				// equals the key and whose second word is nonzero; a hit sets register 3 to 1 and
				// leaves register 16 on that entry.
				while (true)
				{
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
					ctx->SetS32(6, ctx->GetS32(6) + 1);
					if (ctx->GetU64(2) == ctx->GetU64(5))
					{
						ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
						if (ctx->GetU64(2) != 0U)
						{
							ctx->SetU64(3, ctx->GetU64(7));
						}
					}
					// The count test comes before the hit test, but register 3 is already set, so
					// a hit on the twelfth entry is still acted on below.
					ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 12L) ? 1 : 0));
					ctx->SetS32(4, ctx->GetS32(16) + 12);
					if (ctx->GetU64(2) == ctx->GetU64(0))
					{
						break;
					}
					if (ctx->GetU64(3) != ctx->GetU64(0))
					{
						break;
					}
					ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
				}
				// Without a hit the record is left untouched.
				if (ctx->GetU64(3) != ctx->GetU64(0))
				{
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
					ctx->SetS32(18, 4849664);
					// If the record is already active (word 1 nonzero), slot 176 of the object at
					// 4849664+1648 is called first with the record's first word.
					if (ctx->GetU64(2) != ctx->GetU64(0))
					{
						ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1648U));
						ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
						ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
						ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176U)));
						ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180U));
						uint r = ctx->GetU32(3);
						ctx->SetU64(31, 0x00100858UL + ctx->GetU64(0));
						ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
						RuntimeDispatcher.CallIndirect(r, ctx, ram);
					}
					// The object pointer and table are reloaded from memory, as argument and
					// temporary registers do not survive the call; registers 16-18 do, being
					// callee-saved.
					ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1648U));
					ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
					// Slot 168 gets the record's first word in register 5 and the matched entry's
					// key in register 6.
					ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
					ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 168U)));
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172U));
					{
						uint r = ctx->GetU32(3);
						ctx->SetU64(31, 0x00100878UL + ctx->GetU64(0));
						ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
						RuntimeDispatcher.CallIndirect(r, ctx, ram);
					}
					ctx->SetFpuBits(0, ctx->GetU32(0));
					ctx->SetS32(2, 1);
					// F20 is kept only when 0 <= F20 <= the constant whose bits 1065353216 go into
					// F0; otherwise that constant is stored, so a negative value becomes the
					// constant, not zero.
					ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
					bool nonNegative = ctx->Cop1Condition;
					// Word 1 = 1 marks the record active.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
					if (nonNegative)
					{
						ctx->SetS32(1, 1065353216);
						ctx->SetFpuBits(0, ctx->GetU32(1));
						ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
						if (ctx->Cop1Condition)
						{
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetFpuBits(20));
						}
						else
						{
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetFpuBits(0));
						}
					}
					else
					{
						ctx->SetS32(1, 1065353216);
						ctx->SetFpuBits(0, ctx->GetU32(1));
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetFpuBits(0));
					}
					ctx->SetFpuBits(0, ctx->GetU32(0));
					// The same rule applies to F21, stored into word 3 at offset 12.
					ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[21]);
					if (ctx->Cop1Condition)
					{
						ctx->SetS32(1, 1065353216);
						ctx->SetFpuBits(0, ctx->GetU32(1));
						ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
						if (ctx->Cop1Condition)
						{
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetFpuBits(21));
						}
						else
						{
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetFpuBits(0));
						}
					}
					else
					{
						ctx->SetS32(1, 1065353216);
						ctx->SetFpuBits(0, ctx->GetU32(1));
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetFpuBits(0));
					}
					ctx->SetS32(4, ctx->GetS32(19) + 19760);
					ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 504U));
					ctx->SetS32(7, 1);
					// Upper and lower halves combine into one float bit pattern in F3, used as a
					// common scale factor for both words.
					ctx->SetS32(1, 1036779520);
					ctx->SetU64(1, ctx->GetU64(1) | 52429U);
					ctx->SetFpuBits(3, ctx->GetU32(1));
					ctx->SetS32(8, 15);
					// The signed byte at offset 32 of the object pointed to from global+504
					// becomes a float multiplier, so a negative byte flips the sign; e.g. a stored
					// 0.5 and byte 4 give 2 × F3.
					ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 32U)));
					ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
					ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
					ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
					ctx->SetFpuBits(2, ctx->GetU32(3));
					ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
					ctx->SetS32(1, 1065353216);
					ctx->SetFpuBits(4, ctx->GetU32(1));
					ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
					ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
					ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
					// Scaled word 2 is written back into the record; word 3 is written back after
					// its own multiply.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetFpuBits(1));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 504U));
					ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 32U)));
					// The block at the stack pointer becomes: 15, scaled word 2, scaled word 3, F4
					// (bits 1065353216), and 1; register 6 points at it.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(7));
					ctx->SetFpuBits(2, ctx->GetU32(3));
					ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(1));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetFpuBits(4));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(8));
					ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(0));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetFpuBits(0));
					ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1648U));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
					// Slot 192 gets the record's first word in register 5 and the stack block in
					// register 6.
					ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U)));
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196U));
					{
						uint r = ctx->GetU32(3);
						ctx->SetU64(31, 0x001009ACUL + ctx->GetU64(0));
						ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
						RuntimeDispatcher.CallIndirect(r, ctx, ram);
					}
				}
			}
		}
		// Every path, including the gated and empty cases, restores the saved registers and
		// releases the frame here.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
		ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120U));
		ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112U));
		ctx->SetS32(29, ctx->GetS32(29) + 128);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}

    /// <summary>
    /// Register 4 is the structure base.
    /// </summary>
    public static unsafe void sub_001009D0(CpuContext* ctx, byte* ram) // 0x001009D0
	{
		if (RuntimeDispatcher.CheckEntry(0x001009D0, ctx, ram)) return;
		ctx->SetS32(29, ctx->GetS32(29) + -128);
		// -65536 sign-extends to 0xFFFFFFFFFFFF0000; OR-ing 65535 makes register 5 all ones (-1),
		// the second argument to the slot-16 call.
		ctx->SetS32(5, -65536);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
		ctx->SetU64(5, ctx->GetU64(5) | 65535U);
		ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
		ctx->SetS32(6, ctx->GetS32(18) + 728);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
		ctx->SetS32(19, ctx->GetS32(18) + 240);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetFpuBits(20));
		ctx->SetS32(20, 4849664);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
		ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
		// base+728 is kept at stack offset 0 because register 6 does not survive the calls; it is
		// reloaded for the final call.
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
		// F20 holds the value stored into words 2 and 3 of every cleared record.
		ctx->SetS32(1, 1065353216);
		ctx->SetFpuBits(20, ctx->GetU32(1));
		// The object at base+728 keeps its function-table pointer in its first word; slot 16 is
		// called on it.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 728U));
		ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U)));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
		{
			uint r = ctx->GetU32(2);
			ctx->SetU64(31, 0x00100A2CUL + ctx->GetU64(0));
			ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
			RuntimeDispatcher.CallIndirect(r, ctx, ram);
		}
		// Walk the twelve 20-byte records from base up to base+240 (register 19); records whose
		// first word is zero are only stepped over.
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
		do
		{
			if (ctx->GetU64(5) == ctx->GetU64(0))
			{
				ctx->SetS32(16, ctx->GetS32(16) + 20);
			}
			else
			{
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
				ctx->SetS32(17, 4849664);
				// Active records (word 1 nonzero) first get slot 176 of the global object, the
				// same call sub_00100798 makes before reactivating, then word 1 is cleared.
				if (ctx->GetU64(2) != ctx->GetU64(0))
				{
					ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1648U));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
					ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176U)));
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180U));
					uint r = ctx->GetU32(3);
					ctx->SetU64(31, 0x00100A5CUL + ctx->GetU64(0));
					ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
					RuntimeDispatcher.CallIndirect(r, ctx, ram);
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(0));
				}
				// Register 17 holds the same base as register 20; the first word is reread because
				// register 5 is not preserved across the call.
				ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1648U));
				ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
				// Slot 160 receives the record's first word; afterwards word 0 is zeroed and words
				// 2 and 3 set to F20.
				ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160U)));
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164U));
				{
					uint r = ctx->GetU32(3);
					ctx->SetU64(31, 0x00100A7CUL + ctx->GetU64(0));
					ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
					RuntimeDispatcher.CallIndirect(r, ctx, ram);
				}
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetFpuBits(20));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetFpuBits(20));
				ctx->SetS32(16, ctx->GetS32(16) + 20);
			}
			// The test follows the body, so the first record is always examined before the signed
			// bound check.
			ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(19)) ? 1 : 0));
			if (ctx->GetU64(2) == ctx->GetU64(0))
			{
				break;
			}
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
		} while (true);
		// Second pass over the twelve 12-byte entries at base+240: the counter runs from 11 down
		// to -1, giving twelve iterations.
		ctx->SetS32(19, 5832704);
		ctx->SetS32(16, ctx->GetS32(18) + 240);
		ctx->SetS32(17, 11);
		do
		{
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			// The global word at 5832704+28656 is the first argument; it is reloaded each pass
			// because register 4 is not preserved across sub_0040DE70.
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28656U));
			if (ctx->GetU64(5) != ctx->GetU64(0))
			{
				ctx->SetU64(31, 0x00100ABCUL + ctx->GetU64(0));
				ctx->SetS32(6, 1);
				// Each nonzero entry is passed with a third argument of 1, then its first two
				// words are zeroed; zero entries are left alone.
				sub_0040DE70(ctx, ram);
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(0));
			}
			ctx->SetS32(17, ctx->GetS32(17) + -1);
			ctx->SetS32(16, ctx->GetS32(16) + 12);
		} while (ctx->GetS64(17) >= 0L);
		ctx->SetU64(31, 0x00100AD8UL + ctx->GetU64(0));
		ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
		// sub_00102488 runs on the base before sub_00100700 resets everything from offset 384.
		sub_00102488(ctx, ram);
		ctx->SetU64(31, 0x00100AE0UL + ctx->GetU64(0));
		ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
		sub_00100700(ctx, ram);
		// As the last step, base+728 is reloaded from the stack and slot 24 of its table is
		// called.
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U)));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
		{
			uint r = ctx->GetU32(2);
			ctx->SetU64(31, 0x00100AF8UL + ctx->GetU64(0));
			ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
			RuntimeDispatcher.CallIndirect(r, ctx, ram);
		}
		// Restore the saved registers, release the frame and return through the saved address.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
		ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
		ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112U));
		ctx->SetS32(29, ctx->GetS32(29) + 128);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
