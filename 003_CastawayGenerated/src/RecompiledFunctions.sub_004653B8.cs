/*
 * Services a request identified by a 16-bit index taken from the low half of register 5, with
 * argument registers 4 through 11 as inputs, and returns a status in register 2: -1 for an index
 * of 48 or more, -2 for a register 11 value above 65535, and 0 otherwise. On success it writes
 * per-index entries into two tables and calls two helpers with the index. It then appends up to
 * eight 16-bit values to a shared halfword array whose fill count lives in memory, and calls
 * sub_004648D8. sub_0046B210 runs first, and sub_0046B248 runs on every exit path after it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
	/// <summary>
	/// Arguments arrive in registers 4 to 11; register 29 is the stack pointer and register 31 the
	/// return address, which the epilogue hands to the dispatcher.
	/// </summary>
	public static void sub_004653B8(CpuContext* ctx, byte* ram)
	{
		// When the dispatcher reports true, the body is skipped entirely and no frame is built, so
		// nothing below runs.
		if (RuntimeDispatcher.CheckEntry(0x004653B8, ctx, ram)) { return; }
		// Builds a 144-byte frame: registers 16 to 23 are saved as 128-bit values at offsets 128
		// down to 16, and register 31 at offset 0.
		ctx->SetS32(29, ctx->GetS32(29) + -144);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
		// Arguments are copied into the saved registers by adding register 0, interleaved with the
		// saves, so they survive the calls below: 16 from 5, 17 from 10, 18 from 4, 19 from 9, 20
		// from 6, 21 from 7, 22 from 11, 23 from 8.
		ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
		ctx->SetU64(17, ctx->GetU64(10) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
		ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
		ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
		ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
		ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
		ctx->SetU64(22, ctx->GetU64(11) + ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		// Before each call, register 31 is loaded with the address following that call site.
		ctx->SetU64(31, 0x00465404);
		ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
		sub_0046B210(ctx, ram);
		ctx->SetS32(2, -65536);
		// Splits register 16: register 5 keeps the upper half for sub_0046AD38 and register 16
		// keeps the low 16 bits as the index. For example, 0x0012002F gives register 5 =
		// 0x00120000 and index 47, which passes the next test.
		ctx->SetU64(5, ctx->GetU64(16) & ctx->GetU64(2));
		ctx->SetU64(16, ctx->GetU64(16) & 65535);
		ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 48UL) ? 1 : 0));
		bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
		// Loaded before the branch so the second check can compare register 22 against 65535.
		ctx->SetU64(2, ctx->GetU64(0) | 65535);
		if (!inRange)
		{
			// Index 48 or above: sub_0046B248 still runs, and the result is -1.
			ctx->SetU64(31, 0x00465424);
			sub_0046B248(ctx, ram);
			ctx->SetS32(2, -1);
		}
		else
		{
			// Unsigned test 65535 < register 22: a value of 65536 or more takes the -2 path.
			ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(22)) ? 1 : 0));
			bool tooLarge = ctx->GetU64(2) != ctx->GetU64(0);
			ctx->SetS32(3, 4849664);
			if (tooLarge)
			{
				ctx->SetU64(31, 0x00465440);
				sub_0046B248(ctx, ram);
				ctx->SetS32(2, -2);
			}
			else
			{
				ctx->SetS32(4, 4849664);
				ctx->SetS32(3, ctx->GetS32(3) + 17224);
				// Word table at 4849664 + 17224 with 4-byte entries. Index 47 gives 4866888 + 188
				// = 4867076, which receives the original register 4.
				ctx->SetS32(6, (int)ctx->GetU32(16) << 2);
				ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
				ctx->SetS32(4, ctx->GetS32(4) + 18088);
				ctx->SetS32(3, 3);
				// Byte table at 4849664 + 18088. Index 47 gets byte 3 at 4867799.
				ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
				ctx->SetS32(2, (int)ctx->GetU32(17) << 8);
				Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
				// Register 19 becomes original register 9 plus register 10 shifted left by 8. For
				// example, 3 and 2 give 515.
				ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2));
				Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(18));
				ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
				ctx->SetU64(31, 0x00465480);
				ctx->SetS32(17, 4849664);
				// Register 4 is the index and register 5 the upper half computed earlier.
				sub_0046AD38(ctx, ram);
				ctx->SetS32(5, (int)ctx->GetU32(20) << 16);
				ctx->SetS32(6, (int)ctx->GetU32(21) << 16);
				// Shift left then arithmetic right by 16 sign-extends the low halves of registers
				// 20 and 21. For example, 0xFFFF becomes -1.
				ctx->SetS32(5, ctx->GetS32(5) >> 16);
				ctx->SetS32(6, ctx->GetS32(6) >> 16);
				ctx->SetU64(31, 0x00465498);
				ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
				sub_0046AD58(ctx, ram);
				// The word at 4849664 + 18780 decides the branch: any value other than -1 leads to
				// three sub_00484B68 calls, with the second call also given that word in register
				// 5.
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780));
				ctx->SetS32(2, -1);
				bool equal = ctx->GetU64(3) == ctx->GetU64(2);
				ctx->SetS32(4, 5242880);
				if (!equal)
				{
					ctx->SetU64(31, 0x004654B0);
					ctx->SetS32(4, ctx->GetS32(4) + 26664);
					sub_00484B68(ctx, ram);
					ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780));
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x004654C0);
					ctx->SetS32(4, ctx->GetS32(4) + 26704);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x004654CC);
					ctx->SetS32(4, ctx->GetS32(4) + 26744);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, 4849664);
				}
				else
				{
					ctx->SetS32(3, 4849664);
					ctx->SetS32(2, 57);
					// When the word is -1, it is set to 57 and the fill count at 4849664 + 18776
					// is cleared, so the array appends below start at slot 0.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 18780, ctx->GetU32(2));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776, ctx->GetU32(0));
					ctx->SetS32(2, 4849664);
				}

				ctx->SetS32(4, 1);
				// Every append below first re-reads the halfword at 4849664 + 18072. When it
				// equals 1, that append is skipped and sub_00484B68 is called twice instead; the
				// first group passes 27152 and later groups pass 27080, each followed by 27104.
				ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072));
				equal = ctx->GetU64(3) == ctx->GetU64(4);
				// Register 17 now holds 4849664, the base every later flag and count access uses.
				ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465504);
					ctx->SetS32(4, ctx->GetS32(4) + 27152);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465510);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, (int)ctx->GetU32(16) << 16);
				}
				else
				{
					ctx->SetS32(7, 4849664);
					ctx->SetS32(5, 5963776);
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776));
					ctx->SetS32(5, ctx->GetS32(5) + -26048);
					ctx->SetS32(6, (int)(ctx->GetU32(18) >> 16));
					ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + 1);
					// The halfword array starts at 5963776 - 26048 = 5937728, with slot n at base
					// + 2n. With a count of 5, this group writes at +10 and +12, and the count
					// becomes 7.
					ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
					ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
					// The first group stores two slots: the high half of original register 4
					// first, then its low half, because Write16 keeps only the low 16 bits.
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
					ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
					ctx->SetS32(2, ctx->GetS32(2) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(18));
					// The count is written back after each group, so the next group's fresh read
					// appends after it.
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776, ctx->GetU32(2));
					ctx->SetS32(2, (int)ctx->GetU32(16) << 16);
				}

				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072));
				ctx->SetS32(3, 1);
				equal = ctx->GetU64(4) == ctx->GetU64(3);
				// The sign-extended index is computed in both branches, so it is ready whether or
				// not this append runs.
				ctx->SetS32(6, ctx->GetS32(2) >> 16);
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465570);
					ctx->SetS32(4, ctx->GetS32(4) + 27080);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x0046557C);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, 5963776);
				}
				else
				{
					ctx->SetS32(5, 4849664);
					ctx->SetS32(3, 5963776);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
					ctx->SetS32(3, ctx->GetS32(3) + -26048);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
					ctx->SetS32(2, 5963776);
				}

				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072));
				ctx->SetS32(3, 1);
				equal = ctx->GetU64(4) == ctx->GetU64(3);
				// Register 2 is 5963776 from either branch, so this reads a halfword at 5963776 -
				// 18968 to append. The next group reads the one at 5963776 - 18964.
				ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) - 18968));
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x004655C8);
					ctx->SetS32(4, ctx->GetS32(4) + 27080);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x004655D4);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, 5963776);
				}
				else
				{
					ctx->SetS32(5, 4849664);
					ctx->SetS32(3, 5963776);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
					ctx->SetS32(3, ctx->GetS32(3) + -26048);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
					ctx->SetS32(2, 5963776);
				}

				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072));
				ctx->SetS32(3, 1);
				equal = ctx->GetU64(4) == ctx->GetU64(3);
				ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) - 18964));
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465620);
					ctx->SetS32(4, ctx->GetS32(4) + 27080);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x0046562C);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, (int)ctx->GetU32(23) << 16);
				}
				else
				{
					ctx->SetS32(5, 4849664);
					ctx->SetS32(3, 5963776);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
					ctx->SetS32(3, ctx->GetS32(3) + -26048);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
					ctx->SetS32(2, (int)ctx->GetU32(23) << 16);
				}

				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072));
				ctx->SetS32(3, 1);
				equal = ctx->GetU64(4) == ctx->GetU64(3);
				// The remaining groups append sign-extended low halves of original register 8, of
				// the register 19 sum, and of original register 11, in that order.
				ctx->SetS32(8, ctx->GetS32(2) >> 16);
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465678);
					ctx->SetS32(4, ctx->GetS32(4) + 27080);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465684);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, (int)ctx->GetU32(19) << 16);
				}
				else
				{
					ctx->SetS32(5, 4849664);
					ctx->SetS32(3, 5963776);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
					ctx->SetS32(3, ctx->GetS32(3) + -26048);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(8));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
					ctx->SetS32(2, (int)ctx->GetU32(19) << 16);
				}

				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072));
				ctx->SetS32(3, 1);
				equal = ctx->GetU64(4) == ctx->GetU64(3);
				ctx->SetS32(9, ctx->GetS32(2) >> 16);
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x004656D0);
					ctx->SetS32(4, ctx->GetS32(4) + 27080);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x004656DC);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
					ctx->SetS32(2, (int)ctx->GetU32(22) << 16);
				}
				else
				{
					ctx->SetS32(5, 4849664);
					ctx->SetS32(3, 5963776);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
					ctx->SetS32(3, ctx->GetS32(3) + -26048);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(9));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
					ctx->SetS32(2, (int)ctx->GetU32(22) << 16);
				}

				ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072));
				ctx->SetS32(3, 1);
				equal = ctx->GetU64(4) == ctx->GetU64(3);
				ctx->SetS32(11, ctx->GetS32(2) >> 16);
				if (equal)
				{
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465728);
					ctx->SetS32(4, ctx->GetS32(4) + 27080);
					sub_00484B68(ctx, ram);
					ctx->SetS32(4, 5242880);
					ctx->SetU64(31, 0x00465734);
					ctx->SetS32(4, ctx->GetS32(4) + 27104);
					sub_00484B68(ctx, ram);
				}
				else
				{
					ctx->SetS32(5, 4849664);
					ctx->SetS32(3, 5963776);
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
					ctx->SetS32(3, ctx->GetS32(3) + -26048);
					ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
					ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
					ctx->SetS32(4, ctx->GetS32(4) + 1);
					Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(11));
					Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
				}
				ctx->SetU64(31, 0x00465768);
				// Called once the appends are done, whether or not any were skipped.
				sub_004648D8(ctx, ram);
				ctx->SetU64(31, 0x00465770);
				// This matches the sub_0046B248 call on the two error paths, so every return after
				// sub_0046B210 passes through it.
				sub_0046B248(ctx, ram);
				// Adding register 0 to itself yields the success status of 0.
				ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
			}
		}
		// The restore mirrors the save offsets exactly; changing either side alone would corrupt
		// the caller's registers.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
		ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
		ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
		ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
		ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		// Releasing the 144 bytes returns register 29 to the value it had at entry.
		ctx->SetS32(29, ctx->GetS32(29) + 144);
		// Control returns through the dispatcher to the restored return address, with the status
		// left in register 2.
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
}
