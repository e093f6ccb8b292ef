/*
 * Assigns one list descriptor to another, each descriptor holding three words (begin at 0, end at
 * 4, capacity end at 8) over packed 60-byte records. When both descriptor addresses match, nothing
 * changes. When the destination capacity covers the source count, records are copied in place:
 * either all of them over existing records, or over the existing prefix with the rest appended
 * after the old end. Otherwise a new block comes from sub_001249B0 and is filled, and the old
 * block, if any, goes to sub_003C0540 before the descriptor is repointed. Values that must outlive
 * calls sit in registers 16 to 20, which are saved on entry and restored on exit, and every path
 * ends by writing the end word as begin plus count times 60.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
		/// <summary>
		/// Copies the list of 60-byte records described by a1 into the list described by a0,
		/// growing the destination storage when its capacity is too small. Returns a0.
		/// </summary>
		public static unsafe void sub_001743A0(CpuContext* ctx, byte* ram) {
			// Address: 0x001743A0
			if (RuntimeDispatcher.CheckEntry(0x001743A0, ctx, ram)) return;
			// Opens a 96-byte frame: registers 16 to 20 are saved as 128-bit values at offsets 80
			// down to 16 and register 31 as 64 bits at offset 0; the same slots are read back
			// before return.
			ctx->SetS32(29, ctx->GetS32(29) + -96);
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
			// Register 16 keeps the destination descriptor address for the whole call, because
			// register 4 is reused as scratch and as a call argument; it is also the return value.
			ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
			// Equal descriptor addresses skip all copying and return the destination untouched;
			// the register 31 store below runs on both paths.
			bool delayTaken = ctx->GetU64(5) == ctx->GetU64(16);
			Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
			if (!delayTaken) {
					// Register 19 holds the source end and register 17 the source begin; both are
					// saved registers, so they stay valid across the calls further down.
					ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
					// Register 4 is assembled from two halves of a constant; each multiply with it
					// keeps only the low 32 bits of the product.
					ctx->SetS32(4, -286392320);
					ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
					ctx->SetU64(4, ctx->GetU64(4) | 61167UL);
					// Register 2 gets the capacity end (word 8) and register 6 the destination
					// begin (word 0), which later doubles as the destination cursor.
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
					ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
					// The source span in bytes is multiplied by the constant and the low word is
					// shifted right by 2 into register 20; every later use multiplies register 20
					// by 60 to rebuild a byte length, so it serves as the source record count.
					ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(17));
					long product100 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
					ctx->LO = (ulong)(int)product100;
					ctx->HI = (ulong)(int)(product100 >> 32);
					ctx->SetS32(3, (int)product100);
					// The same scaling turns the capacity span, capacity end minus begin, into a
					// count of records.
					ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
					long product102 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
					ctx->LO = (ulong)(int)product102;
					ctx->HI = (ulong)(int)(product102 >> 32);
					ctx->SetS32(2, (int)product102);
					ctx->SetS32(20, ctx->GetS32(3) >> 2);
					ctx->SetS32(2, ctx->GetS32(2) >> 2);
					// Unsigned compare: 1 when the capacity count is below the source count, which
					// chooses the reallocation branch; 0 keeps the existing storage.
					ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
					if (ctx->GetU64(2) == ctx->GetU64(0)) {
							// Capacity suffices, so the current size (end minus begin) is scaled
							// the same way; register 3 keeps the unscaled byte size for the prefix
							// branch.
							ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
							ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
							long product980 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
							ctx->LO = (ulong)(int)product980;
							ctx->HI = (ulong)(int)(product980 >> 32);
							ctx->SetS32(2, (int)product980);
							ctx->SetS32(2, ctx->GetS32(2) >> 2);
							ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
							// Size covers the source, so every source record is copied over the
							// start of the existing records, with register 3 walking the source
							// and register 2 the destination.
							if (ctx->GetU64(2) == ctx->GetU64(0)) {
									ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
									bool sourceEmpty = ctx->GetU64(3) == ctx->GetU64(19);
									ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
									if (!sourceEmpty) {
											bool moreToCopy;
											// Each pass moves one 60-byte record through unaligned
											// left/right doubleword pairs: four doublewords, then
											// three more plus a 32-bit word at offset 56. The loop
											// stops only when the source cursor equals the end
											// exactly, so the span must be a whole number of
											// records; an empty source skips it.
											do {
												Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7);
												Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
												Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15);
												Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 23);
												Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 16);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 31);
												Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 24);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
												Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
												Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15);
												Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 23);
												Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 16);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31);
												Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 39);
												Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 32);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 47);
												Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 40);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 55);
												Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 48);
												ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56));
												Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 39);
												Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 32);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 47);
												Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 40);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 55);
												Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 48);
												Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(7));
												// The source cursor advances before the end test and
												// the destination cursor after it, so both move 60
												// bytes per pass.
												ctx->SetS32(3, ctx->GetS32(3) + 60);
												moreToCopy = !(ctx->GetU64(3) == ctx->GetU64(19));
												ctx->SetS32(2, ctx->GetS32(2) + 60);
											} while (moreToCopy);
									}
									// Register 2 now points just past the last copied record;
									// anything between it and the old end (word 4) is surplus.
									ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
									ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
									ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
									bool delayTaken808 = ctx->GetU64(2) == ctx->GetU64(0);
									ctx->SetS32(2, 60);
									// This loop only steps register 3 by 60 while it stays below
									// the old end; it writes no memory.
									if (!delayTaken808) {
											ctx->SetS32(3, ctx->GetS32(3) + 60);
											bool moreToDestroy;
											do {
												ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
												moreToDestroy = !(ctx->GetU64(2) == ctx->GetU64(0));
												ctx->SetS32(3, ctx->GetS32(3) + 60);
											} while (moreToDestroy);
											ctx->SetS32(2, 60);
									}
									// Reloads the begin so the shared tail can compute the new
									// end.
									ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
							} else {
									// Size is below the source count but capacity suffices;
									// register 2 = source begin + current byte size, so the first
									// loop overwrites exactly as many records as the destination
									// holds. Example: 2 existing (120 bytes), 3 in source,
									// capacity 4: records 0 and 1 are overwritten, record 2 is
									// written at the old end, and the end becomes begin + 180.
									ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(3));
									bool prefixEmpty = ctx->GetU64(17) == ctx->GetU64(2);
									ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
									if (!prefixEmpty) {
											bool moreInPrefix;
											do {
												// Temporaries here are registers 7, 8, 9 and 3,
												// leaving register 5, the source descriptor, intact
												// for the reads after this loop.
												Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7);
												Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
												Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
												Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
												Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 31);
												Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 24);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
												Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
												Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 15);
												Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 8);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 23);
												Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 16);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 31);
												Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 24);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 39);
												Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 32);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 47);
												Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 40);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 55);
												Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 48);
												ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
												Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 39);
												Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 32);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 47);
												Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 40);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 55);
												Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 48);
												Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 56, ctx->GetU32(3));
												ctx->SetS32(4, ctx->GetS32(4) + 60);
												moreInPrefix = !(ctx->GetU64(4) == ctx->GetU64(2));
												ctx->SetS32(6, ctx->GetS32(6) + 60);
											} while (moreInPrefix);
									}
									// Register 6 starts at the old destination end; register 4
									// becomes source begin plus the destination byte size, the
									// first record not yet copied; register 5 becomes the source
									// end.
									ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
									ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
									ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
									ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
									ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
									ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
									ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
									bool delayTaken546 = ctx->GetU64(4) == ctx->GetU64(5);
									ctx->SetS32(2, 60);
									// Appends the remaining source records after the old end with
									// the same 60-byte pattern; skipped when nothing remains.
									if (!delayTaken546) {
											bool moreInTail;
											do {
												Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7);
												Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
												Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
												Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
												Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 31);
												Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 24);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
												Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
												Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 15);
												Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 8);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 23);
												Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 16);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 31);
												Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 24);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 39);
												Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 32);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 47);
												Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 40);
												Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 55);
												Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 48);
												ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
												Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 39);
												Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 32);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 47);
												Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 40);
												Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 55);
												Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 48);
												Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 56, ctx->GetU32(2));
												ctx->SetS32(4, ctx->GetS32(4) + 60);
												moreInTail = !(ctx->GetU64(4) == ctx->GetU64(5));
												ctx->SetS32(6, ctx->GetS32(6) + 60);
											} while (moreInTail);
											// Restores register 2 to 60 and register 3 to the
											// begin, the values the shared tail expects.
											ctx->SetS32(2, 60);
											ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
									}
							}
					} else {
							// Capacity is too small; with a zero count no allocation happens and
							// register 18, the new block pointer, stays 0.
							bool lengthIsZero = ctx->GetU64(20) == ctx->GetU64(0);
							ctx->SetS32(5, 60);
							if (!lengthIsZero) {
									// Call arguments: register 4 = destination descriptor + 12,
									// register 5 = count × 60 bytes read from LO, register 6 = 4,
									// register 7 = 0; register 31 is set before the call. Example:
									// 5 source records request 300 bytes.
									ctx->SetS32(4, ctx->GetS32(16) + 12);
									long product300 = (long)ctx->GetS32(20) * (long)ctx->GetS32(5);
									ctx->LO = (ulong)(int)product300;
									ctx->HI = (ulong)(int)(product300 >> 32);
									ctx->SetS32(6, 4);
									ctx->SetU64(5, ctx->LO);
									ctx->SetU64(31, 1524768UL);
									ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
									sub_001249B0(ctx, ram);
									// The block from register 2 goes to saved register 18, so it
									// survives the later call to sub_003C0540 along with the count
									// in register 20.
									ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
							} else {
									ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
							}
							// Copies every source record into the new block, register 2 as source
							// cursor up to register 3 (source end) and register 4 as destination
							// cursor.
							ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
							bool sourceEmpty = ctx->GetU64(17) == ctx->GetU64(19);
							ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
							if (!sourceEmpty) {
									ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
									bool moreToCopy;
									do {
										Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
										Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
										Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15);
										Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8);
										Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 23);
										Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 16);
										Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 31);
										Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 24);
										Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
										Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
										Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
										Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
										Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 23);
										Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 16);
										Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 31);
										Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 24);
										Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 39);
										Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 32);
										Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 47);
										Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 40);
										Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 55);
										Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 48);
										ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
										Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 39);
										Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 32);
										Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 47);
										Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 40);
										Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 55);
										Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 48);
										Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(8));
										ctx->SetS32(2, ctx->GetS32(2) + 60);
										moreToCopy = !(ctx->GetU64(2) == ctx->GetU64(3));
										ctx->SetS32(4, ctx->GetS32(4) + 60);
									} while (moreToCopy);
							}
							// Walks the old records from begin toward end in 60-byte steps without
							// touching memory, then reloads the old begin into register 4.
							ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
							ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
							ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
							if (ctx->GetU64(2) == ctx->GetU64(0)) {
									ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
							} else {
									ctx->SetS32(3, ctx->GetS32(3) + 60);
									bool moreToDestroy;
									do {
										ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
										moreToDestroy = !(ctx->GetU64(2) == ctx->GetU64(0));
										ctx->SetS32(3, ctx->GetS32(3) + 60);
									} while (moreToDestroy);
									ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
							}
							// A zero old begin skips sub_003C0540; otherwise it receives the old
							// begin in register 4, and register 2 is reset to 60 afterwards
							// because the call may change it.
							bool delayTaken342 = ctx->GetU64(4) == ctx->GetU64(0);
							ctx->SetS32(2, 60);
							if (!delayTaken342) {
									ctx->SetU64(31, 1525004UL);
									sub_003C0540(ctx, ram);
									ctx->SetS32(2, 60);
							}
							// The descriptor is repointed only after the old block is handed off:
							// word 0 = new block, word 8 = new block + count × 60, so capacity
							// equals the source count. With 5 records in block B, word 8 = B +
							// 300.
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
							long product706 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
							ctx->LO = (ulong)(int)product706;
							ctx->HI = (ulong)(int)(product706 >> 32);
							ctx->SetS32(3, (int)product706);
							ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18));
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
							ctx->SetS32(2, 60);
							ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
					}
					// Every path arrives with register 2 = 60 and register 3 = destination begin,
					// so word 4 becomes begin + count × 60 and the size matches the source.
					long product1152 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
					ctx->LO = (ulong)(int)product1152;
					ctx->HI = (ulong)(int)(product1152 >> 32);
					ctx->SetS32(2, (int)product1152);
					ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
			}
			// The return value in register 2 is the destination descriptor address, on the
			// self-assignment path too.
			ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
			ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
			ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
			ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
			ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
			// Register 31 is restored last from offset 0, the frame is released, and control
			// passes to RuntimeDispatcher.OnReturn with that address.
			ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
			ctx->SetS32(29, ctx->GetS32(29) + 96);
			RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		}
}
