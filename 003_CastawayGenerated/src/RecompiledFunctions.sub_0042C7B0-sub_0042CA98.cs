/*
 * Three routines work on one record whose address arrives in register 4. They read its byte codes
 * at offsets 24 to 27 and its word fields from 0 to 124. sub_0042C7B0 combines its arguments with
 * those byte codes into a 64-bit packed value and stores it at offset 72. sub_0042CA98 may rewrite
 * the four-byte entries behind the pointers at offsets 44 and 40, calls sub_0042C948 on some
 * paths, and ends with an indirect call chosen through the pointer at offset 36. sub_0042C948 gets
 * a value from a callback or a fallback pair of calls, passes it to other routines, then calls
 * sub_00482D10 over a byte range.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
public static unsafe partial class RecompiledFunctions
{
	public static void sub_0042C7B0(CpuContext* ctx, byte* ram)
	{
		// A true result from RuntimeDispatcher.CheckEntry ends the method at once, before the
		// 80-byte frame is opened or any register changes.
		if (RuntimeDispatcher.CheckEntry(0x0042C7B0, ctx, ram)) return;
		// Opens an 80-byte frame with register 29 as the stack pointer. Registers 16 to 19 are
		// saved as 128-bit values at offsets 64, 48, 32 and 16, and return register 31 is saved at
		// offset 0. All of them are restored at the end.
		ctx->SetS32(29, ctx->GetS32(29)+-80);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(17));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(16));
		// Register 17 keeps the record pointer, register 16 the register 7 argument and register
		// 18 the register 6 argument. Adding register 0 acts as a plain copy.
		ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(18));
		ctx->SetU64(16, ctx->GetU64(7)+ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(19));
		ctx->SetU64(18, ctx->GetU64(6)+ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(4, ctx->GetU64(18)+ctx->GetU64(0));
		// Offset 68 is cleared and offset 64 takes the register 5 argument before either
		// sub_004637C0 call.
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+68, (uint)(ctx->GetU64(0)));
		ctx->SetU64(31, 0x0042C7E4);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+64, (uint)(ctx->GetU64(5)));
		// The first call receives the register 6 argument. Its result is kept in register 19 and
		// is later shifted to bit 26 of the packed value.
		sub_004637C0(ctx, ram);
		ctx->SetU64(19, ctx->GetU64(2)+ctx->GetU64(0));
		ctx->SetU64(31, 0x0042C7F0);
		ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
		// The second call receives the register 7 argument. Its result is moved to register 8 and
		// later shifted to bit 30.
		sub_004637C0(ctx, ram);
		ctx->SetU64(8, ctx->GetU64(2)+ctx->GetU64(0));
		// Byte 24 decides how register 6, the code placed at bit 20, is chosen. A byte 24 of 1
		// skips this block and goes to the byte 26 test that follows it.
		ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+24));
		ctx->SetS32(2, 1);
		bool branch = ctx->GetU64(3) == ctx->GetU64(2);
		ctx->SetU64(2, (ctx->GetS64(3) < 2)?1UL:0);
		if (!branch)
		{
			if(ctx->GetU64(2) == ctx->GetU64(0))
			{
				// For byte 24 of 2 or more, only 5 reaches L___421484 and gives code 49. Any other
				// value gives code 0 and jumps to the byte 25 test with byte 25 already loaded.
				ctx->SetS32(2, 5);
			}
			else
			{
				// A byte below 2 that is not 1 can only be 0, because it was read zero-extended,
				// so this path always continues at L___4208a4.
				bool branch_2 = ctx->GetU64(3) == ctx->GetU64(0);
				ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
				if (branch_2)
				{
					goto L___4208a4;
				}
				int branch_3 = 1;
				ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+25));
				if (branch_3 != 0)
				{
					goto L___42091c;
				}
			}
			bool branch_4 = ctx->GetU64(3) == ctx->GetU64(2);
			ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
			if (branch_4)
			{
				goto L___421484;
			}
			int branch_5 = 1;
			ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+25));
			if (branch_5 != 0)
			{
				goto L___42091c;
			}
			L___4208a4:
			ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+26));
			ctx->SetS32(2, 4);
			bool branch_6 = ctx->GetU64(3) == ctx->GetU64(2);
			ctx->SetS32(2, 8);
			if (!branch_6)
			{
				bool branch_7 = ctx->GetU64(3) == ctx->GetU64(2);
				ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
				if (branch_7)
				{
					goto L___420f74;
				}
				int branch_8 = 1;
				ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+25));
				if (branch_8 != 0)
				{
					goto L___42091c;
				}
			}
			// branch_9 is fixed at 1, so this goto always runs. The same holds for every branch_N
			// set to 1 in these methods.
			int branch_9 = 1;
			ctx->SetS32(6, 20);
			if (branch_9 != 0)
			{
				goto L___420918;
			}
			L___420f74:
			int branch_10 = 1;
			ctx->SetS32(6, 19);
			if (branch_10 != 0)
			{
				goto L___420918;
			}
		}
		// Reached when byte 24 is 1. Byte 26 of 24 gives code 1 and 16 gives code 10. Any other
		// value gives code 0, whether it is below 25 or not.
		ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+26));
		ctx->SetS32(2, 24);
		bool branch_11 = ctx->GetU64(3) == ctx->GetU64(2);
		ctx->SetU64(2, (ctx->GetS64(3) < 25)?1UL:0);
		if (!branch_11)
		{
			bool branch_12 = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetS32(2, 16);
			if (!branch_12)
			{
				bool branch_13 = ctx->GetU64(3) == ctx->GetU64(2);
				ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
				if (branch_13)
				{
					goto L___420fa0;
				}
				int branch_14 = 1;
				ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+25));
				if (branch_14 != 0)
				{
					goto L___42091c;
				}
			}
			int branch_15 = 1;
			// Byte 26 values of 25 and up arrive here. Register 2 becomes 32, but the L___42096c
			// path only sets code 0 before loading byte 25.
			ctx->SetS32(2, 32);
			if (branch_15 != 0)
			{
				goto L___42096c;
			}
			L___420fa0:
			int branch_16 = 1;
			ctx->SetS32(6, 10);
			if (branch_16 != 0)
			{
				goto L___420918;
			}
		}
		int branch_17 = 1;
		ctx->SetS32(6, 1);
		if (branch_17 != 0)
		{
			goto L___420918;
		}
		L___421484:
		int branch_18 = 1;
		ctx->SetS32(6, 49);
		if (branch_18 != 0)
		{
			goto L___420918;
		}
		L___42096c:
		ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
		L___420918:
		ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+25));
		L___42091c:
		bool branch_19 = ctx->GetU64(3) == ctx->GetU64(0);
		ctx->SetS32(2, 2);
		if (!branch_19)
		{
			bool branch_20 = ctx->GetU64(3) != ctx->GetU64(2);
			ctx->SetU64(7, ctx->GetU64(0)+ctx->GetU64(0));
			if (branch_20)
			{
				goto L___420ba8;
			}
			ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+27));
			ctx->SetS32(2, 16);
			bool branch_22 = ctx->GetU64(3) != ctx->GetU64(2);
			ctx->SetS32(2, 32);
			if (branch_22)
			{
				goto L___420ba8;
			}
			int branch_23 = 1;
			ctx->SetS32(7, 2);
			if (branch_23 != 0)
			{
				goto L___420ba8;
			}
		}
		ctx->SetU64(7, ctx->GetU64(0)+ctx->GetU64(0));
		L___420ba8:
		ctx->SetS32(4, ctx->GetS32(18)+63);
		ctx->SetS32(3, -1);
		ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(4))?1UL:0);
		ctx->SetS32(2, ctx->GetS32(18)+126);
		if (ctx->GetU64(3) != 0)
		{
			ctx->SetU64(2, ctx->GetU64(4));
		}
		// Packs the quotient from bit 14, the code from bit 20, the first call result from bit 26,
		// the second from bit 30, and constant bit 34 (32768 << 19). Register 7 goes from bit 51,
		// and bits 0 to 13 stay zero. Each field stays separate only while its value fits below
		// the next field's bit.
		ctx->SetU64(6, ctx->GetU64(6)<<20);
		ctx->SetS32(2, ctx->GetS32(2)>>6);
		ctx->SetU64(5, ctx->GetU64(19)+ctx->GetU64(0));
		ctx->SetU64(5, ctx->GetU64(5)<<26);
		ctx->SetU64(2, ctx->GetU64(2)<<14);
		ctx->SetU64(4, ctx->GetU64(8)+ctx->GetU64(0));
		ctx->SetU64(2, ctx->GetU64(2)|ctx->GetU64(6));
		ctx->SetU64(4, ctx->GetU64(4)<<30);
		ctx->SetU64(2, ctx->GetU64(2)|ctx->GetU64(5));
		ctx->SetU64(3, ctx->GetU64(7)<<51);
		ctx->SetU64(5, ctx->GetU64(0)|32768);
		ctx->SetU64(5, ctx->GetU64(5)<<19);
		ctx->SetU64(2, ctx->GetU64(2)|ctx->GetU64(4));
		ctx->SetU64(3, ctx->GetU64(3)|ctx->GetU64(5));
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
		ctx->SetU64(2, ctx->GetU64(2)|ctx->GetU64(3));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
		// The packed value is written to offset 72, interleaved with the restores of the saved
		// registers.
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(17)+72, ctx->GetU64(2));
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
		ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29)+80);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	
	public static void sub_0042C948(CpuContext* ctx, byte* ram)
	{
		// Same early exit as above. The frame here is 64 bytes and holds registers 16 to 18 plus
		// the return address.
		if (RuntimeDispatcher.CheckEntry(0x0042C948, ctx, ram)) return;
		ctx->SetS32(29, ctx->GetS32(29)+-64);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(16));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(17));
		// Register 16 holds the record pointer throughout. Register 18 will receive the value
		// obtained below, and register 17 the pointer from offset 40.
		ctx->SetU64(16, ctx->GetU64(4)+ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(18));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		// A zero word at offset 124 skips all of the work below and goes straight to the range
		// call, with the offset 40 pointer in register 5.
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+124));
		bool branch = ctx->GetU64(2) == ctx->GetU64(0);
		if (branch)
		{
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+40));
		}
		else
		{
			// When word 0 is set, it is called with the offset 48 word in register 4 and 16 in
			// register 5. When it is zero, sub_003BD250 runs, then sub_003BFB58 with that result,
			// the offset 48 word and 0. Either way, register 18 receives register 2.
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+0));
			bool branch_2 = ctx->GetU64(2) == ctx->GetU64(0);
			if (!branch_2)
			{
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+48));
				uint branch_3 = ctx->GetU32(2);
				ctx->SetU64(31, 0x0042C984);
				ctx->SetS32(5, 16);
				RuntimeDispatcher.CallIndirect(branch_3, ctx, ram);
				int branch_4 = 1;
				ctx->SetU64(18, ctx->GetU64(2)+ctx->GetU64(0));
				if (branch_4 != 0)
				{
					goto L___42c9a4;
				}
			}
			ctx->SetU64(31, 0x0042c994);
			sub_003BD250(ctx, ram);
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+48));
			ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
			ctx->SetU64(31, 0x0042c9a4);
			ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
			sub_003BFB58(ctx, ram);
			ctx->SetU64(18, ctx->GetU64(2)+ctx->GetU64(0));
			L___42c9a4:
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+124));
			bool branch_5 = ctx->GetU64(2) == ctx->GetU64(0);
			ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+40));
			if (!branch_5)
			{
				// sub_00463750 gets register 18, the offset 40 pointer and the halfword at 108
				// times 16; for example 32 gives 512.
				ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)+108));
				ctx->SetU64(4, ctx->GetU64(18)+ctx->GetU64(0));
				ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
				ctx->SetU64(31, 0x0042C9C8);
				ctx->SetS32(6, (int)(ctx->GetU32(6))<<4);
				sub_00463750(ctx, ram);
				// Byte 26 of 8 selects sub_00414DD0 with the halfword at 110 doubled and the one
				// at 112 unchanged. Other values use sub_00414AB8 with both doubled. Both calls
				// get register 18 in register 6 and the offset 40 pointer in register 7.
				ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)+26));
				ctx->SetS32(2, 8);
				bool branch_6 = ctx->GetU64(3) != ctx->GetU64(2);
				ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)+110));
				if (!branch_6)
				{
					ctx->SetU64(7, ctx->GetU64(17)+ctx->GetU64(0));
					ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)+112));
					ctx->SetU64(6, ctx->GetU64(18)+ctx->GetU64(0));
					ctx->SetU64(31, 0x0042C9EC);
					ctx->SetS32(4, (int)(ctx->GetU32(4))<<1);
					sub_00414DD0(ctx, ram);
					int branch_7 = 1;
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4));
					if (branch_7 != 0)
					{
						goto L___42ca40;
					}
				}
				ctx->SetU64(7, ctx->GetU64(17)+ctx->GetU64(0));
				ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)+112));
				ctx->SetU64(6, ctx->GetU64(18)+ctx->GetU64(0));
				ctx->SetS32(4, (int)(ctx->GetU32(4))<<1);
				ctx->SetU64(31, 0x0042CA0C);
				ctx->SetS32(5, (int)(ctx->GetU32(5))<<1);
				sub_00414AB8(ctx, ram);
			}
			// Word 4 works like word 0. If set, it is called with register 18 in register 4.
			// Otherwise sub_003BD250 runs, then sub_003BFF60 with register 18 as the second
			// argument.
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4));
			L___42ca40:
			if (!(ctx->GetU64(2) == ctx->GetU64(0)))
			{
				uint branch_8 = ctx->GetU32(2);
				ctx->SetU64(31, 0x0042CA20);
				ctx->SetU64(4, ctx->GetU64(18)+ctx->GetU64(0));
				RuntimeDispatcher.CallIndirect(branch_8, ctx, ram);
				int branch_9 = 1;
				ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+40));
				if (branch_9 != 0)
				{
					goto L___42ca6c;
				}
			}
			ctx->SetU64(31, 0x0042CA30);
			sub_003BD250(ctx, ram);
			ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
			ctx->SetU64(31, 0x0042CA3C);
			ctx->SetU64(5, ctx->GetU64(18)+ctx->GetU64(0));
			sub_003BFF60(ctx, ram);
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+40));
		}
		L___42ca6c:
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+48));
		ctx->SetU64(4, ctx->GetU64(5)+ctx->GetU64(0));
		ctx->SetS32(5, ctx->GetS32(5)+ctx->GetS32(2));
		ctx->SetU64(31, 0x0042CA54);
		ctx->SetS32(5, ctx->GetS32(5)+-1);
		sub_00482D10(ctx, ram);
		// The doubleword at 24 is masked with 0xFFFF00FF, which clears bits 8 to 15 and the upper
		// 32 bits. Only an exact match with 537395200 calls sub_00438240 with the word at offset
		// 44.
		ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16)+24));
		ctx->SetU64(3, ctx->GetU64(0)|65535);
		ctx->SetU64(3, ctx->GetU64(3)<<16);
		ctx->SetU64(3, ctx->GetU64(3)|255);
		ctx->SetS32(4, 537395200);
		ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(3));
		bool branch_10 = ctx->GetU64(2) == ctx->GetU64(4);
		if (!branch_10)
		{
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
		}
		else
		{
			ctx->SetU64(31, 0x0042CA7C);
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+44));
			sub_00438240(ctx, ram);
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
		}
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
		ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29)+64);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	
	public static void sub_0042CA98(CpuContext* ctx, byte* ram)
	{
		if (RuntimeDispatcher.CheckEntry(0x0042CA98, ctx, ram)) return;
		// Opens a 32-byte frame saving register 16 and the return address. Register 16 keeps the
		// record pointer.
		ctx->SetS32(29, ctx->GetS32(29)+-32);
		ctx->SetS32(6, 8);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(16));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(16, ctx->GetU64(4)+ctx->GetU64(0));
		// Only byte 26 values 8 and 4 enter the entry rewrites, and only when the doubleword at
		// 24, masked with 0xFF0000FF, equals 536870912. All other cases carry the word at offset
		// 60 to the later test against 1.
		ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)+26));
		bool branch = ctx->GetU64(5) == ctx->GetU64(6);
		ctx->SetS32(2, 4);
		bool branch_2 = ctx->GetU64(5) == ctx->GetU64(2);
		if (!branch && !branch_2)
		{
			ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+60));
		}
		else
		{
			ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16)+24));
			ctx->SetU64(3, ctx->GetU64(0)|65280);
			ctx->SetU64(3, ctx->GetU64(3)<<16);
			ctx->SetU64(3, ctx->GetU64(3)|255);
			ctx->SetS32(4, 536870912);
			ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(3));
			bool branch_3 = ctx->GetU64(2) == ctx->GetU64(4);
			if (!branch_3)
			{
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+60));
			}
			else
			{
				bool branch_4 = ctx->GetU64(5) != ctx->GetU64(6);
				ctx->SetS32(2, 4);
				if (!branch_4)
				{
					// For byte 26 of 8, each of 256 four-byte entries at the offset 44 pointer has
					// its fourth byte lowered to 128 when it is 129 or more. The loop steps 4
					// bytes at a time and stops when the count reaches 0.
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+44));
					ctx->SetS32(4, 256);
					ctx->SetS32(5, 128);
					bool branch_5;
					do {
						ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)+3));
						ctx->SetU64(2, (ctx->GetU64(2) < 129)?1UL:0);
						if(ctx->GetU64(2) == ctx->GetU64(0))
						{
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(3)+3, (byte)ctx->GetU32(5));
						}
						ctx->SetS32(4, ctx->GetS32(4)+-1);
						branch_5 = ctx->GetS64(4) > 0;
						ctx->SetS32(3, ctx->GetS32(3)+4);
					} while(branch_5);
					int branch_6 = 1;
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+60));
					if (branch_6 != 0)
					{
						goto L___42cb34;
					}
				}
				bool branch_7 = ctx->GetU64(5) == ctx->GetU64(2);
				if (!branch_7)
				{
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+60));
				}
				else
				{
					// Byte 26 of 4 runs the same clamp over 16 entries.
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+44));
					ctx->SetS32(4, 16);
					ctx->SetS32(5, 128);
					bool branch_8;
					do {
						ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)+3));
						ctx->SetU64(2, (ctx->GetU64(2) < 129)?1UL:0);
						if(ctx->GetU64(2) == ctx->GetU64(0))
						{
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(3)+3, (byte)ctx->GetU32(5));
						}
						ctx->SetS32(4, ctx->GetS32(4)+-1);
						branch_8 = ctx->GetS64(4) > 0;
						ctx->SetS32(3, ctx->GetS32(3)+4);
					} while(branch_8);
					ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+60));
				}
				L___42cb34:
				ctx->SetS32(2, 3);
				bool branch_9 = ctx->GetU64(3) == ctx->GetU64(2);
				ctx->SetS32(2, 1);
				if (branch_9 || ctx->GetU64(3) == ctx->GetU64(2))
				{
					// A byte 26 other than 8 goes straight to the final dispatch without
					// reordering entries.
					ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)+26));
					ctx->SetS32(2, 8);
					if (!(ctx->GetU64(3) == ctx->GetU64(2)))
					{
						ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+36));
						goto L___42cae4;
					}
					// Reorders the 256 entries at the offset 44 pointer: in each group of 32,
					// entries 8 to 15 trade places with entries 16 to 23. The outer loop runs 8
					// times as register 3 takes 0, 32 and so on up to 224. Register 6 starts at
					// the base plus 4 times register 3.
					ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+44));
					ctx->SetU64(3, ctx->GetU64(0)+ctx->GetU64(0));
					ctx->SetS32(5, ctx->GetS32(4)+1023);
					ctx->SetS32(2, (int)(ctx->GetU32(3))<<2);
					bool branch_10;
					do {
						ctx->SetS32(8, ctx->GetS32(3)+32);
						ctx->SetS32(6, ctx->GetS32(2)+ctx->GetS32(4));
						ctx->SetS32(7, 7);
						bool branch_11;
						do {
							ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+32));
							ctx->SetS32(7, ctx->GetS32(7)+-1);
							ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+64));
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+64, (uint)(ctx->GetU64(3)));
							Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+32, (uint)(ctx->GetU64(2)));
							branch_11 = ctx->GetS64(7) >= 0;
							ctx->SetS32(6, ctx->GetS32(6)+4);
						} while(branch_11);
						ctx->SetU64(3, ctx->GetU64(8)+ctx->GetU64(0));
						ctx->SetU64(2, (ctx->GetS64(3) < 256)?1UL:0);
						branch_10 = !(ctx->GetU64(2) == ctx->GetU64(0));
						ctx->SetS32(2, (int)(ctx->GetU32(3))<<2);
					} while(branch_10);
					// sub_00482D10 then receives the 1024-byte range from the base to base plus
					// 1023, with register 4 still holding the base.
					ctx->SetU64(31, 0x0042CBCC);
					sub_00482D10(ctx, ram);
					int branch_12 = 1;
					ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+36));
					if (branch_12 != 0)
					{
						goto L___42cae4;
					}
				}
				ctx->SetU64(31, 0x0042CBDC);
				ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
				sub_0042C948(ctx, ram);
				int branch_13 = 1;
				ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+36));
				if (branch_13 != 0)
				{
					goto L___42cae4;
				}
			}
		}
		// Reached with the word at offset 60 in register 3. A value of 1 skips to loading offset
		// 36.
		ctx->SetS32(2, 1);
		bool branch_14 = ctx->GetU64(3) == ctx->GetU64(2);
		ctx->SetS32(2, 32);
		if (!branch_14)
		{
			// For byte 26 of 32, the fourth byte of each entry at the offset 40 pointer is clamped
			// to 128. The entry count is the halfword at 110 times the one at 112, taken from the
			// low 32 bits in LO; for example 16 by 16 gives 256. A product of 0 or less skips the
			// loop, and sub_0042C948 runs afterwards for any byte 26.
			ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)+26));
			if(ctx->GetU64(3) == ctx->GetU64(2))
			{
				ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)+110));
				ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)+112));
				ctx->LO = unchecked((ulong)(int)((long)ctx->GetS32(3) * ctx->GetS32(2)));
				ctx->HI = unchecked((ulong)(unchecked((int)(((long)ctx->GetS32(3) * ctx->GetS32(2)) >> 32))));
				ctx->SetU64(3, ctx->LO);
				bool branch_15 = ctx->GetS64(3) <= 0;
				ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+40));
				if (!branch_15)
				{
					ctx->SetS32(5, 128);
					bool branch_16;
					do {
						ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)+3));
						ctx->SetU64(2, (ctx->GetU64(2) < 129)?1UL:0);
						if(ctx->GetU64(2) == ctx->GetU64(0))
						{
							Ps2Memory.Write8(ctx, ram, ctx->GetU32(4)+3, (byte)ctx->GetU32(5));
						}
						ctx->SetS32(3, ctx->GetS32(3)+-1);
						branch_16 = ctx->GetS64(3) > 0;
						ctx->SetS32(4, ctx->GetS32(4)+4);
					} while(branch_16);
				}
			}
			ctx->SetU64(31, 0x0042CC3C);
			ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
			sub_0042C948(ctx, ram);
		}
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+36));
		L___42cae4:
		ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)+40));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+44));
		uint branch_17 = ctx->GetU32(3);
		ctx->SetU64(31, 0x0042CC50);
		ctx->SetS32(4, ctx->GetS32(16)+ctx->GetS32(4));
		RuntimeDispatcher.CallIndirect(branch_17, ctx, ram);
		// Register 16 and the return address are restored only after the indirect call returns, so
		// that call runs inside this method's frame.
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29)+32);
		RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
	}
	
}
