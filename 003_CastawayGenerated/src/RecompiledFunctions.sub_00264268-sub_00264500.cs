/*
 * Three routines that run against guest memory through CpuContext registers and the ram pointer.
 * Each starts with a RuntimeDispatcher.CheckEntry gate, keeps a stack frame addressed by register
 * 29, and ends by restoring saved registers and passing register 31 to OnReturn. sub_00264268
 * takes an object pointer in register 4 and a float in FPU register 12, runs calls on the
 * sub-object at offset 60, drains the flag words at 100, 104 and 64, then makes an optional
 * indirect call and a final call. sub_00264408 resets that sub-object and calls an indirect
 * handler on each non-null pointer in the array between offsets 44 and 48. It and sub_00264500
 * detach a three-word set into the stack and pass its non-null first word to sub_003C0540.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated {
	public static unsafe partial class RecompiledFunctions {
		/// <summary>
		/// Object pointer arrives in register 4 and a float in FPU register 12; nothing is returned
		/// in a register.
		/// </summary>
		public static void sub_00264268(CpuContext* ctx, byte* ram) {
			// When CheckEntry returns true the method exits before building a frame, so no
			// register or memory is touched here.
			if (RuntimeDispatcher.CheckEntry(2507368u, ctx, ram)) return;
			// Allocates a 128-byte frame; the save offsets below must match the restores at exit
			// exactly.
			ctx->SetS32(29, (ctx->GetS32(29) + -128));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
			// Register 0 reads as zero, so adding it is a plain copy; register 18 keeps the object
			// pointer across every call.
			ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
			Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
			// A zero word at offset 116 skips all work and goes straight to the restores.
			ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u)));
			bool isIdle = ctx->GetU64(2) == ctx->GetU64(0);
			// The float argument moves to FPU register 20 so it survives calls and can be handed
			// back in FPU 12 to sub_0026F100 and sub_0026F190.
			ctx->SetFpuBits(20, ctx->GetFpuBits(12));
			if (isIdle) {
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
			} else {
				// A non-zero word at offset 36 also skips all work.
				ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u)));
				bool isBusy = ctx->GetU64(2) != ctx->GetU64(0);
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
				if (!isBusy) {
					ctx->SetS32(4, (ctx->GetS32(18) + 60));
					// The float is stored at object+40 before sub_0026F138 runs on object+60.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetFpuBits(20));
					ctx->SetU64(31, 2507452ul);
					// Register 20 holds object+60 for the rest of the method and is the first
					// argument of most later calls.
					ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
					sub_0026F138(ctx, ram);
					ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
					bool hasPending = ctx->GetU64(2) != ctx->GetU64(0);
					// Register 21 starts at zero and becomes 1 when either draining loop runs; it
					// selects the finish path at the end.
					ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
					if (hasPending) {
						ctx->SetU64(19, (ctx->GetU64(20) + ctx->GetU64(0)));
						ctx->SetS32(21, 1);
						bool more;
						do {
							// Each pass captures the word at 100, clears it, then calls three
							// helpers; the loop repeats if the word was set again during the pass.
							ctx->SetS32(17, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
							ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
							ctx->SetU64(31, 2507492ul);
							// The word at 60 is read before sub_0026EF28 and written to 60 + 12 =
							// 72 after sub_0026F040.
							ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 60u)));
							sub_0026EF28(ctx, ram);
							ctx->SetU64(31, 2507500ul);
							ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
							sub_0026F040(ctx, ram);
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(16));
							// The captured value of word 100 is the second argument to
							// sub_0026EEF8.
							ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
							ctx->SetU64(31, 2507516ul);
							ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
							sub_0026EEF8(ctx, ram);
							ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100u)));
							more = ctx->GetU64(2) != ctx->GetU64(0);
							// Word 112 is cleared at the end of every pass, after the loop
							// condition is read.
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112u, ctx->GetU32(0));
						} while (more);
					}
					// A non-zero word at 104 runs one more sequence; unlike the other two
					// branches, it leaves register 21 unchanged.
					ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104u)));
					bool hasQueued = ctx->GetU64(2) != ctx->GetU64(0);
					ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
					if (hasQueued) {
						ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 60u)));
						ctx->SetU64(31, 2507552ul);
						ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
						sub_0026F148(ctx, ram);
						ctx->SetU64(31, 2507560ul);
						ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
						sub_0026EFD8(ctx, ram);
						ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108u)));
						// The word at 60 captured before the calls goes to 68, word 108 is copied
						// to 112, and 104 is cleared.
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 68u, ctx->GetU32(16));
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112u, ctx->GetU32(2));
						Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104u, ctx->GetU32(0));
						ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
					}
					ctx->SetU64(31, 2507588ul);
					ctx->SetFpuBits(12, ctx->GetFpuBits(20));
					sub_0026F100(ctx, ram);
					ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u)));
					if (ctx->GetU64(5) != ctx->GetU64(0)) {
						// The second loop runs only when word 64 is non-zero and the float at 76
						// compares equal to 0.0.
						ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
						ctx->SetFpuBits(1, ctx->GetU32(0));
						ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
						if (ctx->Cop1Condition) {
							// FPU register 21 keeps the zero for the compares inside the loop.
							ctx->SetFpuBits(21, ctx->GetFpuBits(1));
							ctx->SetS32(21, 1);
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(0));
							do {
								ctx->SetU64(31, 2507648ul);
								ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
								// sub_0026F060 gets object+60 and, in register 5, the last value
								// read from word 64; the loop stops once 64 reads zero or 76 is no
								// longer equal to zero.
								sub_0026F060(ctx, ram);
								ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u)));
								if (ctx->GetU64(5) == ctx->GetU64(0)) break;
								ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
								ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
								if (!ctx->Cop1Condition) break;
								Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(0));
							} while (true);
						}
					}
					bool callFinish = true;
					if (ctx->GetU64(21) == ctx->GetU64(0)) {
						ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
					} else {
						// Indirect call: the object at 60 points at offset 24 to a table whose
						// entry holds a signed 16-bit adjustment at 32 and a target at 36; for
						// example pointer 4096 with adjustment -8 gives 4088 in register 4.
						ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 60u)));
						ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u)));
						ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u)));
						ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u)));
						uint target = ctx->GetU32(3);
						ctx->SetU64(31, 2507712ul);
						ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
						RuntimeDispatcher.CallIndirect(target, ctx, ram);
						// After the indirect call, sub_0026F190 is skipped when word 20 of the
						// object at 60 is zero.
						ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 60u)));
						ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
						bool noHandler = ctx->GetU64(3) == ctx->GetU64(0);
						ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
						callFinish = !noHandler;
					}
					if (callFinish) {
						ctx->SetU64(31, 2507736ul);
						ctx->SetFpuBits(12, ctx->GetFpuBits(20));
						sub_0026F190(ctx, ram);
					}
					// Register 16 is restored on each branch, because the common restores below
					// leave it out.
					ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
				}
			}
			ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
			ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
			ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
			ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
			ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
			ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
			ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
			ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
			ctx->SetS32(29, (ctx->GetS32(29) + 128));
			// OnReturn receives the return value restored from the frame.
			RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		}

		/// <summary>
		/// Takes the object pointer in register 4, which stays in register 17, and uses a 112-byte
		/// frame.
		/// </summary>
		public static void sub_00264408(CpuContext* ctx, byte* ram) {
			if (RuntimeDispatcher.CheckEntry(2507784u, ctx, ram)) return;
			ctx->SetS32(29, (ctx->GetS32(29) + -112));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
			ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
			// Register 16 holds object+60, so the stores below clear object words 76 and 64, the
			// fields sub_00264268 checks.
			ctx->SetS32(16, (ctx->GetS32(17) + 60));
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
			Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
			ctx->SetU64(31, 2507820ul);
			ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
			sub_0026F148(ctx, ram);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
			ctx->SetS32(3, (ctx->GetS32(17) + 44));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
			// Walks the pointer array from the word at 44 to the word at 48; equal ends skip the
			// loop.
			ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u)));
			ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
			if (ctx->GetU64(16) != ctx->GetU64(2)) {
				ctx->SetU64(18, (ctx->GetU64(3) + ctx->GetU64(0)));
				ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
				do {
					bool isEmpty = ctx->GetU64(6) == ctx->GetU64(0);
					// Register 5 is set to 3 on every pass and is the second argument of each
					// indirect call.
					ctx->SetS32(5, 3);
					if (!isEmpty) {
						// Non-null entries dispatch through the table at offset 24, using the
						// adjustment at 8 and the target at 12.
						ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u)));
						ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
						ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
						uint target = ctx->GetU32(3);
						ctx->SetU64(31, 2507884ul);
						ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
						RuntimeDispatcher.CallIndirect(target, ctx, ram);
					}
					// Each slot is zeroed after its call; the end is re-read from object+48 each
					// pass, and only an exact match ends the loop, so the span must be a multiple
					// of 4.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
					ctx->SetS32(16, (ctx->GetS32(16) + 4));
					ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
					if (ctx->GetU64(16) == ctx->GetU64(2)) break;
					ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
				} while (true);
			}
			// The words at 44, 52 and 48 are copied to stack offsets 0, 8 and 4, and the object
			// fields are cleared.
			ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u)));
			ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)));
			ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u)));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(0));
			ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul)));
			bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
			if (inRange) {
				ctx->SetS32(3, (ctx->GetS32(3) + 4));
				do {
					ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul)));
					if (ctx->GetU64(2) == ctx->GetU64(0)) break;
					ctx->SetS32(3, (ctx->GetS32(3) + 4));
				} while (true);
			}
			// The detached first word, if non-null, is passed to sub_003C0540 in register 4.
			ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
			bool hasBuffer = ctx->GetU64(4) != ctx->GetU64(0);
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
			if (hasBuffer) {
				ctx->SetU64(31, 2508004ul);
				sub_003C0540(ctx, ram);
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
			}
			ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
			ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
			ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
			ctx->SetS32(29, (ctx->GetS32(29) + 112));
			RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		}

		/// <summary>
		/// Takes no arguments, works on a fixed global word and uses an 80-byte frame.
		/// </summary>
		public static void sub_00264500(CpuContext* ctx, byte* ram) {
			if (RuntimeDispatcher.CheckEntry(2508032u, ctx, ram)) return;
			ctx->SetS32(29, (ctx->GetS32(29) + -80));
			ctx->SetS32(2, 5308416);
			Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
			// The offset wraps in 32-bit addition: 5308416 + 4294944504 gives 5308416 - 22792 =
			// 5285624.
			ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504u)));
			ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
			bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
			Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
			if (!isEmpty) {
				// A zeroed stack triple swaps with the pointed-to words at 0, 4 and 8, so the
				// object ends up zeroed and the stack holds its old values.
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
				ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
				ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
				ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
				ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
				ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
				ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
				ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
				ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1ul : 0ul)));
				bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
				ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
				if (inRange) {
					ctx->SetS32(3, (ctx->GetS32(3) + 4));
					do {
						ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1ul : 0ul)));
						if (ctx->GetU64(2) == ctx->GetU64(0)) break;
						ctx->SetS32(3, (ctx->GetS32(3) + 4));
					} while (true);
				}
				// A non-null detached first word is passed to sub_003C0540.
				ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
				if (ctx->GetU64(4) != ctx->GetU64(0)) {
					ctx->SetU64(31, 2508188ul);
					sub_003C0540(ctx, ram);
				}
			}
			// Register 16 still holds the base from the start, so the same global word is cleared
			// even when it was already zero.
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944504u, ctx->GetU32(0));
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
			ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
			ctx->SetS32(29, (ctx->GetS32(29) + 80));
			RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
		}
	}
}
