/*
 * Six routines work on a saved register context and a flat memory image. Arguments arrive in
 * registers 4 and 5 and results leave in register 2. Every routine opens a frame below register
 * 29, restores it and hands control back through RuntimeDispatcher.OnReturn with register 31.
 * sub_00381568 copies a slice of an object's word array into a new object, or returns a word from
 * a fixed location. sub_003816D8 raises or lowers a shared 16-bit counter, and sub_003817C8 and
 * sub_003817E8 call it with fixed arguments. sub_00381748 sets up a record through helper calls,
 * and sub_00381808 looks up a byte key in a 30-slot hashed table.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	public static unsafe void sub_00381568(CpuContext* ctx, byte* ram)
	{
	// When the dispatcher's entry check returns true, the whole body is skipped, including the
	// frame setup.
	if (RuntimeDispatcher.CheckEntry(0x381568, ctx, ram)) 
		return;
		// Opens an 80-byte frame. Registers 16 to 19 are saved as 128-bit values at offsets 64,
		// 48, 32 and 16, and register 31 at offset 0. All are restored from the same slots before
		// returning.
		ctx->SetS32(29, ctx->GetS32(29) +  -80);
		ctx->SetS32(3, 22);
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  48)), ctx->GetVec(17));
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  16)), ctx->GetVec(19));
		// Register 17 keeps the second argument, a count that decides how many bounds are
		// computed. Register 19 keeps the object pointer, whose first word, word at +36 (array
		// base) and word at +44 (length) are read later.
		ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); 
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  64)), ctx->GetVec(16));
		ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); 
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  32)), ctx->GetVec(18));
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
		// The object's first word is tested: its top 7 bits must equal 22, held in register 3, and
		// bit 4 must be set. Otherwise register 5 stays zero and the fixed fallback word is
		// returned. For example, 0x2C000010 passes, because 0x2C000010 >> 25 is 22 and bit 4 is 1.
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); 
		ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
		bool sameKind = ctx->GetU64(2) == ctx->GetU64(3);
		ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); 
		if (sameKind)
		{
			ctx->SetS32(2, (int)(ctx->GetS32(4) >> 4));
			ctx->SetU64(5, ctx->GetU64(2) & 1); 
		}
		// Register 16 is the start index and register 18 the exclusive end index. They default to
		// 0 and to the length word at +44 when the count is below 1 or below 2 respectively.
		ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); 
		bool resultReady = false;
		if (ctx->GetU64(5) != ctx->GetU64(0))
		{
			bool noCount = ctx->GetS64(17) <= 0L;
			ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 44))); 
			if (!noCount)
			{
				// With a count of at least 1, the start comes from sub_003A8700. It is called on
				// the last of the first count words of an array whose count word sits at a fixed
				// address and whose base pointer sits 8 bytes past it.
				ctx->SetS32(2, 5439488);
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016u))); 
				ctx->SetS32(2, ctx->GetS32(2) + -26280); 
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))); 
				ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
				ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
				ctx->SetU64(31, 3675604u); 
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));
				RecompiledFunctions.sub_003A8700(ctx, ram);
				ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); 
				bool startFound = ctx->GetS64(16) >= 0L;
				ctx->SetU64(2, (ctx->GetS64(17) < 2L ? 1UL : 0UL)); 
				// A negative start counts back from the end, so with a length of 10 a result of -3
				// becomes 7. The start is not clamped.
				if (!startFound)
				{
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 44))); 
					ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
					ctx->SetU64(2, (ctx->GetS64(17) < 2L ? 1UL : 0UL)); 
				}
			}
			else
			{
				ctx->SetU64(2, (ctx->GetS64(17) < 2L ? 1UL : 0UL)); 
			}
			bool fewItems = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(16) ? 1UL : 0UL)); 
			// With a count of at least 2, the end comes the same way from the word at index count
			// - 2, the second-to-last.
			if (!fewItems)
			{
				ctx->SetS32(2, 5439488);
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016u))); 
				ctx->SetS32(2, ctx->GetS32(2) + -26280); 
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))); 
				ctx->SetS32(3, ctx->GetS32(3) + -1);
				ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
				ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
				ctx->SetU64(31, 3675672u); 
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));
				RecompiledFunctions.sub_003A8700(ctx, ram);
				ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); 
				// A non-negative end is clamped to the length, so 12 with a length of 10 becomes
				// 10. A negative end is wrapped by adding the length, as for the start.
				if (ctx->GetS64(18) >= 0L)
				{
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 44))); 
					ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL)); 
					if (ctx->GetU64(2) != 0L)
					{
						ctx->SetU64(18, ctx->GetU64(3)); 
					}
				}
				else
				{
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 44))); 
					ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(2));
				}
				ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(16) ? 1UL : 0UL)); 
			}
			// An end below the start returns the fixed fallback word instead of a new object. An
			// end equal to the start still creates an object, but copies nothing into it.
			bool emptyRange = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetS32(3, 5439488);
			if (!emptyRange)
			{
				// A start still negative after wrapping, such as -15 with a length of 10 giving
				// -5, returns the fallback word loaded just below. A negative end does the same
				// through the shared fallback at the end.
				bool noStart = ctx->GetS64(16) < 0L;
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772u)));
				if (noStart)
				{
					resultReady = true;
				}
				else
				{
					bool noEnd = ctx->GetS64(18) < 0L;
					ctx->SetS32(2, 5439488);
					if (!noEnd)
					{
						ctx->SetS32(5, 48);
						ctx->SetU64(31, 3675744u); 
						// Passes 48 and the word at a fixed location to sub_003ACFC8, then hands
						// that result to sub_0037F0D8. The value sub_0037F0D8 returns is kept in
						// register 17 and becomes this function's result.
						ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u))); 
						RecompiledFunctions.sub_003ACFC8(ctx, ram);
						ctx->SetU64(31, 3675752u); 
						ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); 
						RecompiledFunctions.sub_0037F0D8(ctx, ram);
						ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); 
						ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL)); 
						bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
						ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); 
						if (!noEntries)
						{
							ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 36))); 
							while (true)
							{
								// Each pass reads the element at the current index from the base
								// at +36, then increments the index. It calls sub_0037F698 with
								// the new object, that object's word at +44 and the element. With
								// start 7 and end 10 it runs three times, for elements 7, 8 and 9.
								// The base is reloaded after every call.
								ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
								ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44))); 
								ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); 
								ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
								ctx->SetS32(16, ctx->GetS32(16) + 1);
								ctx->SetU64(31, 3675804u); 
								ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))); 
								RecompiledFunctions.sub_0037F698(ctx, ram);
								ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL)); 
								if (ctx->GetU64(2) == ctx->GetU64(0))
								{
									break;
								}
								ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 36))); 
							}
							ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); 
						}
						resultReady = true;
					}
				}
			}
		}
		// Paths that built no object, including a failed kind test, return the word at the fixed
		// fallback location.
		if (!resultReady)
		{
			ctx->SetS32(3, 5439488);
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772u)));
		}
		// Restores the saved registers from their slots and releases the 80-byte frame before
		// handing control on with the restored register 31.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
		ctx->SetS32(29, ctx->GetS32(29) +  80);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}




	public static unsafe void sub_003816D8(CpuContext* ctx, byte* ram)
	{
	if (RuntimeDispatcher.CheckEntry(0x3816D8, ctx, ram)) 
		return;
		ctx->SetS32(29, ctx->GetS32(29) +  -16);
		// Work happens only when the second argument equals 0xFFFF. Any other value returns at
		// once, with only register 31 saved and restored.
		ctx->SetU64(2, ctx->GetU64(0) | 65535); 
		bool otherValue = ctx->GetU64(5) != ctx->GetU64(2);
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
		if (!otherValue)
		{
			// A non-zero first argument takes the increment path and zero takes the decrement
			// path.
			bool release = ctx->GetU64(4) == ctx->GetU64(0);
			ctx->SetS32(4, 4849664);
			if (!release)
			{
				// Increment path: the 16-bit counter at a fixed address is raised by one, and that
				// address is stored into a fixed pointer word. Only 16 bits are written back, so
				// 0xFFFF wraps to 0.
				ctx->SetS32(5, 5439488);
				ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 4294964776u))); 
				ctx->SetS32(3, ctx->GetS32(4) + -2520); 
				Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4294941112u), ctx->GetU32(3)); 
				ctx->SetS32(2, ctx->GetS32(2) + 1);
				Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4294964776u), (ushort)ctx->GetU32(2)); 
			}
			else
			{
				// Decrement path: the counter is reached through the pointer word set on the
				// increment path, not through the fixed address. Decrementing 0 stores 0xFFFF,
				// which is non-zero and so skips the call below.
				ctx->SetS32(2, 5439488);
				ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941112u))); 
				ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); 
				ctx->SetS32(3, ctx->GetS32(3) + -1);
				ctx->SetU64(2, ctx->GetU64(3) & 65535); 
				bool stillUsed = ctx->GetU64(2) != ctx->GetU64(0);
				Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(3)); 
				if (!stillUsed)
				{
					// When the counter reaches zero, sub_003AD7F8 gets the word at another fixed
					// location, the counter's address, and the halfword 4 bytes past the counter
					// plus 9.
					ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); 
					ctx->SetS32(2, 5439488);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u))); 
					ctx->SetU64(31, 3675964u); 
					ctx->SetS32(6, ctx->GetS32(6) + 9); 
					RecompiledFunctions.sub_003AD7F8(ctx, ram);
				}
			}
		}
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
		ctx->SetS32(29, ctx->GetS32(29) +  16);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}




	public static unsafe void sub_00381748(CpuContext* ctx, byte* ram)
	{
	if (RuntimeDispatcher.CheckEntry(0x381748, ctx, ram)) 
		return;
		ctx->SetS32(29, ctx->GetS32(29) +  -48);
		// Writes a constant built from two immediates into the word at +8 of the record in the
		// first argument. Register 17 keeps the record and register 16 the second argument across
		// the calls.
		ctx->SetS32(2, 5177344);
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  32)), ctx->GetVec(16));
		ctx->SetS32(2, ctx->GetS32(2) + 17464); 
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  16)), ctx->GetVec(17));
		ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); 
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
		ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); 
		Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) +  8)), ctx->GetU32(2)); 
		ctx->SetS32(4, ctx->GetS32(17) + 12); 
		// sub_003A2478 receives the address 12 bytes into the record and 2, then sub_003ACCC8
		// receives the record and 0.
		ctx->SetU64(31, 3676024u); 
		ctx->SetS32(5, 2);
		RecompiledFunctions.sub_003A2478(ctx, ram);
		ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); 
		ctx->SetU64(31, 3676036u); 
		ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); 
		RecompiledFunctions.sub_003ACCC8(ctx, ram);
		// Only when bit 0 of the second argument is set is sub_003AD028 called. Its arguments are
		// the record, 40, and the same fixed word that sub_00381568 passes to sub_003ACFC8.
		ctx->SetU64(16, ctx->GetU64(16) & 1); 
		ctx->SetS32(2, 5439488);
		if (ctx->GetU64(16) != ctx->GetU64(0))
		{
			ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); 
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u))); 
			ctx->SetU64(31, 3676064u); 
			ctx->SetS32(6, 40);
			RecompiledFunctions.sub_003AD028(ctx, ram);
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
		ctx->SetS32(29, ctx->GetS32(29) +  48);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}




	public static unsafe void sub_003817C8(CpuContext* ctx, byte* ram)
	{
	if (RuntimeDispatcher.CheckEntry(0x3817C8, ctx, ram)) 
		return;
		ctx->SetS32(29, ctx->GetS32(29) +  -16);
		// Passes 1 and 0xFFFF to sub_003816D8, selecting its increment path.
		ctx->SetS32(4, 1);
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
		ctx->SetU64(31, 3676124u); 
		ctx->SetU64(5, ctx->GetU64(0) | 65535); 
		RecompiledFunctions.sub_003816D8(ctx, ram);
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
		ctx->SetS32(29, ctx->GetS32(29) +  16);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}




	public static unsafe void sub_003817E8(CpuContext* ctx, byte* ram)
	{
	if (RuntimeDispatcher.CheckEntry(0x3817E8, ctx, ram)) 
		return;
		ctx->SetS32(29, ctx->GetS32(29) +  -16);
		// Passes 0 and 0xFFFF to sub_003816D8, selecting its decrement path.
		ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); 
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
		ctx->SetU64(31, 3676156u); 
		ctx->SetU64(5, ctx->GetU64(0) | 65535); 
		RecompiledFunctions.sub_003816D8(ctx, ram);
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
		ctx->SetS32(29, ctx->GetS32(29) +  16);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}




	public static unsafe void sub_00381808(CpuContext* ctx, byte* ram)
	{
	if (RuntimeDispatcher.CheckEntry(0x381808, ctx, ram)) 
		return;
		// Opens a 288-byte frame. The first 256 bytes receive a copy of a fixed byte table whose
		// entries are summed into the hash. Register 16 is saved at 272 and register 31 at 256.
		ctx->SetS32(29, ctx->GetS32(29) +  -288);
		ctx->SetS32(2, ctx->GetS32(5) + -4);
		Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) +  272)), ctx->GetVec(16));
		ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); 
		// Only key lengths 4 to 17 are accepted. Subtracting 4 and comparing unsigned below 14
		// also rejects lengths under 4, which wrap to large values. Any other length returns 0.
		ctx->SetU64(2, (ctx->GetU64(2) < 14UL ? 1UL : 0UL)); 
		bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) +  256)), ctx->GetU64(31));
		bool keepResult = false;
		if (!outOfRange)
		{
			ctx->SetS32(3, 5111808);
			ctx->SetS32(3, ctx->GetS32(3) + 7760); 
			// If the table's source address is not 8-byte aligned, the copy uses paired left/right
			// loads and stores; otherwise it uses plain 64-bit moves. Both move 32 bytes per pass
			// and stop when the source reaches its start plus 256.
			ctx->SetU64(2, ctx->GetU64(3) & 7); 
			bool aligned = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); 
			if (!aligned)
			{
				ctx->SetS32(2, ctx->GetS32(3) + 256); 
				do
				{
					Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
					Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
					Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15);
					Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8);
					Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23);
					Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16);
					Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31);
					Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24);
					Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
					Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
					Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
					Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
					Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
					Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
					Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31);
					Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24);
					ctx->SetS32(3, ctx->GetS32(3) + 32); 
					aligned = ctx->GetU64(3) != ctx->GetU64(2);
					ctx->SetS32(4, ctx->GetS32(4) + 32); 
				} while (aligned);
				ctx->SetU64(2, (ctx->GetS64(5) < 9L ? 1UL : 0UL)); 
			}
			else
			{
				ctx->SetS32(2, ctx->GetS32(3) + 256); 
				bool copying;
				do
				{
					ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3)))); 
					ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3) + 8))); 
					ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3) + 16))); 
					ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3) + 24))); 
					Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4)), ctx->GetU64(6)); 
					Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(4) +  8)), ctx->GetU64(8)); 
					Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(4) +  16)), ctx->GetU64(9)); 
					Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(4) +  24)), ctx->GetU64(10)); 
					ctx->SetS32(3, ctx->GetS32(3) + 32); 
					copying = ctx->GetU64(3) != ctx->GetU64(2);
					ctx->SetS32(4, ctx->GetS32(4) + 32); 
				} while (copying);
				ctx->SetU64(2, (ctx->GetS64(5) < 9L ? 1UL : 0UL)); 
			}
			// Keys of 9 bytes or more also add the table value of byte 8. Every accepted length
			// adds the values of bytes 1 and 0 to the length itself.
			bool shortKey = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetU64(2, (ctx->GetS64(5) < 2L ? 1UL : 0UL)); 
			bool addEighth = true;
			bool addSecond = true;
			if (shortKey)
			{
				bool atLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(2, 1);
				if (atLeastTwo)
				{
					addEighth = false;
				}
				else if (ctx->GetU64(5) == ctx->GetU64(2))
				{
					ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7)))); 
					addEighth = false;
					addSecond = false;
				}
			}
			if (addEighth)
			{
				ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(7) +  8)))); 
				ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
				ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3)))); 
				ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
			}
			if (addSecond)
			{
				ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(7) +  1)))); 
				ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
				ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3)))); 
				ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
				ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7)))); 
			}
			// For a 5-byte key the sum is 5 + T[key[1]] + T[key[0]], where T is the copied table.
			// A sum of 29 selects the slot at the table base plus 232, and sums of 30 or more
			// return 0.
			ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(6));
			ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2)))); 
			ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
			ctx->SetU64(2, (ctx->GetU64(5) < 30UL ? 1UL : 0UL)); 
			bool hashOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetS32(2, 4849664);
			if (!hashOutOfRange)
			{
				// Slots are 8 bytes apart from a fixed base, and each slot's first word points to
				// a byte string. The key's first byte, sign-extended, must equal the string's
				// first byte; otherwise 0 is returned without the comparison call.
				ctx->SetS32(4, (int)(ctx->GetU32(5) << 3));
				ctx->SetS32(2, ctx->GetS32(2) + -7176); 
				ctx->SetS32(3, (int)(ctx->GetU32(6) << 24));
				ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
				ctx->SetS32(3, (int)(ctx->GetS32(3) >> 24));
				ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); 
				ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5)))); 
				if (ctx->GetU64(3) != ctx->GetU64(2))
				{
					ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); 
					keepResult = true;
				}
				else
				{
					ctx->SetS32(4, ctx->GetS32(7) + 1);
					ctx->SetU64(31, 3676488u); 
					ctx->SetS32(5, ctx->GetS32(5) + 1);
					// sub_0047C808 receives key+1 and string+1. Only a zero result returns the
					// slot address; any other result gives 0.
					RecompiledFunctions.sub_0047C808(ctx, ram);
					ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); 
					bool found = ctx->GetU64(3) == ctx->GetU64(0);
					ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); 
					if (found)
					{
						keepResult = true;
					}
				}
			}
		}
		// Every rejection returns 0 in register 2, whether the length is out of range, the sum is
		// out of range, or a byte check fails.
		if (!keepResult)
		{
			ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); 
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272)));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 256)));
		ctx->SetS32(29, ctx->GetS32(29) +  288);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}




}
