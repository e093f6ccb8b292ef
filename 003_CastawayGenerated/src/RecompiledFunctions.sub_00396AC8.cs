/*
 * Runs one routine on an emulated processor: its general registers live in CpuContext, its memory
 * in ram, and its loads and stores go through Ps2Memory. The routine first tests a header word of
 * the object passed in register 5 and makes table-driven calls on it and on a second object found
 * through it. Unless that check says to skip, it then walks six 8-byte entries of a fixed table.
 * For each entry whose mask word shares bits with register 6, it looks up an object through
 * sub_003ABD48 and, if the object's header bits qualify, updates it through further calls.
 * Registers 16–23, 30 and 31 are spilled to a 160-byte frame and reloaded on both paths past the
 * entry check.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	public static unsafe void sub_00396AC8(CpuContext* ctx, byte* ram)
	{
		// If the dispatcher reports it has handled this entry address, nothing below runs, not
		// even the frame setup.
		if (RuntimeDispatcher.CheckEntry(0x396AC8, ctx, ram)) return;
		// Opens a 160-byte frame; the spills below use offsets 0 to 144, 16 bytes apart for the
		// vector registers and 8 bytes for register 31.
		ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + -160));
		ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(18));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(20));
		ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(30));
		ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(17));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(19));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(21));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(22));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(23));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)0));
		ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 25));
		ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + -12));
		ctx->SetU64(2, ctx->GetU64(2) < (ulong)8 ? 1ul : 0UL);
		// The test is captured first because the next statement runs on both paths, as a branch
		// delay step does.
		bool _frozen0 = ctx->GetU64(2) == ctx->GetU64(0);
		ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
		if (!_frozen0)
		{
			// Arithmetic shift then mask yields header bit 4, so register 4 becomes 1 only for an
			// in-range header with bit 4 set.
			ctx->SetS32(2, (int)ctx->GetU32(3) >> 4);
			ctx->SetU64(4, ctx->GetU64(2) & (ulong)1);
		}
		bool _earlyExit = false;
		if (ctx->GetU64(4) == ctx->GetU64(0))
		{
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
		}
		else
		{
			ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
			// Register 31 carries the return address the callee hands back to the dispatcher; each
			// call below sets it first.
			ctx->SetU64(31, 0x396AF4);
			ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
			// Called with the object in register 4 and the mask in register 5; a zero result in
			// register 2 ends the routine early.
			sub_0038C7D0(ctx, ram);
			bool _frozen1 = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
			if (_frozen1)
			{
				_earlyExit = true;
			}
			else
			{
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
			}
		}
		if (!_earlyExit)
		{
			// Table call: register 3 points to a table whose signed halfword at +32 adjusts the
			// object pointer into register 4 and whose word at +36 is the target, captured before
			// register 4 is rebuilt. The same pattern recurs below at other offsets.
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
			uint _frozen2 = ctx->GetU32(2);
			ctx->SetU64(31, 0x396B30);
			ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
			RuntimeDispatcher.CallIndirect(_frozen2, ctx, ram);
			// The header is read again after the call and put through the same range and bit-4
			// test, with the result in register 5.
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)0));
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 25));
			ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + -12));
			ctx->SetU64(2, ctx->GetU64(2) < (ulong)8 ? 1ul : 0UL);
			bool _frozen3 = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
			if (!_frozen3)
			{
				ctx->SetS32(2, (int)ctx->GetU32(3) >> 4);
				ctx->SetU64(5, ctx->GetU64(2) & (ulong)1);
			}
			bool _skipSearch = false;
			if (ctx->GetU64(5) != ctx->GetU64(0))
			{
				ctx->SetS32(4, 4849664);
			}
			else
			{
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)16));
				ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(20));
				if (ctx->GetU64(2) != ctx->GetU64(0))
				{
					ctx->SetS32(4, 4849664);
				}
				else
				{
					ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)8));
					if (ctx->GetU64(5) == ctx->GetU64(0))
					{
						ctx->SetS32(4, 4849664);
					}
					else
					{
						ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
						ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));
						ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
						uint _frozen4 = ctx->GetU32(2);
						ctx->SetU64(31, 0x396B74);
						ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
						RuntimeDispatcher.CallIndirect(_frozen4, ctx, ram);
						ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)16));
						ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(20));
						// The loop is skipped only when the second object's word at +16 shares no
						// bits with the mask.
						bool _frozen4b = ctx->GetU64(3) == ctx->GetU64(0);
						ctx->SetS32(4, 4849664);
						if (_frozen4b)
						{
							_skipSearch = true;
						}
					}
				}
			}
			if (!_skipSearch)
			{
				ctx->SetS32(3, (int)5111808U);
				ctx->SetS32(2, (int)5111808U);
				// Registers 23 and 22 keep fixed values that are passed in registers 5 and 6 to
				// two table calls in the loop, with 1194 and 1199 in register 7.
				ctx->SetS32(23, (int)((uint)ctx->GetS32(3) + 27888U));
				ctx->SetS32(22, (int)((uint)ctx->GetS32(2) + 27800U));
				// Register 19 walks 8-byte entries, with a mask at word 0 and an index at word 4.
				// Register 21 counts down from 5 and the loop continues while it is nonnegative
				// after decrementing, so there are six passes; the sixth pass drops it to -1.
				ctx->SetS32(19, (int)((uint)ctx->GetS32(4) + -6176));
				ctx->SetS32(21, 5);
				bool _frozen14;
				do
				{
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)0));
					ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(20));
					bool _frozen5 = ctx->GetU64(2) == ctx->GetU64(0);
					ctx->SetS32(2, (int)5439488U);
					if (!_frozen5)
					{
						ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4));
						ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + -21480));
						ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
						// Index times four plus a fixed base gives a word slot address, passed in
						// register 5 with register 6 zero and the object in register 4.
						ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
						ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
						ctx->SetU64(31, 0x396B90);
						ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + ctx->GetS32(2)));
						sub_003ABD48(ctx, ram);
						ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
						// A zero result skips the entry.
						if (ctx->GetU64(6) != ctx->GetU64(0))
						{
							ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
							ctx->SetS32(2, (int)ctx->GetS32(5) >> 4);
							ctx->SetU64(2, ctx->GetU64(2) & (ulong)1);
							bool _frozen6 = ctx->GetU64(2) == ctx->GetU64(0);
							ctx->SetS32(2, (int)((uint)ctx->GetU32(5) >> 25));
							if (!_frozen6)
							{
								// The entry object qualifies only with header bit 4 set and top
								// seven bits in 43..45; otherwise register 3 stays zero.
								ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + -43));
								ctx->SetU64(2, ctx->GetU64(2) < (ulong)3 ? 1ul : 0UL);
								bool _frozen7 = ctx->GetU64(2) == ctx->GetU64(0);
								ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
								if (!_frozen7)
								{
									ctx->SetS32(2, (int)ctx->GetS32(5) >> 4);
									ctx->SetU64(3, ctx->GetU64(2) & (ulong)1);
								}
								bool _frozen8 = ctx->GetU64(3) == ctx->GetU64(0);
								ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
								if (!_frozen8)
								{
									ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)36));
									bool _frozen9 = ctx->GetU64(16) == ctx->GetU64(18);
									ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
									if (!_frozen9)
									{
										ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
										ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)128));
										ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)132));
										uint _frozen10 = ctx->GetU32(2);
										ctx->SetU64(31, 0x396BE4);
										ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
										// The result replaces register 17 as the object worked on
										// for the rest of this entry.
										RuntimeDispatcher.CallIndirect(_frozen10, ctx, ram);
										ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
										ctx->SetU64(31, 0x396BF0);
										ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)40));
										sub_0038D120(ctx, ram);
										ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)40));
										ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
										ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
										ctx->SetS32(7, 1194);
										ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)8));
										ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)16));
										ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
										uint _frozen11 = ctx->GetU32(3);
										ctx->SetU64(31, 0x396C2C);
										ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
										RuntimeDispatcher.CallIndirect(_frozen11, ctx, ram);
										// The word at +40 is replaced with register 16, after its
										// old value was passed to sub_0038D120 and had a table
										// call made on it.
										Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)40, ctx->GetU32(16));
										ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
										ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
										ctx->SetS32(7, 1199);
										// The halfword at +92 of the new value is incremented as
										// 16 bits, so 65535 wraps to 0.
										ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)92));
										ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 1));
										Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)92, (ushort)((uint)ctx->GetU32(2)));
										ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)40));
										ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)8));
										ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)8));
										ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
										uint _frozen12 = ctx->GetU32(8);
										ctx->SetU64(31, 0x396C88);
										ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
										RuntimeDispatcher.CallIndirect(_frozen12, ctx, ram);
										ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
										// The mask 0xFF03FFFF clears header bits 18..23, then the
										// OR sets bit 18, so that six-bit field ends as 1 whatever
										// it held.
										ctx->SetS32(2, -16580608);
										ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
										ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
										ctx->SetS32(2, 262144);
										ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
										Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)0, (uint)ctx->GetU32(3));
									}
									ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
									ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)144));
									ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)148));
									uint _frozen13 = ctx->GetU32(2);
									ctx->SetU64(31, 0x396BD8);
									ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
									RuntimeDispatcher.CallIndirect(_frozen13, ctx, ram);
									ctx->SetS32(3, (int)5439488U);
									ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
									ctx->SetU64(31, 0x396BF8);
									// The unsigned offset wraps, so this reads the word 26312
									// bytes below the constant in register 3.
									ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4294940984U));
									sub_0038D358(ctx, ram);
									ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
									ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
									ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
									ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
									ctx->SetU64(31, 0x396C20);
									ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
									// Registers 4 to 8 carry the sub_0038D358 result, the object
									// from register 18, the entry object, the table call result,
									// and register 30, which holds the routine's incoming register
									// 7.
									sub_0037E8B8(ctx, ram);
								}
							}
						}
					}
					ctx->SetS32(21, (int)((uint)ctx->GetS32(21) + -1));
					_frozen14 = ctx->GetS64(21) >= 0L;
					ctx->SetS32(19, (int)((uint)ctx->GetS32(19) + 8));
				} while (_frozen14);
			}
			// Register 16 is restored here for the non-early path.
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
		}
		// Reloads the spilled registers from the entry offsets, frees the frame, then returns
		// through register 31.
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
		ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
		ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
		ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
		ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
		ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
		ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 160));
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
