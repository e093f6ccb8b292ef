/*
 * Small routines that work on an emulated register file (ctx) and a flat memory block (ram), using
 * r0 as zero, r29 as stack pointer, r31 as return address, r2 as result and r4–r6 as arguments.
 * Each body runs only when RuntimeDispatcher.CheckEntry returns false, and ends by passing r31 to
 * OnReturn, except sub_0025D5B8 and sub_0025D780, which continue into the routine after them.
 * Several routines handle one object shape: the word at offset 0 holds the address of a table. A
 * call through that table adds a signed halfword from the table to the object address to form r4,
 * then jumps via CallIndirect to the word that follows that halfword. Routines that make calls
 * first save r31 (and r16/r17 as 128-bit values) in a stack frame and restore them before
 * returning, because each call overwrites r31.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
	/// <summary>
	/// Returns at once, leaving every register as the caller set it.
	/// </summary>
	public static void sub_0025D510(CpuContext* ctx, byte* ram) // 0x0025D510
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D510, ctx, ram)) return;
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D518(CpuContext* ctx, byte* ram) // 0x0025D518
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D518, ctx, ram)) return;
		ctx->SetS32(2, (int)1);
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D520(CpuContext* ctx, byte* ram) // 0x0025D520
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D520, ctx, ram)) return;
		// Returns the constant -45 in r2; sub_0025D528 below does the same.
		ctx->SetS32(2, (int)-45);
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D528(CpuContext* ctx, byte* ram) // 0x0025D528
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D528, ctx, ram)) return;
		ctx->SetS32(2, (int)-45);
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D530(CpuContext* ctx, byte* ram) // 0x0025D530
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D530, ctx, ram)) return;
		// Adding r0 to itself clears r2, so this returns 0; the same idiom zeroes or copies
		// registers throughout.
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D538(CpuContext* ctx, byte* ram) // 0x0025D538
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D538, ctx, ram)) return;
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D540(CpuContext* ctx, byte* ram) // 0x0025D540
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D540, ctx, ram)) return;
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D548(CpuContext* ctx, byte* ram) // 0x0025D548
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D548, ctx, ram)) return;
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D550(CpuContext* ctx, byte* ram) // 0x0025D550
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D550, ctx, ram)) return;
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D558(CpuContext* ctx, byte* ram) // 0x0025D558
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D558, ctx, ram)) return;
		// Copies r4 into r2, returning the first argument unchanged.
		ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D560(CpuContext* ctx, byte* ram) // 0x0025D560
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D560, ctx, ram)) return;
		// Opens a 16-byte frame whose only use is to keep r31 across the optional call.
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
		ctx->SetS32(2, (int)4980736);
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		// 4980736 + (-11168) = 4969568; this value becomes the word at offset 0 of the object at
		// r4. It stays in r2 as the result unless the callee changes it.
		ctx->SetS32(2, (int)((ctx->GetS32(2) + -11168)));
		// Only bit 0 of r5 decides whether the call happens; e.g. r5 = 6 gives 0 and skips it,
		// while r5 = 7 gives 1 and makes it.
		ctx->SetU64(5, (ctx->GetU64(5) & 1));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
		bool cmp04 = ((ctx->GetU64(5)) == (ctx->GetU64(0)));
		// Offset 4 is cleared before the call, so the callee sees the object with offset 0 set and
		// offset 4 zero.
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(0));
		if (!cmp04)
		{
			ctx->SetU64(31, (ulong)2479496);
			// The callee receives r4 = the object address and r5 = 1.
			sub_003C0480(ctx, ram);
		}
		// Restores the caller's r31 from the frame, undoing the overwrite made for the call.
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D598(CpuContext* ctx, byte* ram) // 0x0025D598
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D598, ctx, ram)) return;
		// Follows two links: the word at r4+4 gives a record, and that record's word at +28 gives
		// a second address.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 28)));
		bool cmp05 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
		// r3 defaults to 0, so a zero second address yields 0 and no load from it is made.
		ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
		if (!cmp05)
		{
			// Otherwise the result is the word stored at the second address.
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
		}
		ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D5B8(CpuContext* ctx, byte* ram) // 0x0025D5B8
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D5B8, ctx, ram)) return;
		// Computes 4980736 - 12072 = 4968664 as the word for offset 0 of the object at r4, after
		// offset 4 has been cleared.
		ctx->SetS32(2, (int)4980736);
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(0));
		ctx->SetS32(2, (int)((ctx->GetS32(2) + -12072)));
		// r3 = r4 + 8 is the second record that sub_0025D5CC clears, so its +4 and +8 writes land
		// on the object's offsets 12 and 16.
		ctx->SetS32(3, (int)((ctx->GetS32(4) + 8)));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
		// Continues into sub_0025D5CC without setting r31, so that routine's OnReturn goes
		// straight back to this routine's caller.
		sub_0025D5CC(ctx, ram);
	}
	public static void sub_0025D5CC(CpuContext* ctx, byte* ram) // 0x0025D5CC
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D5CC, ctx, ram)) return;
		// The 16-byte frame is opened and released with nothing stored in it.
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(0));
		ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
		// r3 is used as given; when this routine is entered directly, the caller must point r3 at
		// a writable record, since offsets 4 and 8 from it are cleared.
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(0));
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 24), ctx->GetU32(0));
		// Offset 28 is a halfword, lying between the 32-bit fields at 24 and 32; r2 returns the
		// object address r4.
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 28), (ushort)(ctx->GetU32(0)));
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32), ctx->GetU32(0));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D5F8(CpuContext* ctx, byte* ram) // 0x0025D5F8
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D5F8, ctx, ram)) return;
		// Copies the word at r5+24 to r4+0 and the halfword at r5+28 to r4+4. These are the same
		// two fields sub_0025D5CC clears, and the result is a word-plus-halfword record; r2
		// returns r4.
		ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 24)));
		ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
		ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 28)));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4), (ushort)(ctx->GetU32(3)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D610(CpuContext* ctx, byte* ram) // 0x0025D610
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D610, ctx, ram)) return;
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D618(CpuContext* ctx, byte* ram) // 0x0025D618
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D618, ctx, ram)) return;
		ctx->SetS32(2, (int)1);
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D620(CpuContext* ctx, byte* ram) // 0x0025D620
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D620, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
		// Keeps only the low 16 bits of r6; e.g. 0x12345 becomes 0x2345.
		ctx->SetU64(6, (ctx->GetU64(6) & 0xFFFF));
		Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
		// Builds a temporary 8-byte record on the stack, with r5 as a word at sp+0 and the masked
		// r6 as a halfword at sp+4. This matches the layout sub_0025D5F8 produces; r5 is then
		// pointed at the record.
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
		Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 4), (ushort)(ctx->GetU32(6)));
		ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
		// Reads the object's table: the signed halfword at +40 is added to r4, and the word at +44
		// is the call target.
		ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40)));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44)));
		uint calltarget06 = (ctx->GetU32(2));
		ctx->SetU64(31, (ulong)2479692);
		ctx->SetS32(4, (int)((ctx->GetS32(4) + ctx->GetS32(6))));
		Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget06, ctx, ram);
		// Maps the callee's r2 to a status: nonzero gives 0 and zero gives -50. The stack record
		// passed in r5 lives only until r29 is raised again below.
		ctx->SetS32(3, (int)-50);
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
		if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
		{
			ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
		}
		ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D668(CpuContext* ctx, byte* ram) // 0x0025D668
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D668, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
		// r16 is saved as a full 128-bit value because this routine uses it to keep the object
		// address across two calls.
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
		// The word at offset 4 is checked; if it is zero, no calls are made and r2 = 0.
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
		bool cmp07 = ((ctx->GetU64(4)) == (ctx->GetU64(0)));
		// Shifting r5 left by 16 and then, on the call path, arithmetically right by 16
		// sign-extends its low halfword; e.g. 0x0000FFFE becomes -2.
		ctx->SetS32(5, (int)((uint)(ctx->GetU32(5)) << 16));
		if (!cmp07)
		{
			ctx->SetU64(31, (ulong)2479756);
			ctx->SetS32(5, (int)((ctx->GetS32(5) >> 16)));
			// sub_001E4028 receives the offset-4 word in r4 and the sign-extended r5; its r2
			// result is passed on as r5 to the table call.
			sub_001E4028(ctx, ram);
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
			// The table call uses offsets 120 and 124 of the table at the object's offset 0, with
			// r4 adjusted by the signed halfword.
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 120)));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 124)));
			uint calltarget08 = (ctx->GetU32(2));
			ctx->SetU64(31, (ulong)2479780);
			ctx->SetS32(4, (int)((ctx->GetS32(16) + ctx->GetS32(4))));
			Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget08, ctx, ram);
			// reg09 is always 1, so after the table call, control always skips the zeroing below
			// and returns the table call's r2.
			int reg09 = 1;
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
			if (reg09 != 0)
			{
				goto L0;
			}
		}
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
	L0:;
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D6C0(CpuContext* ctx, byte* ram) // 0x0025D6C0
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D6C0, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
		// Works like sub_0025D668, but both r5 and r6 are sign-extended from 16 bits before the
		// check, and the first callee is sub_001E40A0; the table call uses the same offsets 120
		// and 124.
		ctx->SetS32(5, (int)((uint)(ctx->GetU32(5)) << 16));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
		ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) << 16));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
		ctx->SetS32(5, (int)((ctx->GetS32(5) >> 16)));
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
		bool cmp10 = ((ctx->GetU64(4)) == (ctx->GetU64(0)));
		ctx->SetS32(6, (int)((ctx->GetS32(6) >> 16)));
		if (!cmp10)
		{
			ctx->SetU64(31, (ulong)2479856);
			sub_001E40A0(ctx, ram);
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 120)));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 124)));
			uint calltarget11 = (ctx->GetU32(2));
			ctx->SetU64(31, (ulong)2479880);
			ctx->SetS32(4, (int)((ctx->GetS32(16) + ctx->GetS32(4))));
			Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget11, ctx, ram);
			int reg12 = 1;
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
			if (reg12 != 0)
			{
				goto L0;
			}
		}
		// Reached only when the offset-4 word is zero; the routine then returns 0.
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
	L0:;
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D728(CpuContext* ctx, byte* ram) // 0x0025D728
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D728, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
		bool cmp13 = ((ctx->GetU64(4)) == (ctx->GetU64(0)));
		// r2 is zeroed before the check, so a zero offset-4 word returns 0. Unlike the two
		// routines above, r5 is passed to sub_001E4118 unchanged.
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		if (!cmp13)
		{
			ctx->SetU64(31, (ulong)2479948);
			sub_001E4118(ctx, ram);
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 120)));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 124)));
			uint calltarget14 = (ctx->GetU32(2));
			ctx->SetU64(31, (ulong)2479972);
			ctx->SetS32(4, (int)((ctx->GetS32(16) + ctx->GetS32(4))));
			Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget14, ctx, ram);
			int reg15 = 1;
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
			if (reg15 != 0)
			{
				goto L0;
			}
		}
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
	L0:;
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D780(CpuContext* ctx, byte* ram) // 0x0025D780
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D780, ctx, ram)) return;
		// Raises r29 by 32 and continues into sub_0025D788. That routine builds and releases its
		// 48-byte frame relative to the raised value, so r29 is still 32 higher when control
		// leaves through OnReturn.
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
		sub_0025D788(ctx, ram);
	}
	public static void sub_0025D788(CpuContext* ctx, byte* ram) // 0x0025D788
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D788, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
		ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		// r17 holds the output address from r6; a zero r6 returns 0 with no call and nothing
		// written.
		ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
		bool cmp16 = ((ctx->GetU64(17)) == (ctx->GetU64(0)));
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		if (!cmp16)
		{
			// r5 is accepted only if it is 1 or 1811087360 | 0x2227 = 0x6BF32227; any other value
			// returns 0 without touching the output.
			ctx->SetS32(2, (int)1);
			if ((ctx->GetU64(5)) == (ctx->GetU64(2)))
			{
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			}
			else
			{
				ctx->SetS32(2, (int)1811087360);
				ctx->SetU64(2, (ctx->GetU64(2) | 0x2227));
				if (!((ctx->GetU64(5)) == (ctx->GetU64(2))))
				{
					ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
					goto L0;
				}
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			}
			// The table call goes through offsets 16 and 20; r5 still holds the accepted value, so
			// the callee receives it.
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20)));
			uint calltarget17 = (ctx->GetU32(2));
			ctx->SetU64(31, (ulong)2480088);
			ctx->SetS32(4, (int)((ctx->GetS32(16) + ctx->GetS32(4))));
			Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget17, ctx, ram);
			// The unadjusted object address r16, not the adjusted r4, is stored at the output
			// address, and r2 = 1 replaces whatever the table call returned. Example: r5 = 1 with
			// r6 pointing to a buffer makes the call, writes the object address into the buffer
			// and returns 1.
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
			ctx->SetS32(2, (int)1);
		}
	L0:;
		// Restores r16 and r17 in full from the frame, matching the 128-bit saves.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 48)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D7F8(CpuContext* ctx, byte* ram) // 0x0025D7F8
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D7F8, ctx, ram)) return;
		// Increments the 32-bit count at offset 8 (the field sub_0025D5CC clears) and returns the
		// new value; e.g. 2 becomes 3.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8)));
		ctx->SetS32(2, (int)((ctx->GetS32(2) + 1)));
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(2));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D808(CpuContext* ctx, byte* ram) // 0x0025D808
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D808, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
		// r6 keeps the object address so that r4 can be rebuilt for the table call.
		ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
		// Decrements the count at offset 8 and stores it back before testing it. A nonzero result,
		// e.g. 3 → 2, is returned with no call; a count of 0 becomes -1, which is also returned.
		ctx->SetS32(2, (int)((ctx->GetS32(2) + -1)));
		bool cmp18 = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
		Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8), ctx->GetU32(2));
		if (!cmp18)
		{
			// When the count reaches 0 and the object address is nonzero, the routine calls
			// through table offsets 104 and 108 with r5 = 3; the result is then 0.
			bool cmp19 = ((ctx->GetU64(6)) == (ctx->GetU64(0)));
			ctx->SetS32(5, (int)3);
			if (!cmp19)
			{
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 104)));
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 108)));
				uint calltarget20 = (ctx->GetU32(3));
				ctx->SetU64(31, (ulong)2480192);
				ctx->SetS32(4, (int)((ctx->GetS32(6) + ctx->GetS32(4))));
				Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget20, ctx, ram);
			}
			ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		}
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	public static void sub_0025D850(CpuContext* ctx, byte* ram) // 0x0025D850
	{
		if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x25D850, ctx, ram)) return;
		ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
		ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
		bool cmp21 = ((ctx->GetU64(17)) == (ctx->GetU64(0)));
		ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
		if (!cmp21)
		{
			ctx->SetS32(2, (int)1);
			if ((ctx->GetU64(5)) == (ctx->GetU64(2)))
			{
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			}
			else
			{
				ctx->SetS32(2, (int)1811087360);
				// Follows the same steps as sub_0025D788, except that the second accepted r5 value
				// is 1811087360 | 0x222B = 0x6BF3222B.
				ctx->SetU64(2, (ctx->GetU64(2) | 0x222B));
				if (!((ctx->GetU64(5)) == (ctx->GetU64(2))))
				{
					ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
					goto L0;
				}
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
			}
			ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)));
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20)));
			uint calltarget22 = (ctx->GetU32(2));
			ctx->SetU64(31, (ulong)2480288);
			ctx->SetS32(4, (int)((ctx->GetS32(16) + ctx->GetS32(4))));
			Castaway.Core.RuntimeDispatcher.CallIndirect(calltarget22, ctx, ram);
			// As in sub_0025D788, the output receives the unadjusted object address and the result
			// is 1.
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
			ctx->SetS32(2, (int)1);
		}
	L0:;
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, (int)((ctx->GetS32(29) + 48)));
		Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
