/*
 * Derives a 2D line segment from an owner object and a geometry record, then publishes it with
 * some derived values into fixed global blocks, returning early without this work when the gate
 * word or the owner is zero. First, a flag computed from two global pointers goes to sub_00463FC0
 * and sub_0045C7E0. Then the owner pointer at word 384 of the block at 5308416+19760 supplies a
 * direction, and a record fetched through sub_00177FC8/sub_00177F88 supplies a centre point,
 * height and width. The segment may be re-centred or reordered using objects reached from
 * sub_0034ABB0. Its endpoints, midpoint and a four-corner buffer are written to the blocks at
 * 5963776-30832 and 5963776-30624 and passed to later calls. Register 29 is the stack pointer,
 * register 31 the return address, and register 0 serves as the constant zero throughout.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	public static unsafe void sub_003176B8(CpuContext* ctx, byte* ram)
	{
		// When CheckEntry reports true for this entry address the whole body, including the frame
		// setup, is skipped.
		if (CheckEntry(0x003176B8u, ctx, ram)) return;
		// Reserves a 352-byte frame; every saved register is stored above offset 176, so offsets
		// 0..168 are free scratch used by the geometry below, and the same 352 is added back
		// before returning.
		ctx->SetS32(29, ctx->GetS32(29) - 352);
		ctx->SetS32(2, 5308416);
		Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21));
		Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
		// Register 21 keeps the base 5308416 for the whole function, because register 2 is
		// overwritten right after; later code rebuilds base+19760 from it.
		ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
		Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
		ctx->SetS32(2, ctx->GetS32(2) + 19760);
		Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
		Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19));
		Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20));
		Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22));
		Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(23));
		Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(30));
		// The return address and FPU register 20 are saved too, since every call below overwrites
		// register 31 and f20 holds the half width across calls.
		Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
		Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetFpuBits(20));
		// Loads the first global pointer; register 3 becomes 1 only when that pointer is non-null
		// and its word at +716 is nonzero (unsigned compare against zero), otherwise 0.
		ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 400u));
		bool firstIsNull = ctx->GetU64(2) == ctx->GetU64(0);
		ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
		if (!firstIsNull)
		{
			ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 716u));
			ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
		}
		ctx->SetS32(2, 5308416);
		// Loads the second global pointer from base+19532.
		ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 19532u));
		bool secondIsNull = ctx->GetU64(2) == ctx->GetU64(0);
		ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
		// keepCleared is true only when the second pointer is non-null and its word at +12 is
		// nonzero; then register 18 stays 0, otherwise register 18 = register 3 XOR 1. Example:
		// first pointer null, second null gives r3 = 0 and r18 = 1.
		bool keepCleared = false;
		if (!secondIsNull)
		{
			ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 12u));
			keepCleared = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetS32(17, 5963776);
		}
		if (!keepCleared)
		{
			ctx->SetU64(18, ctx->GetU64(3) ^ 1ul);
			ctx->SetS32(17, 5963776);
		}
		// The flag in register 18 is passed as the second argument (register 5) to both calls;
		// register 4 points at 5963776-30624 for the first and 5963776-30368 for the second.
		ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
		ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
		ctx->SetS32(16, 5963776);
		ctx->SetS32(17, ctx->GetS32(17) - 30624);
		// Each call is preceded by loading register 31 with the address execution continues at,
		// matching the OnReturn convention used on exit.
		ctx->SetU64(31, 3241796ul);
		ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
		sub_00463FC0(ctx, ram);
		ctx->SetS32(4, ctx->GetS32(16) - 30368);
		ctx->SetU64(31, 3241808ul);
		ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
		sub_0045C7E0(ctx, ram);
		ctx->SetS32(2, 5963776);
		// Re-derives base+19760: word 384 is the owner pointer kept in register 19, and word 876
		// is a gate, so a zero gate or zero owner skips all geometry work.
		ctx->SetS32(3, ctx->GetS32(21) + 19760);
		ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
		ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(3) + 384u));
		ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 876u));
		ctx->SetS32(2, ctx->GetS32(2) - 30832);
		// The flag is stored at +112 of the block at 5963776-30832 now; the clearActive step
		// before the epilogue zeroes it again unless the full path completes.
		Write32(ctx, ram, ctx->GetU32(2) + 112u, ctx->GetU32(18));
		bool disabled = ctx->GetU64(4) == ctx->GetU64(0);
		// Zeroes word 244 of the block at 5963776-30624 on every path that reaches here.
		Write32(ctx, ram, ctx->GetU32(17) + 244u, ctx->GetU32(0));
		bool clearActive = true;
		if (!disabled)
		{
			bool noOwner = ctx->GetU64(19) == ctx->GetU64(0);
			ctx->SetS32(2, ctx->GetS32(23) - 30832);
			if (!noOwner)
			{
				ctx->SetU64(31, 3241860ul);
				// Register 20 = owner+1632 stays fixed from here on and is reused as the second
				// argument to several later calls.
				ctx->SetS32(20, ctx->GetS32(19) + 1632);
				// sub_00177FC8 is called with register 4 still holding the nonzero gate word; its
				// result, with two zero arguments, is passed to sub_00177F18, whose zero or
				// nonzero result selects between two tables at 5308416+18912 and 5308416+18864.
				sub_00177FC8(ctx, ram);
				ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
				ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
				ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
				ctx->SetU64(31, 3241880ul);
				ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
				sub_00177F18(ctx, ram);
				bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
				ctx->SetS32(2, 5308416);
				if (!noResult)
				{
					ctx->SetS32(3, 4849664);
					ctx->SetS32(2, ctx->GetS32(2) + 18864);
				}
				else
				{
					ctx->SetS32(2, 5308416);
					ctx->SetS32(3, 4849664);
					ctx->SetS32(2, ctx->GetS32(2) + 18912);
				}
				ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
				// The chosen table pointer goes into the global slot at 4849664-21964 (the offset
				// 4294945332 wraps to -21964 in 32-bit arithmetic); it is read back after
				// sub_00348730 rather than reused from a register.
				Write32(ctx, ram, ctx->GetU32(3) + 4294945332u, ctx->GetU32(2));
				ctx->SetU64(31, 3241928ul);
				ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294945332u));
				sub_00348730(ctx, ram);
				ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294945332u));
				ctx->SetS32(3, ctx->GetS32(23) - 30832);
				ctx->SetS32(4, 1);
				ctx->SetS32(6, 3);
				// Copies fields of the selected table into the 5963776-30832 block: floats at
				// +28,+24,+32,+8,+36,+16,+12,+20 go to +72..+100, word +40 goes to +104, the
				// constant 3 to +108 and 1 to +116.
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 28u));
				ctx->SetS32(7, ctx->GetS32(21) + 19760);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 24u));
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 32u));
				ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(2) + 8u));
				ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(2) + 36u));
				ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(2) + 16u));
				ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 40u));
				ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(2) + 12u));
				ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(2) + 20u));
				Write32(ctx, ram, ctx->GetU32(3) + 116u, ctx->GetU32(4));
				Write32(ctx, ram, ctx->GetU32(3) + 72u, ctx->GetFpuBits(0));
				Write32(ctx, ram, ctx->GetU32(3) + 76u, ctx->GetFpuBits(1));
				Write32(ctx, ram, ctx->GetU32(3) + 80u, ctx->GetFpuBits(2));
				Write32(ctx, ram, ctx->GetU32(3) + 84u, ctx->GetFpuBits(3));
				Write32(ctx, ram, ctx->GetU32(3) + 88u, ctx->GetFpuBits(4));
				Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetFpuBits(5));
				Write32(ctx, ram, ctx->GetU32(3) + 104u, ctx->GetU32(5));
				Write32(ctx, ram, ctx->GetU32(3) + 96u, ctx->GetFpuBits(6));
				Write32(ctx, ram, ctx->GetU32(3) + 100u, ctx->GetFpuBits(7));
				Write32(ctx, ram, ctx->GetU32(3) + 108u, ctx->GetU32(6));
				ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 384u));
				ctx->SetS32(8, ctx->GetS32(23) - 30832);
				// The LoadDoubleLeft/Right pair plus the word at +8 copies 12 bytes from
				// owner+1632 into offsets 0..11 of the block; the next group copies 12 bytes from
				// owner+752 into offsets 12..23.
				LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 7u);
				LoadDoubleRight(ctx, ram, 5, ctx->GetU32(17));
				ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 8u));
				StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
				StoreDoubleRight(ctx, ram, 5, ctx->GetU32(8));
				Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(6));
				Write32(ctx, ram, ctx->GetU32(3) + 116u, ctx->GetU32(4));
				LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 759u);
				LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 752u);
				ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 760u));
				StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 19u);
				StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 12u);
				Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(6));
				ctx->SetU64(31, 3242096ul);
				Write32(ctx, ram, ctx->GetU32(3) + 116u, ctx->GetU32(4));
				// Register 4 now holds 1 from the earlier setup, so this call differs from the
				// first sub_00177FC8 call only in that argument; its result, with 0, goes to
				// sub_00177F88.
				sub_00177FC8(ctx, ram);
				ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
				ctx->SetU64(31, 3242108ul);
				ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
				sub_00177F88(ctx, ram);
				// The returned record supplies the centre: words 0, 4 and 12 are stored at sp+0,
				// sp+4 and sp+8, so sp+8 receives word 12, not word 8.
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2)));
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 4u));
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 12u));
				Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
				Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
				Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
				ctx->SetS32(1, 1056964608);
				ctx->SetFpuBits(3, ctx->GetU32(1));
				// With the owner's direction (a, b) from +1168/+1172, the vector (b, -a) is stored
				// at sp+16/sp+20; its squared length a²+b² is compared against the 0.0 just stored
				// at sp+24.
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(19) + 1168u));
				ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(19) + 1172u));
				ctx->F[4] = Neg(ctx->F[0]);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 8u));
				ctx->F[2] = Mul(ctx->F[5], ctx->F[5]);
				Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
				// f20 becomes half of record word 8 (0.5 times it) and serves as the half width of
				// the segment.
				ctx->F[20] = Mul(ctx->F[1], ctx->F[3]);
				Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
				ctx->F[0] = Mul(ctx->F[4], ctx->F[4]);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 24u));
				ctx->F[2] = Add(ctx->F[2], ctx->F[0]);
				ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[2]);
				bool longer = ctx->Cop1Condition;
				Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
				if (longer)
				{
					// A positive squared length is normalised by multiplying both components by
					// 1/sqrt. Example: a=3, b=4 gives (4,-3), length 5, stored (0.8,-0.6).
					// Otherwise the vector stays unnormalised.
					ctx->F[2] = Sqrt(ctx->F[2]);
					ctx->Cop1Condition = CompareEq(ctx->F[2], ctx->F[1]);
					bool same = ctx->Cop1Condition;
					ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 16u));
					if (!same)
					{
						ctx->SetS32(1, 1065353216);
						ctx->SetFpuBits(0, ctx->GetU32(1));
						ctx->F[0] = Div(ctx->F[0], ctx->F[2]);
						ctx->F[1] = Mul(ctx->F[4], ctx->F[0]);
						ctx->F[0] = Mul(ctx->F[5], ctx->F[0]);
						Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
						Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
						ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 16u));
					}
				}
				else
				{
					ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 16u));
				}
				ctx->SetS32(4, ctx->GetS32(21) + 19760);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 20u));
				// Registers 18 and 19 start at 0 and register 30 at 1; they are the values written
				// to block words 0, 4 and 232 when the lookups below find nothing.
				ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
				// Endpoints are centre ± halfWidth·dir, stored at sp+48/52 and sp+32/36. Example:
				// centre (10,20), width 2, dir (0.8,-0.6) gives (10.8,19.4) and (9.2,20.6).
				ctx->F[3] = Mul(ctx->F[3], ctx->F[20]);
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29)));
				ctx->F[1] = Mul(ctx->F[1], ctx->F[20]);
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 4u));
				ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
				ctx->SetS32(30, 1);
				ctx->F[4] = Add(ctx->F[2], ctx->F[3]);
				ctx->F[5] = Add(ctx->F[0], ctx->F[1]);
				ctx->F[2] = Sub(ctx->F[2], ctx->F[3]);
				ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
				Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(4));
				Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(5));
				Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
				ctx->SetU64(31, 3242336ul);
				Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
				sub_0034ABB0(ctx, ram);
				// A zero result from sub_0034ABB0 skips all lookups, leaving r18 = r19 = 0 and r30
				// = 1 with register 2 pointing at the 5963776-30624 block.
				if (ctx->GetU64(2) == ctx->GetU64(0))
				{
					ctx->SetS32(2, ctx->GetS32(22) - 30624);
				}
				else
				{
					ctx->SetU64(31, 3242352ul);
					ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
					sub_001DCBA0(ctx, ram);
					ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
					ctx->SetU64(31, 3242364ul);
					ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
					sub_0024D730(ctx, ram);
					ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
					// The object comes from sub_0024D730, or from sub_0024D720 if the first
					// returns zero; only a non-zero object is used further.
					bool found = ctx->GetU64(16) != ctx->GetU64(0);
					if (found)
					{
						ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 80u));
					}
					else
					{
						ctx->SetU64(31, 3242384ul);
						ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
						sub_0024D720(ctx, ram);
						ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
						found = ctx->GetU64(16) != ctx->GetU64(0);
						ctx->SetS32(2, ctx->GetS32(21) + 19760);
						if (found)
						{
							ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 80u));
						}
					}
					if (found)
					{
						// Calls the function whose address is in the object's table (word 80) at
						// +180, passing the object plus the signed 16-bit adjustment at table+176;
						// the result becomes register 18.
						ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 176u));
						ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 180u));
						uint target = ctx->GetU32(2);
						ctx->SetU64(31, 3242416ul);
						ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
						CallIndirect(target, ctx, ram);
						ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
						ctx->SetU64(31, 3242428ul);
						ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
						// sub_00253730 may return a second object; if non-zero it is dispatched
						// the same way and its result becomes register 19.
						sub_00253730(ctx, ram);
						ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
						bool hasChild = ctx->GetU64(5) != ctx->GetU64(0);
						ctx->SetS32(2, ctx->GetS32(21) + 19760);
						if (hasChild)
						{
							ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 80u));
							ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 176u));
							ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 180u));
							target = ctx->GetU32(2);
							ctx->SetU64(31, 3242460ul);
							ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
							CallIndirect(target, ctx, ram);
							ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
							ctx->SetS32(2, ctx->GetS32(21) + 19760);
						}
					}
					// Word 464 of base+19760 is read; when non-null, its word 688 decides the
					// scale: 0 or 8 leaves useDefaultScale true, any other value stores 0.25f at
					// block+236.
					ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 464u));
					bool useDefaultScale = true;
					if (ctx->GetU64(3) != ctx->GetU64(0))
					{
						ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 688u));
						bool modeIsZero = ctx->GetU64(2) == ctx->GetU64(0);
						ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
						if (!modeIsZero)
						{
							// XOR with 8 yields zero only for the value 8, so register 4 ends as 1
							// exactly when the word is neither 0 nor 8.
							ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
							ctx->SetU64(4, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
						}
						bool otherMode = ctx->GetU64(4) == ctx->GetU64(0);
						ctx->SetS32(2, ctx->GetS32(22) - 30624);
						if (!otherMode)
						{
							useDefaultScale = false;
							ctx->SetS32(1, 1048576000);
							ctx->SetFpuBits(0, ctx->GetU32(1));
							Write32(ctx, ram, ctx->GetU32(2) + 236u, ctx->GetFpuBits(0));
							// Register 16 is an object whose words +48/+52 give a point; with it
							// null, the segment computed earlier is kept unchanged.
							ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(3) + 592u));
							if (ctx->GetU64(16) != ctx->GetU64(0))
							{
								bool noBox = ctx->GetU64(18) == ctx->GetU64(0);
								ctx->SetS32(5, ctx->GetS32(18) + 4);
								if (!noBox)
								{
									ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 24u));
									// f20 is overwritten with 2.0f here, so from this point in
									// this branch it is a threshold, not the half width.
									ctx->SetS32(1, 1073741824);
									ctx->SetFpuBits(20, ctx->GetU32(1));
									ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 32u));
									ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36u));
									uint boxMethod = ctx->GetU32(2);
									ctx->SetU64(31, 3242572ul);
									ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
									// The dispatch on register 18 returns a record whose corners
									// (+0,+4) and (+12,+16) are averaged into a centre at
									// sp+64/68; the point from register 16 is stored at sp+80/84.
									CallIndirect(boxMethod, ctx, ram);
									ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2)));
									ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 4u));
									ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(2) + 12u));
									ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 16u));
									ctx->F[12] = Add(ctx->F[12], ctx->F[1]);
									ctx->SetS32(1, 1056964608);
									ctx->SetFpuBits(3, ctx->GetU32(1));
									ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
									ctx->F[12] = Mul(ctx->F[12], ctx->F[3]);
									ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
									Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(12));
									Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
									ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 48u));
									ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 52u));
									// The x difference centre−point is passed in f12 to
									// sub_0035D6E8 and the returned f0 must be ≤ 2.0; the y
									// difference is then checked the same way.
									ctx->F[12] = Sub(ctx->F[12], ctx->F[1]);
									Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
									ctx->SetU64(31, 3242644ul);
									Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
									sub_0035D6E8(ctx, ram);
									ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[20]);
									bool withinX = ctx->Cop1Condition;
									ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 68u));
									if (withinX)
									{
										ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 84u));
										ctx->SetU64(31, 3242672ul);
										ctx->F[12] = Sub(ctx->F[0], ctx->F[12]);
										sub_0035D6E8(ctx, ram);
										ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[20]);
										bool withinY = ctx->Cop1Condition;
										ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 16u));
										if (withinY)
										{
											// When both checks pass, register 30 drops to 0 and
											// the centre and the point both become endpoints,
											// ordered by their projection onto the unit direction
											// at sp+16/20.
											ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
											ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 20u));
											ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(29) + 80u));
											ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(29) + 84u));
											ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 64u));
											ctx->F[2] = Mul(ctx->F[0], ctx->F[6]);
											ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 68u));
											ctx->F[5] = Mul(ctx->F[1], ctx->F[7]);
											ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
											Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(0));
											ctx->F[1] = Mul(ctx->F[1], ctx->F[4]);
											Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(6));
											ctx->F[2] = Add(ctx->F[2], ctx->F[5]);
											ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
											// The endpoint with the smaller projection goes to
											// sp+32. Example: dir (1,0), centre (5,0), point
											// (3,0): 5 < 3 is false, so sp+32 = point (3,0) and
											// sp+48 = centre (5,0).
											ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[2]);
											bool closer = ctx->Cop1Condition;
											Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(7));
											if (closer)
											{
												LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
												LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
												StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
												StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
												LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
												LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
												StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
												StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
												ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 32u));
											}
											else
											{
												LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 87u);
												LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 80u);
												StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
												StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
												LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
												LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
												StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
												StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
												ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 32u));
											}
											ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 48u));
											ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 36u));
											ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 52u));
											// The new centre at sp+0/4 is the midpoint of the two
											// endpoints, (4,0) in the example above.
											ctx->F[1] = Add(ctx->F[1], ctx->F[3]);
											ctx->SetS32(1, 1056964608);
											ctx->SetFpuBits(2, ctx->GetU32(1));
											ctx->F[0] = Add(ctx->F[0], ctx->F[4]);
											ctx->F[1] = Mul(ctx->F[1], ctx->F[2]);
											ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
											Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
											Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
										}
									}
								}
								else
								{
									// Without register 18 the segment is re-centred on the point
									// from register 16, using the half width still in f20; sp+0/4
									// becomes that point.
									ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 16u));
									ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 20u));
									ctx->F[2] = Mul(ctx->F[2], ctx->F[20]);
									ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 52u));
									ctx->F[3] = Mul(ctx->F[3], ctx->F[20]);
									ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 48u));
									Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
									ctx->F[5] = Add(ctx->F[0], ctx->F[2]);
									Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
									ctx->F[4] = Add(ctx->F[1], ctx->F[3]);
									Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
									Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
									ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
									ctx->F[1] = Sub(ctx->F[1], ctx->F[3]);
									Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(5));
									Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(4));
									Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
									Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
								}
							}
						}
					}
					if (useDefaultScale)
					{
						// 1.5f is written to block+236 whenever the 0.25f scale was not chosen.
						ctx->SetS32(1, 1069547520);
						ctx->SetFpuBits(0, ctx->GetU32(1));
						ctx->SetS32(2, ctx->GetS32(22) - 30624);
						Write32(ctx, ram, ctx->GetU32(2) + 236u, ctx->GetFpuBits(0));
					}
					// 0.5f goes to block+240 on every path that reached the lookups.
					ctx->SetS32(1, 1056964608);
					ctx->SetFpuBits(0, ctx->GetU32(1));
					ctx->SetS32(2, ctx->GetS32(22) - 30624);
					Write32(ctx, ram, ctx->GetU32(2) + 240u, ctx->GetFpuBits(0));
					ctx->SetS32(2, ctx->GetS32(22) - 30624);
				}
				// Publishes the two dispatch results and register 30 to block words 0, 4 and 232;
				// the offset 4294936672 wraps to -30624, so register 22 - 30624 and register 2
				// name the same block.
				Write32(ctx, ram, ctx->GetU32(22) + 4294936672u, ctx->GetU32(18));
				Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(19));
				ctx->SetS32(3, 3);
				Write32(ctx, ram, ctx->GetU32(2) + 232u, ctx->GetU32(30));
				ctx->SetS32(6, ctx->GetS32(29) + 112);
				LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
				LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
				ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 8u));
				// The 12-byte centre at sp+0..11 is copied into block offsets 212..223.
				StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 219u);
				StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 212u);
				Write32(ctx, ram, ctx->GetU32(2) + 220u, ctx->GetU32(5));
				ctx->SetS32(17, ctx->GetS32(29) + 64);
				ctx->SetS32(18, ctx->GetS32(29) + 160);
				ctx->SetS32(2, -1);
				ctx->SetS32(3, ctx->GetS32(3) - 1);
				bool more;
				do
				{
					more = ctx->GetU64(3) != ctx->GetU64(2);
					ctx->SetS32(3, ctx->GetS32(3) - 1);
				} while (more);
				// Fills a four-corner buffer at sp+112, 12 bytes per corner using sp+64 as
				// staging: sp+32 endpoint at height 0, sp+48 endpoint at 0, sp+48 at height sp+8,
				// then sp+32 at height sp+8.
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32u));
				ctx->SetS32(4, ctx->GetS32(22) - 30624);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 36u));
				ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
				Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
				ctx->SetS32(16, 5963776);
				Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
				Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
				LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
				LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
				ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
				StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
				StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
				Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(3));
				Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 48u));
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 52u));
				Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
				Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
				LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
				LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
				ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
				StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 131u);
				StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 124u);
				Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(3));
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 48u));
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 52u));
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 8u));
				Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
				Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
				Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
				LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
				LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
				ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
				StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 143u);
				StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 136u);
				Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32u));
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 36u));
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 8u));
				Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
				Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
				Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
				LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
				LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
				ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
				StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 155u);
				StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 148u);
				Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(3));
				ctx->SetU64(31, 3243284ul);
				ctx->SetS32(16, ctx->GetS32(16) - 30304);
				// sub_0045B8B8 receives the block (register 4), owner+1632 (register 5) and the
				// corner buffer at sp+112 (register 6).
				sub_0045B8B8(ctx, ram);
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29)));
				ctx->SetS32(2, 5963776);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 4u));
				ctx->SetS32(4, ctx->GetS32(2) - 30368);
				// Stages the centre with a third value of 0.5f at sp+64 and passes it, with
				// owner+1632, to sub_00463FE8 on the 5963776-30368 block.
				ctx->SetS32(1, 1056964608);
				ctx->SetFpuBits(0, ctx->GetU32(1));
				ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
				Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(2));
				ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
				Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
				ctx->SetU64(31, 3243332ul);
				Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(0));
				sub_00463FE8(ctx, ram);
				ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
				ctx->SetU64(31, 3243344ul);
				ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
				// sub_00464170 then gets the 5963776-30304 block, which is also passed as register
				// 5 to sub_0045C950 along with sp+64, owner+1632 and a copy of the centre at
				// sp+160.
				sub_00464170(ctx, ram);
				ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29)));
				ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
				ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 4u));
				ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
				ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 8u));
				ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
				ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
				Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(1));
				Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(2));
				ctx->SetU64(31, 3243388ul);
				Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(0));
				sub_0045C950(ctx, ram);
				// After sub_0045C950 the 12 bytes at sp+64 are copied to offsets 24..35 of the
				// 5963776-30832 block and word 116 is set to 1.
				ctx->SetS32(2, ctx->GetS32(23) - 30832);
				ctx->SetS32(3, 1);
				LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
				LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
				ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 72u));
				StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 31u);
				StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 24u);
				Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(5));
				Write32(ctx, ram, ctx->GetU32(2) + 116u, ctx->GetU32(3));
				clearActive = false;
			}
		}
		else
		{
			ctx->SetS32(2, ctx->GetS32(23) - 30832);
		}
		// On the gate-zero and owner-zero paths register 2 points at the 5963776-30832 block, so
		// this zeroes the flag stored at +112 earlier.
		if (clearActive)
		{
			Write32(ctx, ram, ctx->GetU32(2) + 112u, ctx->GetU32(0));
		}
		// Restores every register saved on entry from the same offsets and releases the frame
		// before OnReturn continues at the saved register 31.
		ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 320u));
		ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 304u));
		ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 288u));
		ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 272u));
		ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 256u));
		ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 240u));
		ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 224u));
		ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 208u));
		ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 192u));
		ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 176u));
		ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 336u));
		ctx->SetS32(29, ctx->GetS32(29) + 352);
		OnReturn(ctx, ctx->GetU32(31));
	}
}
