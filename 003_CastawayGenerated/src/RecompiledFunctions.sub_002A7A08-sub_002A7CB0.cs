/*
 * Two guest routines run a small state machine in a structure whose address arrives in $a0 and is
 * kept in a saved register. In that structure, the word at offset 296 is the state, offsets 448
 * and 416 receive result codes, and offset 292 holds a pointer to a pending object. sub_002A7A08
 * dispatches on the state through an in-memory jump table and combines its second argument ($a1)
 * with the results of sub_0027BD20 and sub_0027BD98 to pick new codes. sub_002A7CB0 first calls
 * through the object at 292 and clears that word, then moves state 10 to 11 or handles state 16
 * with a second jump table. Many branches in both finish by calling sub_002BD978 with the
 * structure and writing 3 to offset 416.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS-to-C# recompilation output.
///
/// Every static method corresponds to a dispatch entry point: the guest
/// function at the address in its name.
/// </summary>
public static partial class RecompiledFunctions
{
	/// <summary>
	/// The frame is 80 bytes: $s0–$s3 are saved as 128-bit values at 64, 48, 32 and 16, and $ra at
	/// 0. $s1 keeps the structure pointer and $s0 the second argument. Every exit reloads these
	/// before OnReturn, so the offsets must match the stores below.
	/// </summary>
	public static unsafe void sub_002A7A08(CpuContext* ctx, byte* ram)
	{
		// When CheckEntry returns true for guest address 2783752, the body is skipped and nothing
		// is saved or changed.
		if (RuntimeDispatcher.CheckEntry(2783752u, ctx, ram)) return;
		bool cond;
		ctx->SetS32(29, ctx->GetS32(29) + -80);
		ctx->SetS32(2, 1);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
		ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
		ctx->SetS32(4, 5046272);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
		// $a0 becomes 5046272 - 16424 = 5029848, the argument to sub_0027BD20; its result is kept
		// in $s2 and later chooses the codes written to 448.
		ctx->SetS32(4, ctx->GetS32(4) + -16424);
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
		// $ra is set to the guest address after the call, so the callee's return lands back here.
		ctx->SetU64(31, 2783804ul);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 436u, ctx->GetU32(2)); // sw $v0, 436($s1)
		sub_0027BD20(ctx, ram);
		ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
		// The state minus 3 is compared unsigned against 11, so only states 3 through 13 use the
		// jump table. A state below 3 wraps to a huge value and, like states of 14 or more, goes
		// straight to the epilogue. Example: state 5 gives index 2.
		ctx->SetS32(4, ctx->GetS32(2) + -3);
		ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 11ul ? 1 : 0));
		cond = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(2, 5046272);
		if (!cond)
		{
			// The entry address is 5046272 - 16080 + 4 * index = 5030192 + 4 * index, and the
			// 32-bit word read there is a guest code address.
			ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
			ctx->SetS32(2, ctx->GetS32(2) + -16080);
			ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
			uint target = ctx->GetU32(4);
			// Table words are matched against five inline labels; any other word leaves through
			// JumpIndirect and returns without restoring the frame here.
			switch (target)
			{
				case 2783852u: goto L_002a7a6c;
				case 2784164u: goto L_002a7ba4;
				case 2784260u: goto L_002a7c04;
				case 2784336u: goto L_002a7c50;
				case 2784404u: goto L_002a7c94;
			}
			RuntimeDispatcher.JumpIndirect(target, ctx, ram);
			return;
			L_002a7a6c: ;
			// The branch follows $s0. A value of 1 calls sub_0027BD98 and then picks a 448 code
			// from $s2. A value of 0 writes 1 to 416 and 16 to 300 and 296. A value of 2 or 3
			// calls sub_0027BD98 with $a1 = 0. Negative values and 4 or more only restore and
			// return.
			ctx->SetS32(3, 1);
			cond = ctx->GetU64(16) == ctx->GetU64(3);
			ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
			if (!cond)
			{
				if (ctx->GetU64(2) == ctx->GetU64(0))
				{
					ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 4L ? 1 : 0));
				}
				else
				{
					cond = ctx->GetU64(16) == ctx->GetU64(0);
					// $s0 is reloaded before the branch is taken, so both outcomes see it
					// restored; the exit path then enters the epilogue past the reloads already
					// done.
					ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
					if (cond)
					{
						goto L_002a7aa0;
					}
					ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
					goto L_002a7c9c;
				}
				cond = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(4, 5046272);
				if (cond)
				{
					goto L_002a7c94;
				}
				ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
				goto L_002a7b28;
				L_002a7aa0: ;
				ctx->SetS32(2, 16);
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 416u, ctx->GetU32(3)); // sw $v1, 416($s1)
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(2)); // sw $v0, 300($s1)
				goto L_002a7c90;
			}
			// sub_0027BD98 gets $a0 = 5029888 and $a1 = 1. $s3 = 7 survives the call and is the
			// code stored to 448 when sub_00143C58 returns nonzero.
			ctx->SetS32(4, 5046272);
			ctx->SetS32(5, 1);
			ctx->SetS32(4, ctx->GetS32(4) + -16384);
			ctx->SetU64(31, 2783940ul);
			ctx->SetS32(19, 7);
			sub_0027BD98(ctx, ram);
			// The decision follows $s2. A value of 7 stores $s0, which is 1, to 448. A value of 2
			// calls sub_00143C58 with the structure and stores 7, or 10 on a zero result. A value
			// of 8 stores 4. Other values store nothing. All paths then reach L_002a7bf0.
			cond = ctx->GetU64(18) == ctx->GetU64(19);
			ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 8L ? 1 : 0));
			if (!cond)
			{
				cond = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(2, 2);
				if (!cond)
				{
					cond = ctx->GetU64(18) == ctx->GetU64(2);
					ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
					if (cond)
					{
						goto L_002a7af8;
					}
					goto L_002a7bf0;
				}
				ctx->SetS32(2, 8);
				cond = ctx->GetU64(18) == ctx->GetU64(2);
				ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
				if (cond)
				{
					goto L_002a7b18;
				}
				goto L_002a7bf0;
				L_002a7af8: ;
				ctx->SetU64(31, 2784000ul);
				sub_00143C58(ctx, ram);
				cond = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(2, 10);
				if (cond)
				{
					goto L_002a7b1c;
				}
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(19)); // sw $s3, 448($s1)
				goto L_002a7b20;
			}
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(16)); // sw $s0, 448($s1)
			goto L_002a7b20;
			L_002a7b18: ;
			ctx->SetS32(2, 4);
			L_002a7b1c: ;
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(2));
			L_002a7b20: ;
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			goto L_002a7bf0;
			L_002a7b28: ;
			// With $a1 = 0 the same call is made. Here an $s2 of 7 or 9 stores 29, and 2 stores
			// 10. A value of 8 stores 49 and also writes 1 to the word at 5308416 + 20968 =
			// 5329384. Other values store nothing.
			ctx->SetU64(31, 2784048ul);
			ctx->SetS32(4, ctx->GetS32(4) + -16384);
			sub_0027BD98(ctx, ram);
			ctx->SetS32(3, 7);
			cond = ctx->GetU64(18) == ctx->GetU64(3);
			ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 8L ? 1 : 0));
			if (!cond)
			{
				cond = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(2, 2);
				if (!cond)
				{
					cond = ctx->GetU64(18) == ctx->GetU64(2);
					ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
					if (cond)
					{
						goto L_002a7b70;
					}
					goto L_002a7bf0;
				}
				ctx->SetS32(2, 8);
				cond = ctx->GetU64(18) == ctx->GetU64(2);
				ctx->SetS32(2, 9);
				if (cond)
				{
					goto L_002a7b88;
				}
				cond = ctx->GetU64(18) == ctx->GetU64(2);
				ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
				if (cond)
				{
					goto L_002a7b7c;
				}
				goto L_002a7bf0;
				L_002a7b70: ;
				ctx->SetS32(2, 10);
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(2));
				goto L_002a7b9c;
			}
			L_002a7b7c: ;
			ctx->SetS32(2, 29);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(2));
			goto L_002a7b9c;
			L_002a7b88: ;
			ctx->SetS32(2, 5308416);
			ctx->SetS32(3, 1);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20968u, ctx->GetU32(3));
			ctx->SetS32(4, 49);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(4));
			L_002a7b9c: ;
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			goto L_002a7bf0;
			L_002a7ba4: ;
			// An $s0 of 0 stores 1 to 448, and 1 or 3 stores 29. Any other value returns without
			// touching the structure.
			ctx->SetS32(3, 1);
			cond = ctx->GetU64(16) == ctx->GetU64(3);
			ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
			if (!cond)
			{
				if (ctx->GetU64(2) == ctx->GetU64(0))
				{
					ctx->SetS32(2, 3);
				}
				else
				{
					cond = ctx->GetU64(16) == ctx->GetU64(0);
					ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
					if (cond)
					{
						goto L_002a7bd8;
					}
					ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
					goto L_002a7c9c;
				}
				cond = ctx->GetU64(16) == ctx->GetU64(2);
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
				if (cond)
				{
					goto L_002a7be4;
				}
				ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
				goto L_002a7c9c;
				L_002a7bd8: ;
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(3)); // sw $v1, 448($s1)
				ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
				goto L_002a7bf0;
			}
			L_002a7be4: ;
			ctx->SetS32(2, 29);
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(2));
			L_002a7bf0: ;
			// This is the common tail: sub_002BD978 runs with $a0 set to the structure, then 416
			// is set to 3.
			ctx->SetU64(31, 2784248ul);
			sub_002BD978(ctx, ram);
			ctx->SetS32(2, 3);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 416u, ctx->GetU32(2)); // sw $v0, 416($s1)
			goto L_002a7c94;
			L_002a7c04: ;
			// An $s0 of 1 or 3 sets the state to 1. A value of 0 calls sub_002BD7F0; on a nonzero
			// result it sets 416 to 1 ($s2) and the state to 10, otherwise it sets the state to 9
			// and calls sub_002BD978. Other values return unchanged.
			ctx->SetS32(18, 1);
			cond = ctx->GetU64(16) == ctx->GetU64(18);
			ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
			if (cond)
			{
				goto L_002a7c8c;
			}
			cond = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetS32(2, 3);
			if (cond)
			{
				goto L_002a7c74;
			}
			cond = !(ctx->GetU64(16) == ctx->GetU64(0));
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
			if (cond)
			{
				goto L_002a7c98;
			}
			ctx->SetU64(31, 2784296ul);
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			sub_002BD7F0(ctx, ram);
			cond = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetS32(2, 10);
			if (!cond)
			{
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 416u, ctx->GetU32(18)); // sw $s2, 416($s1)
				goto L_002a7c90;
			}
			ctx->SetS32(2, 9);
			ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
			ctx->SetU64(31, 2784328ul);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 296u, ctx->GetU32(2)); // sw $v0, 296($s1)
			sub_002BD978(ctx, ram);
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
			goto L_002a7c98;
			L_002a7c50: ;
			// An $s0 of 1 or 3 sets the state to 1, and 0 sets it to 5. Other values return
			// unchanged.
			ctx->SetS32(2, 1);
			cond = ctx->GetU64(16) == ctx->GetU64(2);
			ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
			if (cond)
			{
				goto L_002a7c8c;
			}
			if (ctx->GetU64(2) == ctx->GetU64(0))
			{
				ctx->SetS32(2, 3);
			}
			else
			{
				cond = ctx->GetU64(16) == ctx->GetU64(0);
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
				if (cond)
				{
					goto L_002a7c84;
				}
				ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
				goto L_002a7c9c;
			}
			// This is shared with the previous case, which reaches here with $v0 = 3 when $s0 is 2
			// or more.
			L_002a7c74: ;
			cond = ctx->GetU64(16) == ctx->GetU64(2);
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
			if (cond)
			{
				goto L_002a7c8c;
			}
			ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
			goto L_002a7c9c;
			L_002a7c84: ;
			ctx->SetS32(2, 5);
			goto L_002a7c90;
			L_002a7c8c: ;
			ctx->SetS32(2, 1);
			L_002a7c90: ;
			// This stores the new state; incoming paths set $v0 to 1, 5, 10 or 16.
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 296u, ctx->GetU32(2)); // sw $v0, 296($s1)
		}
		// Three entry points let a path skip reloads it already did: L_002a7c94 restores from $s0,
		// L_002a7c98 from $s1, and L_002a7c9c from $s2. The frame is then popped and control
		// returns through OnReturn using the restored $ra.
		L_002a7c94: ;
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
		L_002a7c98: ;
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
		L_002a7c9c: ;
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29) + 80);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}

	/// <summary>
	/// The frame is 32 bytes, with $s0 at 16 and $ra at 0. $s0 holds the structure pointer from
	/// $a0.
	/// </summary>
	public static unsafe void sub_002A7CB0(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(2784432u, ctx, ram)) return;
		bool cond;
		ctx->SetS32(29, ctx->GetS32(29) + -32);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
		ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292u));
		cond = ctx->GetU64(6) == ctx->GetU64(0);
		ctx->SetS32(5, 3);
		if (!cond)
		{
			// When the word at 292 is nonzero, the code calls the function whose address sits 12
			// bytes into the block that word's offset 8 points to. It passes $a0 = that word plus
			// the signed 16-bit value at the block's offset 8, and $a1 = 3.
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
			uint callee = ctx->GetU32(3);
			ctx->SetU64(31, 2784480ul);
			ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
			RuntimeDispatcher.CallIndirect(callee, ctx, ram);
		}
		// The state at 296 is read, and 292 is then cleared on every path, whether or not the call
		// above ran.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296u));
		ctx->SetS32(2, 10);
		cond = ctx->GetU64(3) == ctx->GetU64(2);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(0)); // sw $zero, 292($s0)
		if (!cond)
		{
			// Only states 10 and 16 do work. Any other state below 11, or any other value above
			// 10, restores and returns.
			ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 11L ? 1 : 0));
			if (!(ctx->GetU64(2) == ctx->GetU64(0)))
			{
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
				goto L_002a7da4;
			}
			ctx->SetS32(2, 16);
			if (!(ctx->GetU64(3) == ctx->GetU64(2)))
			{
				ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
				goto L_002a7da4;
			}
			// State 16 calls sub_0027BD98($a0 = 5029888, $a1 = 1), then sub_0027BD20($a0 =
			// 5029848). The latter's result minus 2 is used as an unsigned index below 9, so
			// results 2 through 10 go through the table at 5046272 - 16032 = 5030240.
			ctx->SetS32(4, 5046272);
			ctx->SetS32(5, 1);
			ctx->SetU64(31, 2784536ul);
			ctx->SetS32(4, ctx->GetS32(4) + -16384);
			sub_0027BD98(ctx, ram);
			ctx->SetS32(4, 5046272);
			ctx->SetU64(31, 2784548ul);
			ctx->SetS32(4, ctx->GetS32(4) + -16424);
			sub_0027BD20(ctx, ram);
			ctx->SetS32(3, ctx->GetS32(2) + -2);
			ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9ul ? 1 : 0));
			cond = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetS32(2, 5046272);
			if (!cond)
			{
				ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
				ctx->SetS32(2, ctx->GetS32(2) + -16032);
				ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
				uint target = ctx->GetU32(4);
				switch (target)
				{
					case 2784588u: goto L_002a7d4c;
					case 2784612u: goto L_002a7d64;
					case 2784620u: goto L_002a7d6c;
					case 2784628u: goto L_002a7d74;
					case 2784636u: goto L_002a7d7c;
				}
				RuntimeDispatcher.JumpIndirect(target, ctx, ram);
				return;
				L_002a7d4c: ;
				// These targets set the code written to 448. This one stores 7 when sub_00143C58
				// returns nonzero and 10 otherwise. The others store 26, 1 or 49, and L_002a7d7c
				// stores nothing.
				ctx->SetU64(31, 2784596ul);
				sub_00143C58(ctx, ram);
				cond = !(ctx->GetU64(2) == ctx->GetU64(0));
				ctx->SetS32(2, 7);
				if (cond)
				{
					goto L_002a7d78;
				}
				ctx->SetS32(2, 10);
				goto L_002a7d78;
				L_002a7d64: ;
				ctx->SetS32(2, 26);
				goto L_002a7d78;
				L_002a7d6c: ;
				ctx->SetS32(2, 1);
				goto L_002a7d78;
				L_002a7d74: ;
				ctx->SetS32(2, 49);
				L_002a7d78: ;
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(2)); // sw $v0, 448($s0)
			}
			L_002a7d7c: ;
			// This is also reached when the result falls outside 2..10: sub_002BD978 runs with the
			// structure, and 416 is set to 3.
			ctx->SetU64(31, 2784644ul);
			ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
			sub_002BD978(ctx, ram);
			ctx->SetS32(2, 3);
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416u, ctx->GetU32(2)); // sw $v0, 416($s0)
			goto L_002a7da0;
		}
		// State 10 moves to 11 before sub_002BD978 is called with the structure.
		ctx->SetS32(2, 11);
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		ctx->SetU64(31, 2784672ul);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(2)); // sw $v0, 296($s0)
		sub_002BD978(ctx, ram);
		L_002a7da0: ;
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
		// L_002a7da4 is entered by paths that already restored $s0.
		L_002a7da4: ;
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29) + 32);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
