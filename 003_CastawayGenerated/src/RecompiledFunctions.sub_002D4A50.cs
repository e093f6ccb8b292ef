/*
 * Fills in a structure whose address arrives in r4 and hands that same address back in r2. It
 * works on a CpuContext register file and a flat RAM array, using register 29 as the stack
 * pointer, register 31 as the return address, registers 4–8 for arguments and register 2 for
 * results. First it saves r16–r18 and r31 in a 112-byte frame, stores a few constants, clears most
 * fields, and builds five 16-byte records at offsets 40, 56, 72, 88 and 104. Next it fills the
 * pointers at offsets 4–36 from nine global slots based at 4784128, creating any slot that reads
 * zero and caching the result. Finally it sets offset 0 to 1, makes a run of calls that use those
 * pointers and records, walks an eight-word table, calls sub_00277070, and restores and returns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	/// <summary>0x002D4A50 - unknown</summary>
	public static unsafe void sub_002D4A50(CpuContext* ctx, byte* ram)
	{
		// The entry check receives this routine's own address in decimal. When it returns true,
		// the whole body is skipped, including the frame setup, so no register or memory below is
		// touched.
		if (RuntimeDispatcher.CheckEntry(2968144, ctx, ram)) return;
		// Opens a 112-byte frame that the +112 at the end must match. Layout: sp+0..15 holds the
		// record scratch, sp+16..23 and sp+32..39 hold eight-byte source copies, sp+48 holds saved
		// r31, and sp+64/80/96 hold saved r18/r17/r16 as full 128-bit values.
		ctx->SetS32(29, ctx->GetS32(29) + -112);
		ctx->SetS32(2, 5046272);
		// r16 is saved whole before it is overwritten two lines down, because from then on it
		// holds the object address for the rest of the routine.
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
		ctx->SetS32(2, ctx->GetS32(2) + 13472);
		// r16 = r4 + r0 is a plain copy of the first argument, since r0 always reads as zero;
		// every "X + r0" in this routine is a move.
		ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
		// The constant's bit pattern passes through r1 into FPU register 0 unchanged and is stored
		// at object+172 as raw bits; no float arithmetic is done on it.
		ctx->SetS32(1, 1101004800);
		ctx->SetFpuBits(0, ctx->GetU32(1));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
		// r4 can be reused for the 8 that goes to object+184, because the argument now lives in
		// r16.
		ctx->SetS32(4, 8);
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
		ctx->SetS32(3, 5046272);
		Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
		// r17 = sp+16 is the address of the eight-byte source copy. The first, third, fourth and
		// fifth calls to sub_00463750 get it in r5.
		ctx->SetS32(17, ctx->GetS32(29) + 16);
		// object+132 receives the 5046272 + 13472 built in r2 above. object+172 receives the FPU
		// bits, and object+184 receives the 8.
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 172), ctx->GetFpuBits(0));
		ctx->SetS32(2, 3014656);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 184), ctx->GetU32(4));
		// r18 becomes the fourth word of the first record. Each later record uses a value 120
		// higher (27904, 28024, 28144, 28264 on top of 3014656).
		ctx->SetS32(18, ctx->GetS32(2) + 27784);
		// Clears offsets 0–24, the first and third word of each record slot 40–119, and offsets
		// 120, 128, 136–168 and 176 from r0. Offsets 28–36 and 124 are left for the assignments
		// further down. The record words skipped here are overwritten when the records are copied
		// in.
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 104), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 120), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 128), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 152), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 156), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 160), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 164), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 176), ctx->GetU32(0));
		// The LoadDoubleLeft/Right pair reads eight bytes at 5046272 + 7600 into r2 at any
		// alignment. The matching store pair puts them at sp+16..23, so neither address needs
		// eight-byte alignment.
		ctx->SetS32(6, ctx->GetS32(3) + 7600);
		Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(6)));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
		Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
		// The null test on r16 is captured first. The store of r16 to sp+8 that follows runs on
		// both paths, so every record's third word holds the object address.
		bool _branch_likely_taken_at_0x002d4b38 = ctx->GetU64(16) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
		// For a non-null object, sub_00463750 is called with r4 = sp, r5 = sp+16 and r6 = 8.
		// Whatever sits at sp+0..7 after it returns becomes the record's first eight bytes. r31 is
		// set to a point 232 bytes past this routine's entry.
		if (!_branch_likely_taken_at_0x002d4b38)
		{
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
			ctx->SetU64(31, 2968376);
			ctx->SetS32(6, 8);
			sub_00463750(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		else
		{
			// For a null object the call is skipped. Only sp+0..3 are cleared, and sp+4..7 keep
			// whatever the frame already held.
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		ctx->SetS32(2, 3014656);
		ctx->SetS32(3, 5046272);
		ctx->SetS32(18, ctx->GetS32(2) + 27904);
		// Copies the 16-byte scratch record (eight bytes, then the object address, then the r18
		// pointer) into object+40..55 as two unaligned doublewords. r18 has just been advanced for
		// the next record, but its old value is already saved in sp+12.
		Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));
		Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));
		Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 47));
		Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 40));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 55));
		Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 48));
		// This record's source goes to sp+32 and is passed in r5. r5 is set before the null test
		// and left unchanged inside the branch, unlike the other four records, which pass sp+16
		// through r17.
		ctx->SetS32(5, ctx->GetS32(29) + 32);
		ctx->SetS32(4, ctx->GetS32(3) + -760);
		Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(4) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(4)));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 39));
		Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 32));
		bool _branch_likely_taken_at_0x002d4c78 = ctx->GetU64(16) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
		if (!_branch_likely_taken_at_0x002d4c78)
		{
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(31, 2968480);
			ctx->SetS32(6, 8);
			sub_00463750(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		else
		{
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		ctx->SetS32(2, 3014656);
		ctx->SetS32(3, 5046272);
		ctx->SetS32(18, ctx->GetS32(2) + 28024);
		// The second record, with fourth word 3014656 + 27904, is copied to object+56..71.
		Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29)));
		Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));
		Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 63));
		Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 56));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 71));
		Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 64));
		// The third source is at 5046272 + 7608, eight bytes after the first at +7600; the fourth,
		// at +7616, continues that stride.
		ctx->SetS32(6, ctx->GetS32(3) + 7608);
		Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(6)));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
		Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
		bool _branch_likely_taken_at_0x002d4dc0 = ctx->GetU64(16) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
		if (!_branch_likely_taken_at_0x002d4dc0)
		{
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
			ctx->SetU64(31, 2968584);
			ctx->SetS32(6, 8);
			sub_00463750(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		else
		{
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		ctx->SetS32(2, 3014656);
		ctx->SetS32(3, 5046272);
		ctx->SetS32(18, ctx->GetS32(2) + 28144);
		// The third record is copied to object+72..87. It is later passed to all sixteen
		// sub_0027BA38 calls.
		Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));
		Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));
		Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 79));
		Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 72));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 87));
		Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 80));
		ctx->SetS32(2, ctx->GetS32(3) + 7616);
		Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(2)));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));
		Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));
		bool _branch_likely_taken_at_0x002d4f08 = ctx->GetU64(16) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
		if (!_branch_likely_taken_at_0x002d4f08)
		{
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
			ctx->SetU64(31, 2968688);
			ctx->SetS32(6, 8);
			sub_00463750(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		else
		{
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		ctx->SetS32(2, 3014656);
		ctx->SetS32(3, 5046272);
		ctx->SetS32(18, ctx->GetS32(2) + 28264);
		// The fourth record is copied to object+88..103. It is inspected after the slots are
		// filled and passed to sub_002806D8.
		Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29)));
		Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15));
		Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 95));
		Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 88));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 103));
		Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 96));
		// The fifth source sits at 5046272 - 1416, below the base rather than in the 7600 stride.
		ctx->SetS32(5, ctx->GetS32(3) + -1416);
		Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(5)));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23));
		Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16));
		bool _branch_likely_taken_at_0x002d5050 = ctx->GetU64(16) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
		if (!_branch_likely_taken_at_0x002d5050)
		{
			// The argument setup order is swapped here (r5 before r4), but the values match the
			// other calls.
			ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
			ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
			ctx->SetU64(31, 2968792);
			ctx->SetS32(6, 8);
			sub_00463750(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		else
		{
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
		}
		// While the fifth record is copied to object+104..119, r2 = 5046272 + 7624 is prepared and
		// stored at object+124. That word is later passed as r7 to sub_002806D8 and sub_0027A1D0.
		// r17 becomes 4784128, the base of the global slots.
		ctx->SetS32(2, 5046272);
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, ctx->GetS32(2) + 7624);
		Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7));
		Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29)));
		Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 15));
		Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 8));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 111));
		Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 104));
		Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 119));
		Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 112));
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124), ctx->GetU32(2));
		// Lazily fills global slot 4784128 + 10544. A nonzero slot is used as is. A zero slot
		// causes sub_003C03B0 to be called with r4 = 16, its r2 to be handed to sub_0027B220 in
		// r4, and that call's r2 to be cached in the slot and re-read. Either way r3 ends up
		// holding the slot, so a later run reuses a cached nonzero value without either call.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544)));
		if (!(ctx->GetU64(3) == ctx->GetU64(0)))
		{
			ctx->SetS32(17, 4784128);
		}
		else
		{
			ctx->SetU64(31, 2968876);
			ctx->SetS32(4, 16);
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2968884);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_0027B220(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10544), ctx->GetU32(2));
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544)));
			ctx->SetS32(17, 4784128);
		}
		// The remaining slots follow one pattern: read the next slot into r2, store the previous
		// slot's r3 into the object, then fill the next slot if it was zero. Slot-to-field map:
		// 10544→+4, 10548→+8, 10552→+12, 12096→+16, 10560→+20, 12100→+24, 10520→+28, 10524→+32,
		// 10540→+36.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548)));
		bool _branch_likely_taken_at_0x002d5200 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d5200)
		{
			ctx->SetU64(31, 2968916);
			ctx->SetS32(4, 16);
			// Slot 10548 is filled through sub_003C03B0 with r4 = 16 and then sub_0027B500. The
			// value cached is the second call's r2, not the first.
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2968924);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_0027B500(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10548), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552)));
		bool _branch_likely_taken_at_0x002d5298 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d5298)
		{
			ctx->SetU64(31, 2968956);
			ctx->SetS32(4, 16);
			// Slot 10552 uses sub_0027B8D8 as its second call. This pointer, from object+12, is
			// the r4 for all sixteen sub_0027BA38 calls below.
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2968964);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_0027B8D8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10552), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096)));
		bool _branch_likely_taken_at_0x002d5330 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d5330)
		{
			ctx->SetU64(31, 2968996);
			ctx->SetS32(4, 16);
			// Slot 12096 sits outside the 105xx range and uses sub_00280568. Its pointer ends up
			// at object+16 and is passed to sub_002806D8.
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2969004);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_00280568(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12096), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560)));
		bool _branch_likely_taken_at_0x002d53c8 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d53c8)
		{
			ctx->SetU64(31, 2969036);
			ctx->SetS32(4, 16);
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2969044);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_0027C2A8(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10560), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100)));
		bool _branch_likely_taken_at_0x002d5460 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d5460)
		{
			ctx->SetU64(31, 2969076);
			ctx->SetS32(4, 16);
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2969084);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_00280950(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12100), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520)));
		bool _branch_likely_taken_at_0x002d55f8 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d55f8)
		{
			ctx->SetU64(31, 2969116);
			// Slot 10520 passes r4 = 20 to sub_003C03B0. The next two slots pass 32 and 140, and
			// the six before it all pass 16.
			ctx->SetS32(4, 20);
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2969124);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			sub_0027A020(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10520), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524)));
		bool _branch_likely_taken_at_0x002d5690 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d5690)
		{
			ctx->SetU64(31, 2969156);
			ctx->SetS32(4, 32);
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2969164);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			// Slot 10524 uses 32 and sub_00272B68, and its value lands at object+32.
			sub_00272B68(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10524), ctx->GetU32(2));
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524)));
		ctx->SetS32(17, 4784128);
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540)));
		bool _branch_likely_taken_at_0x002d5728 = ctx->GetU64(2) == ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(3));
		if (_branch_likely_taken_at_0x002d5728)
		{
			ctx->SetU64(31, 2969196);
			ctx->SetS32(4, 140);
			sub_003C03B0(ctx, ram);
			ctx->SetU64(31, 2969204);
			ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
			// Slot 10540 uses 140 and sub_00273678. Its value is read into r4, not r3, and is
			// stored at object+36 a few lines later.
			sub_00273678(ctx, ram);
			Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10540), ctx->GetU32(2));
		}
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540)));
		// object+0 is set to 1 before object+36 is written. object+0 is the flag that every call
		// from here to the loop re-reads and tests.
		ctx->SetS32(2, 1);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
		// r3 and r6 point at the fourth record (object+88). r2 takes its third word, the object
		// address copied in earlier, and falls back to its first word only when that is zero. r4
		// becomes 1 when the chosen word is nonzero; for example, a third word of 0 and a first
		// word of 5 gives r4 = 1.
		ctx->SetS32(3, ctx->GetS32(16) + 88);
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(4));
		ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
		bool _branch_likely_taken_at_0x002d5910 = ctx->GetU64(2) == ctx->GetU64(0);
		ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
		if (_branch_likely_taken_at_0x002d5910)
		{
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88)));
		}
		if (!(ctx->GetU64(2) == ctx->GetU64(0)))
		{
			ctx->SetS32(4, 1);
		}
		bool _branch_likely_taken_at_0x002d595c = ctx->GetU64(4) == ctx->GetU64(0);
		ctx->SetS32(2, 5046272);
		if (!_branch_likely_taken_at_0x002d595c)
		{
			// sub_002806D8 receives the slot-12096 pointer from object+16 in r4, 75 in r5, the
			// fourth record's address in r6 and object+124's word in r7. r2 is reset to the base
			// afterwards because the call returns through it.
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
			ctx->SetS32(5, 75);
			ctx->SetU64(31, 2969284);
			ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
			sub_002806D8(ctx, ram);
			ctx->SetS32(2, 5046272);
		}
		// Each guarded call re-reads object+0 from memory rather than trusting the 1 just stored,
		// so a callee that clears it stops the remaining guarded calls. r5 is set before the test:
		// 5046272 + 7640 here and + 7656 for the second sub_0027B380 call.
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5984 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7640);
		if (!_branch_likely_taken_at_0x002d5984)
		{
			// sub_0027B380 gets the slot-10544 pointer from object+4 in r4 and the first record's
			// address (object+40) in r6.
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
			ctx->SetU64(31, 2969312);
			ctx->SetS32(6, ctx->GetS32(16) + 40);
			sub_0027B380(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d59d4 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7656);
		if (!_branch_likely_taken_at_0x002d59d4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
			ctx->SetU64(31, 2969340);
			ctx->SetS32(6, ctx->GetS32(16) + 40);
			sub_0027B380(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5a24 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7672);
		if (!_branch_likely_taken_at_0x002d5a24)
		{
			// Sixteen sub_0027BA38 calls follow, all with r4 from object+12 and r6 = object+72.
			// Only r5 changes, running from 5046272 + 7672 to +7800 in steps of 16, then +7808 to
			// +7856 in steps of 8.
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969368);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5a74 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7688);
		if (!_branch_likely_taken_at_0x002d5a74)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969396);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5ac4 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7704);
		if (!_branch_likely_taken_at_0x002d5ac4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969424);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5b14 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7720);
		if (!_branch_likely_taken_at_0x002d5b14)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969452);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5b64 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7736);
		if (!_branch_likely_taken_at_0x002d5b64)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969480);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5bb4 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7752);
		if (!_branch_likely_taken_at_0x002d5bb4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969508);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5c04 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7768);
		if (!_branch_likely_taken_at_0x002d5c04)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969536);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5c54 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7784);
		if (!_branch_likely_taken_at_0x002d5c54)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969564);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5ca4 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7800);
		if (!_branch_likely_taken_at_0x002d5ca4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969592);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5cf4 = ctx->GetU64(3) == ctx->GetU64(0);
		// The r5 stride drops here from 16 to 8, starting at +7808.
		ctx->SetS32(5, ctx->GetS32(2) + 7808);
		if (!_branch_likely_taken_at_0x002d5cf4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969620);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5d44 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7816);
		if (!_branch_likely_taken_at_0x002d5d44)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969648);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5d94 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7824);
		if (!_branch_likely_taken_at_0x002d5d94)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969676);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5de4 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7832);
		if (!_branch_likely_taken_at_0x002d5de4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969704);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5e34 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7840);
		if (!_branch_likely_taken_at_0x002d5e34)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969732);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5e84 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7848);
		if (!_branch_likely_taken_at_0x002d5e84)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969760);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
		bool _branch_likely_taken_at_0x002d5ed4 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(5, ctx->GetS32(2) + 7856);
		// This is the last of the sixteen sub_0027BA38 calls, with r5 = 5046272 + 7856.
		if (!_branch_likely_taken_at_0x002d5ed4)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
			ctx->SetU64(31, 2969788);
			ctx->SetS32(6, ctx->GetS32(16) + 72);
			sub_0027BA38(ctx, ram);
		}
		ctx->SetS32(2, 5046272);
		// r17 counts 7, 6, … and the loop continues while the decremented value is still
		// non-negative. The body therefore runs 8 times, reading words at 5046272 + 17240 through
		// + 17268 via r18.
		ctx->SetS32(17, 7);
		ctx->SetS32(18, ctx->GetS32(2) + 17240);
		bool _branch_unlikely_taken_at_0x002d8c98;
		do
		{
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
			bool _branch_likely_taken_at_0x002d5f14 = ctx->GetU64(2) == ctx->GetU64(0);
			// The table word is loaded into r5 on every pass. The call happens only while object+0
			// is nonzero and the slot-10520 pointer at object+28 is nonzero.
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
			if (!_branch_likely_taken_at_0x002d5f14)
			{
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
				if (!(ctx->GetU64(4) == ctx->GetU64(0)))
				{
					// r6 is built from a constant upper part OR'd with a 16-bit lower part. r7 =
					// object+124's word and r8 = 0 complete the arguments after r4 and r5.
					ctx->SetS32(6, -1617756160);
					ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
					ctx->SetU64(6, ctx->GetU64(6) | 65396);
					ctx->SetU64(31, 2969844);
					ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
					sub_0027A1D0(ctx, ram);
				}
			}
			// The exit test reads r17 as a signed 64-bit value, so the decrement to -1 ends the
			// loop. r18 still advances on the last pass but is not read again.
			ctx->SetS32(17, ctx->GetS32(17) + -1);
			_branch_unlikely_taken_at_0x002d8c98 = ctx->GetS64(17) >= 0L;
			ctx->SetS32(18, ctx->GetS32(18) + 4);
		}
		while (_branch_unlikely_taken_at_0x002d8c98);
		// The final call, sub_00277070, gets the word at 5308416 + 19760 + 496 in r4 and 62 in r5.
		// It runs without checking object+0.
		ctx->SetS32(2, 5308416);
		ctx->SetS32(5, 62);
		ctx->SetS32(2, ctx->GetS32(2) + 19760);
		ctx->SetU64(31, 2969876);
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 496)));
		sub_00277070(ctx, ram);
		// r2 is set to the object address, so the caller gets back the same pointer it passed in
		// r4.
		ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
		// Restores r17, r16 and r18 from the offsets the prologue used, then r31, before releasing
		// the 112-byte frame.
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
		ctx->SetS32(29, ctx->GetS32(29) + 112);
		// Returns by handing the restored r31 to RuntimeDispatcher.OnReturn.
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
