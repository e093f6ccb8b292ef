/*
 * Runs a multi-stage check on the object whose address arrives in register 4, using a 400-byte
 * frame on the emulated stack. It first calls a function reached through a table that the object's
 * first word points to. A zero result there, or a zero word at object+4, ends with result 0.
 * Otherwise it calls sub_00425090, retrying once on -6, and for a positive result works two stack
 * buffers through sub_0047C954 and sub_0047C538 between five table calls at entry +200/+204, each
 * of which may be followed by a +88/+92 call. It then chains sub_00424500, up to three
 * sub_00424CB8 calls and sub_004248F8 while each reports 1, and returns the first other value in
 * register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	/// <summary>
	/// Arguments arrive in registers 4 to 7 and the result leaves in register 2. Registers 16 to 22
	/// and 31 are kept for the caller by the save area on the stack, and register 29 is the stack
	/// pointer throughout.
	/// </summary>
	public unsafe static void sub_004252D0(CpuContext* ctx, byte* ram)
	{
		// When the dispatcher reports true for this entry address, the body is skipped before the
		// stack pointer moves, so that path needs no restore.
		if (RuntimeDispatcher.CheckEntry(4346576u, ctx, ram)) 
		{
			return;
		}
		(*ctx).SetS32(29, (*ctx).GetS32(29) + -400);
		// The save slots cover sp+272 to sp+399: seven 128-bit registers at 288 to 384 and the
		// 64-bit return address at 272. They lie above the work areas at sp, sp+128 and sp+256
		// that the body uses.
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 352, (*ctx).GetVec(18));
		// The four arguments are moved into registers 18, 19, 21 and 22 between these stores. Each
		// target is saved before it is overwritten, so this store-then-copy order must be kept.
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336, (*ctx).GetVec(19));
		(*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 304, (*ctx).GetVec(21));
		(*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 288, (*ctx).GetVec(22));
		(*ctx).SetU64(21, (*ctx).GetU64(6) + (*ctx).GetU64(0));
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 384, (*ctx).GetVec(16));
		(*ctx).SetU64(22, (*ctx).GetU64(7) + (*ctx).GetU64(0));
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 368, (*ctx).GetVec(17));
		Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320, (*ctx).GetVec(20));
		// Register 31 has to be saved because every call below overwrites it with its own return
		// address.
		Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 272, (*ctx).GetU64(31));
		(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
		(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 208));
		(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 212));
		// Each table entry pair used here holds a signed 16-bit adjustment at the lower offset and
		// a function address four bytes above it. The adjustment is added to the object address to
		// form the callee's first argument: for example, adjustment 8 with the object at 4096
		// passes 4104.
		uint ra = (*ctx).GetU32(2);
		(*ctx).SetU64(31, 4346648uL);
		(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
		// Register 31 is loaded with the continuation address before the indirect jump, so the
		// callee comes back to the next step here.
		RuntimeDispatcher.CallIndirect(ra, ctx, ram);
		// The zero test is taken before register 2 is cleared, and that cleared 0 is what gets
		// returned when the call reported zero.
		bool returnedZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
		(*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
		if (!returnedZero)
		{
			(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
			// A zero word at object+4 likewise ends the function with result 0 through the else
			// branch.
			if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
			{
				(*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
				(*ctx).SetU64(31, 4346684uL);
				(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
				// Called with the object and the word loaded from the address held in the second
				// argument.
				sub_00425090(ctx, ram);
				(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
				(*ctx).SetS32(2, -6);
				// A result of exactly -6 triggers one retry with the same inputs. A second -6 is
				// not retried and takes the non-positive path. Register 3 holds whichever result
				// is current.
				if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
				{
					(*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
					(*ctx).SetU64(31, 4346712uL);
					(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
					sub_00425090(ctx, ram);
					(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
				}
				// The test is a signed 64-bit comparison, so zero and every negative result,
				// including a repeated -6, skip the block below and are returned unchanged.
				bool isPositive = (*ctx).GetS64(3) > 0;
				(*ctx).SetS32(17, (*ctx).GetS32(18) + 8);
				// Register 17 holds object+8 for the buffer setup below, and is later reused for
				// the address sp+256.
				if (isPositive)
				{
					(*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					(*ctx).SetU64(31, 4346744uL);
					(*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					// The buffer at sp is passed with object+8 to sub_0047C954 and then with a
					// fixed address to sub_0047C538. The buffer at sp+128, kept in registers 16
					// and 20, is passed with object+8 to both calls.
					sub_0047C954(ctx, ram);
					(*ctx).SetS32(5, 5242880);
					(*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					(*ctx).SetU64(31, 4346760uL);
					(*ctx).SetS32(5, (*ctx).GetS32(5) + 11088);
					sub_0047C538(ctx, ram);
					(*ctx).SetS32(16, (*ctx).GetS32(29) + 128);
					(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
					(*ctx).SetU64(31, 4346780uL);
					(*ctx).SetU64(20, (*ctx).GetU64(16) + (*ctx).GetU64(0));
					sub_0047C954(ctx, ram);
					(*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					(*ctx).SetU64(31, 4346792uL);
					(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
					sub_0047C538(ctx, ram);
					(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
					(*ctx).SetS32(7, (*ctx).GetS32(29) + 256);
					(*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
					(*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
					(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 200));
					(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 204));
					// The +200/+204 entry is called with the sp+128 buffer, the second argument
					// and sp+256 as an out slot. From here on, register 17 keeps that slot address
					// for the later rounds.
					uint ra2 = (*ctx).GetU32(2);
					(*ctx).SetU64(31, 4346828uL);
					(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
					RuntimeDispatcher.CallIndirect(ra2, ctx, ram);
					(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, 1);
					// Only a result of 1 leads to reading the out slot. Register 3 still holds 1
					// at that point, so the next comparison checks that the slot also contains 1.
					bool resultNotOne = (*ctx).GetU64(3) != (*ctx).GetU64(2);
					(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					if (!resultNotOne)
					{
						(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256));
						bool flagNotOne = (*ctx).GetU64(2) != (*ctx).GetU64(3);
						(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
						// When both are 1, the +88/+92 entry is called with the sp+128 buffer and
						// the second argument. Register 5 is reset to sp on every path, so the
						// following sub_0047C954 call gets the same second argument.
						if (!flagNotOne)
						{
							(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
							(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
							(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 88));
							(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 92));
							uint ra3 = (*ctx).GetU32(2);
							(*ctx).SetU64(31, 4346880uL);
							(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
							RuntimeDispatcher.CallIndirect(ra3, ctx, ram);
							(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
						}
					}
					(*ctx).SetU64(31, 4346892uL);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					// The sp+128 buffer is passed with sp to sub_0047C954 and then with a second
					// fixed address to sub_0047C538. The table query and slot check are then
					// repeated exactly as in the first round.
					sub_0047C954(ctx, ram);
					(*ctx).SetS32(5, 5242880);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					(*ctx).SetU64(31, 4346908uL);
					(*ctx).SetS32(5, (*ctx).GetS32(5) + 11216);
					sub_0047C538(ctx, ram);
					(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
					(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
					(*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 200));
					(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 204));
					uint ra4 = (*ctx).GetU32(2);
					(*ctx).SetU64(31, 4346940uL);
					(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
					RuntimeDispatcher.CallIndirect(ra4, ctx, ram);
					(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, 1);
					bool resultNotOne2 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
					(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					if (!resultNotOne2)
					{
						(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256));
						bool flagNotOne2 = (*ctx).GetU64(2) != (*ctx).GetU64(3);
						(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
						if (!flagNotOne2)
						{
							(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
							(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
							(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 88));
							(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 92));
							uint ra5 = (*ctx).GetU32(2);
							(*ctx).SetU64(31, 4346992uL);
							(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
							RuntimeDispatcher.CallIndirect(ra5, ctx, ram);
							(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
						}
					}
					(*ctx).SetU64(31, 4347004uL);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					// In the next three rounds, the second argument of sub_0047C538 is computed as
					// third argument × 1000 + object + an offset of 320, 384 or 448.
					sub_0047C954(ctx, ram);
					(*ctx).SetS32(5, 1000);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					// With a third argument of 2 and the object at 4096, this round gives 2000 +
					// 4096 + 320 = 6416.
					long product = (long)(*ctx).GetS32(21) * (long)(*ctx).GetS32(5);
					// The 64-bit product is split into LO and HI, but only its low 32 bits feed
					// the address.
					ctx->LO = (ulong)(int)product;
					ctx->HI = (ulong)(int)(product >> 32);
					(*ctx).SetS32(2, (int)product);
					(*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(18));
					(*ctx).SetU64(31, 4347028uL);
					(*ctx).SetS32(5, (*ctx).GetS32(5) + 320);
					sub_0047C538(ctx, ram);
					(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
					(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
					(*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 200));
					(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 204));
					uint ra6 = (*ctx).GetU32(2);
					(*ctx).SetU64(31, 4347060uL);
					(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
					RuntimeDispatcher.CallIndirect(ra6, ctx, ram);
					(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, 1);
					bool resultNotOne3 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
					(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					if (!resultNotOne3)
					{
						(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256));
						bool flagNotOne3 = (*ctx).GetU64(2) != (*ctx).GetU64(3);
						(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
						if (!flagNotOne3)
						{
							(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
							(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
							(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 88));
							(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 92));
							uint ra7 = (*ctx).GetU32(2);
							(*ctx).SetU64(31, 4347112uL);
							(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
							RuntimeDispatcher.CallIndirect(ra7, ctx, ram);
							(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
						}
					}
					(*ctx).SetU64(31, 4347124uL);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					sub_0047C954(ctx, ram);
					(*ctx).SetS32(5, 1000);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					// Same formula with offset 384, so the example above gives 6480.
					long product2 = (long)(*ctx).GetS32(21) * (long)(*ctx).GetS32(5);
					ctx->LO = (ulong)(int)product2;
					ctx->HI = (ulong)(int)(product2 >> 32);
					(*ctx).SetS32(2, (int)product2);
					(*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(18));
					(*ctx).SetU64(31, 4347148uL);
					(*ctx).SetS32(5, (*ctx).GetS32(5) + 384);
					sub_0047C538(ctx, ram);
					(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
					(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
					(*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 200));
					(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 204));
					uint ra8 = (*ctx).GetU32(2);
					(*ctx).SetU64(31, 4347180uL);
					(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
					RuntimeDispatcher.CallIndirect(ra8, ctx, ram);
					(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, 1);
					bool resultNotOne4 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
					(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
					if (!resultNotOne4)
					{
						(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256));
						bool flagNotOne4 = (*ctx).GetU64(2) != (*ctx).GetU64(3);
						(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
						if (!flagNotOne4)
						{
							(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
							(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
							(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 88));
							(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 92));
							uint ra9 = (*ctx).GetU32(2);
							(*ctx).SetU64(31, 4347232uL);
							(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
							RuntimeDispatcher.CallIndirect(ra9, ctx, ram);
							(*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
						}
					}
					(*ctx).SetU64(31, 4347244uL);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					sub_0047C954(ctx, ram);
					(*ctx).SetS32(5, 1000);
					(*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					// Last round uses offset 448, giving 6544 in the same example.
					long product3 = (long)(*ctx).GetS32(21) * (long)(*ctx).GetS32(5);
					ctx->LO = (ulong)(int)product3;
					ctx->HI = (ulong)(int)(product3 >> 32);
					(*ctx).SetS32(2, (int)product3);
					(*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(18));
					(*ctx).SetU64(31, 4347268uL);
					(*ctx).SetS32(5, (*ctx).GetS32(5) + 448);
					sub_0047C538(ctx, ram);
					(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
					(*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
					(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
					(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 200));
					(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 204));
					uint ra10 = (*ctx).GetU32(2);
					(*ctx).SetU64(31, 4347300uL);
					(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
					RuntimeDispatcher.CallIndirect(ra10, ctx, ram);
					(*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, 1);
					// Here register 7 is set to the fourth argument instead of register 5 being
					// reset to sp, because sub_00424500 below needs that value in register 7.
					bool resultNotOne5 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
					(*ctx).SetU64(7, (*ctx).GetU64(22) + (*ctx).GetU64(0));
					// Register 4 is set to the object on each of the three exits, so sub_00424500
					// always gets it as its first argument whichever branch ran.
					if (!resultNotOne5)
					{
						(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 256));
						if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
						{
							(*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
							(*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
							(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
							(*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 88));
							(*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 92));
							uint ra11 = (*ctx).GetU32(2);
							(*ctx).SetU64(31, 4347356uL);
							(*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
							RuntimeDispatcher.CallIndirect(ra11, ctx, ram);
							(*ctx).SetU64(7, (*ctx).GetU64(22) + (*ctx).GetU64(0));
							(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
						}
						else
						{
							(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
						}
					}
					else
					{
						(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
					}
					(*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
					(*ctx).SetU64(31, 4347376uL);
					(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
					// sub_00424500 gets the object and the third, second and fourth arguments. Any
					// result other than 1 is copied to register 2 and returned as it is.
					sub_00424500(ctx, ram);
					(*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
					(*ctx).SetS32(2, 1);
					bool checkNotOne = (*ctx).GetU64(17) != (*ctx).GetU64(2);
					(*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
					if (!checkNotOne)
					{
						(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
						(*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
						(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
						(*ctx).SetU64(31, 4347412uL);
						(*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
						// sub_00424CB8 is tried with a fourth argument of 0, then 1, then 2,
						// moving on only while the previous call returned 1. Register 16 ends up
						// holding the last result.
						sub_00424CB8(ctx, ram);
						(*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
						// Register 20 is reused as the constant 1 for the comparison after the
						// second try.
						bool firstNotOne = (*ctx).GetU64(16) != (*ctx).GetU64(17);
						(*ctx).SetS32(20, 1);
						if (!firstNotOne)
						{
							(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
							(*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
							(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
							(*ctx).SetU64(31, 4347444uL);
							(*ctx).SetS32(7, 1);
							sub_00424CB8(ctx, ram);
							(*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
							bool secondNotOne = (*ctx).GetU64(16) != (*ctx).GetU64(20);
							(*ctx).SetS32(2, 1);
							if (!secondNotOne)
							{
								(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
								(*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
								(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
								(*ctx).SetU64(31, 4347476uL);
								(*ctx).SetS32(7, 2);
								sub_00424CB8(ctx, ram);
								(*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
							}
						}
						(*ctx).SetS32(2, 1);
						// sub_004248F8 is called only when the last sub_00424CB8 result is 1.
						// Otherwise that result becomes the return value.
						if (!((*ctx).GetU64(16) != (*ctx).GetU64(2)))
						{
							(*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
							(*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
							(*ctx).SetU64(31, 4347508uL);
							(*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
							sub_004248F8(ctx, ram);
							(*ctx).SetU64(3, (*ctx).GetU64(2) ^ 1);
							// The XOR is zero exactly when sub_004248F8 returned 1, and register
							// 16 then also holds 1. So in every case the value returned equals
							// what sub_004248F8 gave.
							if ((*ctx).GetU64(3) == 0)
							{
								(*ctx).SetU64(2, (*ctx).GetU64(16));
							}
						}
						else
						{
							(*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
						}
					}
				}
				else
				{
					(*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
				}
			}
			else
			{
				(*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
			}
		}
		(*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 384));
		(*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 368));
		(*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352));
		(*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336));
		(*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320));
		(*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304));
		(*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288));
		(*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 272));
		(*ctx).SetS32(29, (*ctx).GetS32(29) + 400);
		// Register 31 has been restored from its slot and the frame popped by 400, so control
		// returns to the return address this function received on entry.
		RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
	}
}
