/*
 * Two routines move data between caller memory and a structure. In that structure, the word at
 * offset 0 plus the word at offset 8 forms a byte address, offset 0xC holds a mode, offset 0x10 a
 * byte-order flag and offset 0x18 a selector. When the 0x18 word is nonzero, each element passes
 * through sub_001B6CE8 by way of a stack slot. Otherwise bytes are copied directly, or with mode 2
 * only the offset advances. sub_001B7058 moves one value narrowed to a byte and sub_001B71B8 moves
 * a counted array of 16-bit elements. Both keep their saved registers in a frame addressed through
 * register 29.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions {
	/// <summary>
	/// Address: 001B7058
	/// </summary>
	public static unsafe void sub_001B7058(CpuContext* ctx, byte* ram) {
		// When CheckEntry reports true for this address, the whole body, frame setup included, is
		// skipped and control returns at once.
		if (RuntimeDispatcher.CheckEntry(0x1B7058u, ctx, ram)) {
			return;
		}

		// Reserves a 0x80-byte frame: offsets 0 to 0xF are scratch slots, 0x10 holds the return
		// address and 0x20 to 0x7F hold saved 128-bit registers 16 to 21.
		ctx->SetS32(29, ctx->GetS32(29) - 0x80);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
		// Register 16 points at the one-byte slot at the frame base, register 17 keeps the
		// structure pointer from register 4 and register 21 the value pointer from register 5, so
		// all three survive the calls below.
		ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(21));
		ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));
		ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(19));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(20));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
		// Only the low byte of the word at the value pointer is kept, stored at the frame base;
		// for example 0x00000101 becomes 0x01.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x18u));
		// A nonzero word at structure offset 0x18 selects the sub_001B6CE8 path; zero selects
		// direct byte copying.
		bool hasHandler = ctx->GetU64(2) != ctx->GetU64(0);
		Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));

		if (hasHandler) {
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xCu));
			ctx->SetS32(2, ctx->GetS32(2) - 1);
			// Subtracting 1 and then comparing unsigned below 2 accepts only modes 1 and 2: mode 0
			// wraps to a huge value and fails, while mode 2 gives 1 < 2 and takes the first loop.
			ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1ul : 0ul);
			bool writing = ctx->GetU64(2) != ctx->GetU64(0);
			// The remaining count in register 18 starts at 0 and each loop tests it before
			// decrementing, so both loops below run exactly once.
			ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));

			if (writing) {
				ctx->SetS32(19, ctx->GetS32(29) + 4);
				ctx->SetS32(20, 0x510000);
				bool more;
				do {
					// The byte is sign-extended and stored as a word at frame offset 4, which goes
					// to sub_001B6CE8 together with the structure and address 0x510480 (0x510000 +
					// 0x480).
					ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
					ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
					ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
					ctx->SetS32(6, ctx->GetS32(20) + 0x480);
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
					// Register 31 is loaded with the return address for the call below.
					ctx->SetU64(31, 0x1B70CCul);
					ctx->SetS32(16, ctx->GetS32(16) + 1);
					sub_001B6CE8(ctx, ram);
					ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
					more = ctx->GetS64(2) > 0L;
					ctx->SetS32(18, ctx->GetS32(18) - 1);
				} while (more);
			} else {
				ctx->SetS32(20, 0x510000);
				// Here sub_001B6CE8 gets frame offset 8 as its slot, and afterwards the low byte
				// found there is copied back to the one-byte slot at the frame base.
				ctx->SetS32(19, ctx->GetS32(29) + 8);
				bool more;
				do {
					ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
					ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
					ctx->SetU64(31, 0x1B70F8ul);
					ctx->SetS32(6, ctx->GetS32(20) + 0x480);
					sub_001B6CE8(ctx, ram);
					ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 8u));
					ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
					ctx->SetS32(18, ctx->GetS32(18) - 1);
					Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
					more = ctx->GetS64(3) > 0L;
					ctx->SetS32(16, ctx->GetS32(16) + 1);
				} while (more);
			}
		} else {
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xCu));
			ctx->SetS32(2, 2);
			// Mode 2 with a zero 0x18 word moves no data and only advances the offset word at 0x8
			// by one.
			if (ctx->GetU64(3) == ctx->GetU64(2)) {
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
				ctx->SetS32(2, ctx->GetS32(2) + 1);
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
			} else {
				// Mode 0 copies from base plus offset into the frame slot; any mode other than 0
				// and 2 copies the frame slot out to base plus offset.
				bool toStream = ctx->GetU64(3) != ctx->GetU64(0);
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
				if (!toStream) {
					ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
					ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
				} else {
					ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
					ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
				}

				ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
				bool more;
				do {
					// One byte is copied, then the offset word at 0x8 is re-read, bumped by one
					// and stored, so it ends one past the byte just moved.
					ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
					ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					ctx->SetS32(18, ctx->GetS32(18) - 1);
					Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
					ctx->SetS32(5, ctx->GetS32(5) + 1);
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
					ctx->SetS32(2, ctx->GetS32(2) + 1);
					more = ctx->GetS64(3) > 0L;
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
				} while (more);
			}
		}

		// The byte is sign-extended and an unsigned compare against zero turns any nonzero value,
		// negative included, into 1 and zero into 0; that word overwrites the caller's value.
		ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
		ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
		ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
		ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
		// The frame is released only after every saved register and the return address at 0x10
		// have been reloaded.
		ctx->SetS32(29, ctx->GetS32(29) + 0x80);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}

	/// <summary>
	/// Address: 001B71B8
	/// </summary>
	public static unsafe void sub_001B71B8(CpuContext* ctx, byte* ram) {
		// As above, a true result from CheckEntry bypasses the routine entirely.
		if (RuntimeDispatcher.CheckEntry(0x1B71B8u, ctx, ram)) {
			return;
		}

		// A 0x60-byte frame: offsets 0 and 4 are element slots, 0x10 holds the return address and
		// 0x20 to 0x5F hold saved registers 16 to 19.
		ctx->SetS32(29, ctx->GetS32(29) - 0x60);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
		// Register 16 takes the element count from register 6, register 18 the structure from
		// register 4 and register 17 the 16-bit array pointer from register 5.
		ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
		ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x18u));
		bool hasHandler = ctx->GetU64(2) != ctx->GetU64(0);
		ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

		if (hasHandler) {
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xCu));
			ctx->SetS32(2, ctx->GetS32(2) - 1);
			// Same mode test as sub_001B7058: only modes 1 and 2 pick the loop that reads elements
			// out of the array.
			ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1ul : 0ul);
			bool writing = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
			// The count is tested before it is decremented, so a count of zero or below skips all
			// work; for a count of 3 the loop runs three times as register 16 steps 2, 1, 0, and
			// the last test 0 > 0 ends it.
			bool empty = ctx->GetS64(2) <= 0L;
			ctx->SetS32(16, ctx->GetS32(16) - 1);

			if (!empty) {
				ctx->SetS32(19, 0x510000);
				bool more;
				if (writing) {
					do {
						// Each halfword is sign-extended into a word at frame offset 0 for
						// sub_001B6CE8, called with address 0x5104A0, and the array pointer then
						// steps by 2.
						ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
						ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
						ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
						ctx->SetS32(6, ctx->GetS32(19) + 0x4A0);
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
						ctx->SetU64(31, 0x1B7224ul);
						ctx->SetS32(17, ctx->GetS32(17) + 2);
						sub_001B6CE8(ctx, ram);
						ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
						more = ctx->GetS64(2) > 0L;
						ctx->SetS32(16, ctx->GetS32(16) - 1);
					} while (more);
				} else {
					do {
						ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
						ctx->SetS32(5, ctx->GetS32(29) + 4);
						ctx->SetU64(31, 0x1B7258ul);
						ctx->SetS32(6, ctx->GetS32(19) + 0x4A0);
						sub_001B6CE8(ctx, ram);
						// The callee fills frame offset 4, and its low 16 bits are written into
						// the array.
						ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
						ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
						ctx->SetS32(16, ctx->GetS32(16) - 1);
						Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(2));
						more = ctx->GetS64(3) > 0L;
						ctx->SetS32(17, ctx->GetS32(17) + 2);
					} while (more);
				}
			}
		} else {
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xCu));
			ctx->SetS32(2, 2);
			if (ctx->GetU64(3) == ctx->GetU64(2)) {
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
				// Mode 2 only skips over the data: the offset at 0x8 grows by the count times 2,
				// so 5 elements add 10.
				ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
				ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
			} else {
				// Mode 0 reads from base plus offset into the array; any mode other than 0 and 2
				// writes the array out to base plus offset.
				bool toStream = ctx->GetU64(3) != ctx->GetU64(0);
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
				if (!toStream) {
					ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
					ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
				} else {
					ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
					ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
				}

				ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
				bool empty = ctx->GetS64(2) <= 0L;
				ctx->SetS32(16, ctx->GetS32(16) - 1);
				if (!empty) {
					bool more;
					do {
						ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10u));
						// A zero word at offset 0x10 copies each element's two bytes in order; a
						// nonzero word swaps them, so source bytes 0x12 0x34 arrive as 0x34 0x12.
						if (ctx->GetU64(2) == ctx->GetU64(0)) {
							ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
							ctx->SetS32(5, ctx->GetS32(5) + 1);
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
							ctx->SetS32(4, ctx->GetS32(4) + 1);
							ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
							ctx->SetS32(5, ctx->GetS32(5) + 1);
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
							ctx->SetS32(4, ctx->GetS32(4) + 1);
						} else {
							ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1u));
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
							ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
							ctx->SetS32(5, ctx->GetS32(5) + 2);
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1u, (byte)ctx->GetU32(3));
							ctx->SetS32(4, ctx->GetS32(4) + 2);
						}

						// The offset word at 0x8 advances by 2 per element and is stored back on
						// every pass, so it stays current for each element.
						ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
						ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
						ctx->SetS32(16, ctx->GetS32(16) - 1);
						ctx->SetS32(2, ctx->GetS32(2) + 2);
						more = ctx->GetS64(3) > 0L;
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
					} while (more);
				}
			}
		}

		// Restores registers 16 to 19 and the return address before releasing the frame and
		// handing control to OnReturn.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
		ctx->SetS32(29, ctx->GetS32(29) + 0x60);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
