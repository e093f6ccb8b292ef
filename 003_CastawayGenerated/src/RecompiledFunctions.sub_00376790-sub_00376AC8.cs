/*
 * Routines that work on an emulated register file (`CpuContext`) and a flat RAM byte array. Each
 * one starts with a dispatcher entry check and returns through the address held in register 31.
 * Four of them read a cursor word at the address in register 5, round it up to a 4-byte boundary,
 * read a 4- or 8-byte argument there and write the advanced cursor back. Register 4 carries the
 * object the argument is applied to. Routines that make calls reserve a frame below register 29,
 * save register 31 and any 128-bit registers they use, and restore them on every exit path.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a cursor block addressed by register 5: the cursor word is at +0, a fallback pointer at
    /// +4 and a preferred pointer at +8. It picks the first of the two pointers whose header word
    /// passes a tag test. If one passes, it passes that target and the next argument slot to
    /// sub_0038C578, then clears bit 25 of a flags word reached through the target's field at +76.
    /// Finally it may call sub_003B35D8 on a global object.
    /// </summary>
    public static unsafe void sub_00376790(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00376790, ctx, ram)) return;

		// 48-byte frame: vector 16 is saved at +32, vector 17 at +16 and the return address at +0.
		ctx->SetS32(29, ctx->GetS32(29) + -48);
		ctx->SetS32(2, -65536);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
		// -65536 sign-extends, so the OR yields the mask ...FFFFFFFC, which clears the low two
		// bits.
		ctx->SetU64(2, ctx->GetU64(2) | 65532);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
		// Register 16 holds the chosen target; zero means none has been found yet.
		ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
		// Rounds the cursor up to a multiple of 4, e.g. 0x1001+3 = 0x1004, masked to 0x1004; the
		// argument is then read from 0x1004 and the cursor becomes 0x1008.
		ctx->SetS32(3, ctx->GetS32(3) + 3);
		ctx->SetU64(8, ctx->GetU64(3) & ctx->GetU64(2));
		ctx->SetS32(4, ctx->GetS32(8) + 4);
		// A zero pointer at +8 skips straight to the pointer at +4.
		bool __v0 = ctx->GetU64(6) == (ulong)ctx->GetU64(0);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(4));
		if (!__v0)
		{
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
			// Tag test: the top seven bits minus 12 must be below 8 unsigned, so only 12..19 pass.
			// For example 0x18000010 >> 25 = 12, giving 0, which passes; a value of 5 gives -7,
			// which is huge unsigned and fails.
			ctx->SetS32(2, (int)((uint)ctx->GetU32(4) >> 25));
			ctx->SetS32(2, ctx->GetS32(2) + -12);
			ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2)) < 8 ? 1 : 0));
			bool __v1 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
			ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
			if (!__v1)
			{
				// Bit 0 after the shift is bit 4 of the header word, so the flag is set only when
				// the tag range matches and bit 4 is set.
				ctx->SetS32(2, (int)((uint)ctx->GetS32(4)) >> 4);
				ctx->SetU64(7, ctx->GetU64(2) & 1);
			}
			// If the preferred pointer fails, the fallback pointer at +4 is loaded and tested the
			// same way at L0.
			if (ctx->GetU64(7) == (ulong)ctx->GetU64(0))
			{
				ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
				goto L0;
			}
			int __branch = 1;
			// The preferred pointer passed, so it becomes the target and the fallback is never
			// examined.
			ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
			if (__branch != 0) goto L1;
		}
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
	L0:
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
		ctx->SetS32(2, (int)((uint)ctx->GetU32(4) >> 25));
		ctx->SetS32(2, ctx->GetS32(2) + -12);
		ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2)) < 8 ? 1 : 0));
		bool __v3 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
		ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
		if (!__v3)
		{
			ctx->SetS32(2, (int)((uint)ctx->GetS32(4)) >> 4);
			ctx->SetU64(6, ctx->GetU64(2) & 1);
		}
		if (ctx->GetU64(6) != 0)
		{
			// The fallback becomes the target only if it passes; otherwise register 16 stays zero.
			ctx->SetU64(16, ctx->GetU64(3));
		}
	L1:
		bool __v5 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
		ctx->SetS32(2, 4849664);
		if (!__v5)
		{
			// Register 8 still holds the rounded slot address, so this is the argument consumed
			// from the cursor.
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
			ctx->SetU64(31, 3631160);
			ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
			sub_0038C578(ctx, ram);
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
			ctx->SetS32(3, -33619968);
			// Mask 0xFDFFFFFF clears only bit 25 of the word at +28.
			ctx->SetU64(3, ctx->GetU64(3) | 65535);
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
			ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
			Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, (uint)ctx->GetU32(2));
			ctx->SetS32(2, 4849664);
		}
		// The 32-bit address addition wraps, so the large constant subtracts 8332 from 4849664.
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
		// sub_003B35D8 runs only when this global's word at +4 is nonzero and the word at the
		// original register-4 object is zero.
		bool __v7 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
		if (!__v7)
		{
			ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
			bool __v8 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
			ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
			if (__v8) goto L2;
			ctx->SetU64(31, 3631224);
			sub_003B35D8(ctx, ram);
			// Vector 16 is reloaded from the frame after the call so the caller gets its saved
			// value back.
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
		}
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
	L2:
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29) + 48);
		RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Consumes an 8-byte slot holding two words. If sub_0036A908 accepts the first word, both
    /// words go to sub_0036A950. Otherwise the first word is copied into a stack buffer, its length
    /// is measured, and the name is handled by a suffix or empty-string branch.
    /// </summary>
    public static unsafe void sub_00376890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00376890, ctx, ram)) return;

		// 1120-byte frame: bytes 0..1023 are a buffer, records sit at 1024, 1040 and 1056, and the
		// saved registers are at 1072 and above.
		ctx->SetS32(29, ctx->GetS32(29) + -1120);
		ctx->SetS32(6, -65536);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1104, ctx->GetVec(16));
		ctx->SetU64(6, ctx->GetU64(6) | 65532);
		Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1088, ctx->GetVec(17));
		ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1072, ctx->GetU64(31));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(3, ctx->GetS32(3) + 3);
		// Same rounding as the other routines, but the cursor advances by 8, e.g. a rounded slot
		// at 0x2000 leaves the cursor at 0x2008.
		ctx->SetU64(17, ctx->GetU64(3) & ctx->GetU64(6));
		ctx->SetS32(2, ctx->GetS32(17) + 8);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(2));
		ctx->SetU64(31, 3631304);
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
		sub_0036A908(ctx, ram);
		bool __v0 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
		// Register 4 is restored to the original object for sub_0036A950 whichever branch is
		// taken.
		ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
		if (!__v0)
		{
			ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
			ctx->SetU64(31, 3631324);
			ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
			sub_0036A950(ctx, ram);
			int __branch = 1;
			ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1104));
			if (__branch != 0) goto L1;
		}
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
		ctx->SetU64(31, 3631344);
		ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
		sub_0047C954(ctx, ram);
		ctx->SetU64(31, 3631352);
		ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
		sub_0047CA6C(ctx, ram);
		// The result of sub_0047CA6C is used as a byte count from the buffer start; the checks
		// below index backwards from it.
		ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
		ctx->SetS32(3, 102);
		ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(29));
		// Adding 4294967295 wraps to -1, so this reads the last counted byte.
		ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967295));
		bool __v5 = ctx->GetU64(4) == (ulong)ctx->GetU64(3);
		ctx->SetS32(2, 70);
		// Each of the last three bytes matches either of two values 32 apart; all three must match
		// before the fourth-from-last is tested.
		if (__v5 || ctx->GetU64(4) == (ulong)ctx->GetU64(2))
		{
			ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(29));
			ctx->SetS32(3, 119);
			ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967294));
			bool __v7 = ctx->GetU64(4) == (ulong)ctx->GetU64(3);
			ctx->SetS32(2, 87);
			if (__v7 || ctx->GetU64(4) == (ulong)ctx->GetU64(2))
			{
				ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(29));
				ctx->SetS32(3, 115);
				ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967293));
				bool __v9 = ctx->GetU64(4) == (ulong)ctx->GetU64(3);
				ctx->SetS32(2, 83);
				if (__v9 || ctx->GetU64(4) == (ulong)ctx->GetU64(2))
				{
					ctx->SetS32(2, ctx->GetS32(5) + -4);
					ctx->SetS32(4, 46);
					ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(2));
					ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
					// The byte four from the end must equal 46.
					bool __v11 = !(ctx->GetU64(3) == (ulong)ctx->GetU64(4));
					ctx->SetS32(4, ctx->GetS32(29) + 1024);
					if (!__v11)
					{
						// Writing zero at that byte cuts the last four bytes off the buffered
						// text.
						Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
						ctx->SetS32(16, 5439488);
						ctx->SetU64(31, 3631480);
						ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
						sub_003B5168(ctx, ram);
						ctx->SetS32(4, ctx->GetS32(29) + 1040);
						ctx->SetU64(31, 3631492);
						ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
						sub_003B5168(ctx, ram);
						// 4294940996 wraps to -26300 from 5439488, giving a fixed global word that
						// is passed as the first argument.
						ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294940996));
						ctx->SetS32(5, ctx->GetS32(29) + 1040);
						ctx->SetU64(31, 3631508);
						ctx->SetS32(6, ctx->GetS32(29) + 1024);
						sub_00399198(ctx, ram);
						ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1040));
						// Decrements the 16-bit count at the start of the record filled at +1040.
						// The call runs only when the count reaches 0; a count of 0 becomes 0xFFFF
						// and is stored without a call.
						ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
						ctx->SetS32(2, ctx->GetS32(2) + -1);
						ctx->SetU64(3, ctx->GetU64(2) & 65535);
						bool __v14 = !(ctx->GetU64(3) == (ulong)ctx->GetU64(0));
						Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
						if (__v14) goto L0;
						ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
						ctx->SetS32(2, 5439488);
						ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
						ctx->SetU64(31, 3631552);
						// The second argument is the 16-bit value at +4 plus 9.
						ctx->SetS32(6, ctx->GetS32(6) + 9);
						sub_003AD7F8(ctx, ram);
						int __branch = 1;
						ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1104));
						if (__branch != 0) goto L1;
					}
				}
			}
		}
		// This is reached when the suffix does not match or the sub_0036A908 test fails. A nonzero
		// length returns with nothing done; only an empty string takes the default path below.
		bool __v0_0 = !(ctx->GetU64(5) == (ulong)ctx->GetU64(0));
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1104));
		if (__v0_0) goto L1;
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
		ctx->SetS32(4, ctx->GetS32(29) + 1024);
		ctx->SetU64(31, 3631584);
		ctx->SetS32(16, 5439488);
		sub_003B5168(ctx, ram);
		ctx->SetS32(5, 5111808);
		ctx->SetS32(4, ctx->GetS32(29) + 1056);
		ctx->SetU64(31, 3631600);
		// The second record is built from the fixed address 5111808-6648 instead of the buffered
		// text.
		ctx->SetS32(5, ctx->GetS32(5) + -6648);
		sub_003B5168(ctx, ram);
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294940996));
		ctx->SetS32(5, ctx->GetS32(29) + 1056);
		ctx->SetU64(31, 3631616);
		ctx->SetS32(6, ctx->GetS32(29) + 1024);
		sub_00399198(ctx, ram);
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1056));
		ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(2, ctx->GetS32(2) + -1);
		ctx->SetU64(3, ctx->GetU64(2) & 65535);
		bool __v21 = !(ctx->GetU64(3) == (ulong)ctx->GetU64(0));
		Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
		if (!__v21)
		{
			ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
			ctx->SetS32(2, 5439488);
			ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
			ctx->SetU64(31, 3631660);
			ctx->SetS32(6, ctx->GetS32(6) + 9);
			sub_003AD7F8(ctx, ram);
		}
	L0:
		ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1104));
	L1:
		ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1088));
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1072));
		ctx->SetS32(29, ctx->GetS32(29) + 1120);
		RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the next 4-byte slot and passes it, together with the last element of a word array
    /// described by the register-4 object (count at +0, base at +8), to sub_003AFFF0.
    /// </summary>
    public static unsafe void sub_00376A40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00376A40, ctx, ram)) return;

		ctx->SetS32(29, ctx->GetS32(29) + -16);
		ctx->SetS32(2, -65536);
		Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
		ctx->SetU64(2, ctx->GetU64(2) | 65532);
		ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(6, ctx->GetS32(6) + 3);
		ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(2));
		ctx->SetS32(3, ctx->GetS32(6) + 4);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(3));
		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
		ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
		// Index arithmetic example: count 3 with base 0x2000 gives 12+0x2000-4 = 0x2008, which is
		// element 2. A count of 0 reads the word just before the base.
		ctx->SetS32(2, (int)((uint)ctx->GetU32(2)) << 2);
		ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
		ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
		ctx->SetU64(31, 3631744);
		ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
		sub_003AFFF0(ctx, ram);
		ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
		ctx->SetS32(29, ctx->GetS32(29) + 16);
		RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// A routine that makes no calls, so it has no frame: it copies the 8 bytes at the next slot
    /// into bytes 52..59 of the register-4 object.
    /// </summary>
    public static unsafe void sub_00376A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00376A90, ctx, ram)) return;

		ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
		ctx->SetS32(3, -65536);
		ctx->SetU64(3, ctx->GetU64(3) | 65532);
		ctx->SetS32(2, ctx->GetS32(2) + 3);
		ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
		// The cursor advances by 8, but the slot is only rounded to a 4-byte boundary.
		ctx->SetS32(6, ctx->GetS32(2) + 8);
		Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(6));
		// The left/right load pair fetches all 8 bytes into register 3 without needing 8-byte
		// alignment.
		Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
		Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
		// The matching store pair writes them to the unaligned range 52..59.
		Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 59);
		Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 52);
		RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// After the entry check it returns straight through register 31 and touches no memory.
    /// </summary>
    public static unsafe void sub_00376AC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00376AC8, ctx, ram)) return;

		RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
