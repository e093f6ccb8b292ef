/*
 * Two routines act on one object whose address arrives in register 4. Register 29 is the stack
 * pointer, register 31 the return address, and register 2 carries each callee's result back.
 * sub_0010C0B8 takes the word at offset 384, may call sub_0010B348 and raise a counter at 372, and
 * clears bit 0x100 of the flag word at 1708. It then passes the range held at 392/396 to
 * sub_00463750 and moves the end of that range back. sub_0010C1D8 tests bits of the flag words at
 * 1708 and 1712 and calls helpers on the object at 144 and on the sub-object at (word at 148) plus
 * 924, clearing each bit it handles.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and a second argument in register 5; a nonzero
    /// register 5 also zeroes the words at 372 and 380.
    /// </summary>
    public static unsafe void sub_0010C0B8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this routine's own address (1097912 is 0x0010C0B8); when it returns
        // true the whole body is skipped, so no frame is built and nothing is saved.
        if (RuntimeDispatcher.CheckEntry(1097912, ctx, ram))
            return;

        // Prolog
        ctx->SetS32(29, (int)((uint)((uint)((int)ctx->GetU32(29) + -80))));
        // The 80-byte frame holds registers 16, 19, 18 and 17 as 128-bit values at offsets 64, 16,
        // 32 and 48, and the return address at 0; the restores at the end read the same offsets,
        // so both must change together.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(29) + 64))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(29) + 16))), ctx->GetVec(19));
        // Register 0 reads as zero, so this add is a copy; register 16 keeps the object pointer
        // because register 4 is reused for call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(29) + 32))), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 0)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(29) + 48))), ctx->GetVec(17));
        // When the word at offset 384 is zero, the lookup and counter update are skipped and
        // control goes straight to the test of the second argument.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 384))));
        bool __bool11 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(__bool11))
        {
        // Register 4 gets the fixed address 0x00585560, built from an upper half plus an offset,
        // and register 5 gets the first word of the record at offset 384.
        ctx->SetS32(4, (int)(((int)((uint)((0x00580000))))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 0))));
        ctx->SetS32(4, (int)(((int)((uint)((int)ctx->GetU32(4) + 21856))))); // 0x00585560
        ctx->SetU64(31, (ulong)(uint)((0x0010C0F4))); // return address: 0x0010c0f4
        // Register 18 starts at zero, so a zero result from sub_0040D9C0 leaves it at zero instead
        // of reading offset 20 of address zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0040D9C0(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 20))));
        }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(16) + 372)))));
        // Signed test: with 5 in register 18 and 3 at offset 372 the result is 0, so sub_0010B348
        // runs and 6 is stored at 372; a later pass with the same value then skips the call
        // because 5 < 6.
        ctx->SetU64(2, (ulong)(uint)((ctx->GetS64(18) < ctx->GetS64(6) ? 1 : 0)));
        bool __bool21 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!(__bool21))
        {
        // Bit 8 (0x100) of the flag word is shifted down and masked to 0 or 1 for register 8, so
        // sub_0010B348 sees that bit before it is cleared below; register 7 is -1, register 9
        // zero, and register 6 still holds the counter.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 1708))));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, -1);
        ctx->SetS32(8, (int)(((int)ctx->GetU32(8) >> 8)));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(uint)((0x0010C128))); // return address: 0x0010c128
        ctx->SetU64(8, ctx->GetU64(8) & 1); // 0x00000001
        sub_0010B348(ctx, ram);
        ctx->SetS32(2, (int)(((int)ctx->GetU32(18) + 1)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 372)), ctx->GetU32(2));
        }
        }
        // Register 19 holds the second argument; the flag word at 1708 is loaded into register 2
        // on both paths.
        if (ctx->GetU64(19) == ctx->GetU64(0))
        {
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 1708))));
        }
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 372)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 380)), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 1708))));
        }
        // 0xFFFF0000 is sign-extended to 64 bits, then ORed with 0xFEFF, which gives all ones
        // except bit 8; ANDing this with the flag word clears only 0x100, so 0x501 becomes 0x401.
        ctx->SetS32(3, unchecked((int)((uint)((0xFFFF0000)))));
        ctx->SetU64(3, ctx->GetU64(3) | 65279); // 0x0000feff
        // Offset 384 is zeroed on every path that reaches here, so the next call finds it zero
        // unless a new value is stored.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 384)), ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // Register 17 points at offset 392, and register 16 takes the word at 396 as it is before
        // sub_00463750 runs; registers 4, 5 and 6 become that start word, that end word and zero.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 392))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 1708)), ctx->GetU32(2));
        ctx->SetS32(17, (int)(((int)((uint)((int)ctx->GetU32(16) + 392)))));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 4))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C174))); // return address: 0x0010c174
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // After the call, the word at 396 is read again and compared unsigned with the value
        // returned in register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 4))));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(uint)((ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 4))));
        }
        }
        else
        {
        ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + 4)));
        while (true)
        {
        ctx->SetU64(2, (ulong)(uint)((ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)));
        bool __bool101 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)(((int)ctx->GetU32(3) + 4)));
            if (!(__bool101))
                break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 4))));
        }
        // Register 3 is the length the range had before the call, and the stored end is the
        // current end minus that length. For example, a start of 0x1000 and an end of 0x1040 give
        // 0x40, so if the end is still 0x1040 after the call, 0x1000 is stored.
        ctx->SetS32(3, (int)(((int)ctx->GetU32(16) - ctx->GetU32(18))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 64))));
        ctx->SetS32(2, (int)(((int)ctx->GetU32(2) - ctx->GetU32(3))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 32))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 4)), ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 0))));

        // Epilog
        ctx->SetS32(29, (int)((uint)((uint)((int)ctx->GetU32(29) + 80))));
        // OnReturn gets the restored register 31 after the stack pointer has risen by the 80 bytes
        // taken at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Keeps the object pointer in register 17. If bit 0x800 of the word at 1708 is clear after the
    /// first step, control goes straight to the restore.
    /// </summary>
    public static unsafe void sub_0010C1D8(CpuContext* ctx, byte* ram)
    {
        // The same entry check, keyed on this routine's address 1098200 (0x0010C1D8).
        if (RuntimeDispatcher.CheckEntry(1098200, ctx, ram))
            return;

        // Prolog
        ctx->SetS32(29, (int)((uint)((uint)((int)ctx->GetU32(29) + -64))));
        // Registers 17 and 16 go to offsets 32 and 48 and the return address to 16, which leaves
        // the words at 0 and 4 free as output slots for sub_001C0238.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(29) + 32))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)((int)ctx->GetU32(29) + 48))), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 16)), ctx->GetU64(31));
        // Bit 0x400 gates sub_003F2518 on the sub-object; register 5 is 0x800 on both paths
        // because it is written before the test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        ctx->SetU64(2, ctx->GetU64(2) & 1024); // 0x00000400
        bool __bool11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(((int)((uint)((0x00000800))))));
        if (!(__bool11))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C208))); // return address: 0x0010c208
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        sub_003F2518(ctx, ram);
        // The bit pattern built in register 1 is moved unchanged into float register 1 and
        // compared with float register 0, as left by sub_003F2518; only on equality does
        // sub_003ED950 run with the same two arguments.
        ctx->SetS32(1, (int)(((int)((uint)((0x38D10000))))));
        ctx->SetU64(1, ctx->GetU64(1) | 46871); // 0x0000b717
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
        bool __bool41 = !(ctx->Cop1Condition);
        ctx->SetS32(5, (int)(((int)((uint)((0x00000800))))));
        if (!(__bool41))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C234))); // return address: 0x0010c234
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        sub_003ED950(ctx, ram);
        }
        }
        // The word is reloaded because the calls above may have changed it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        ctx->SetU64(2, ctx->GetU64(3) & 2048); // 0x00000800
        bool __bool76 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) & 1); // 0x00000001
        if (!(__bool76))
        {
        // The block below needs bit 1 set and bit 0x4000 clear; it sets 0x4000 itself, so a later
        // call with that bit still set jumps ahead with only register 4 loaded from offset 144.
        bool __bool101 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) & 16384); // 0x00004000
        if (!(__bool101))
        {
        bool __bool111 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!(__bool111))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 144))));
        goto __L1;
        }
        ctx->SetU64(31, (ulong)(uint)((0x0010C25C))); // return address: 0x0010c25c
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 144))));
        // A zero result from sub_001DD860 skips the whole block, including the setting of bit
        // 0x4000.
        sub_001DD860(ctx, ram);
        bool __bool155 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(__bool155))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 144))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C270))); // return address: 0x0010c270
        // Register 16 is zeroed so that any value other than 35 or 36 leaves it zero, and
        // sub_003F19B0 is then skipped.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002537D0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 144))));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 4))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C280))); // return address: 0x0010c280
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 180))));
        sub_00255750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 232))));
        ctx->SetS32(2, (int)(((int)((uint)((0x00000024))))));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 10))));
        // The value 36 falls through to the second constant. Values of 37 and above, and every
        // value below 37 except 35, jump with register 16 zero. So 12 gives zero, 35 gives
        // 0xAF5D68A9 and 36 gives 0xA3CDF677.
        bool __bool181 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(uint)((ctx->GetS64(3) < 37L ? 1 : 0)));
        if (!(__bool181))
        {
        bool __bool183 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(((int)((uint)((0x00000023))))));
        if (__bool183 || !(ctx->GetU64(3) == ctx->GetU64(2)))
        goto __L0;
        {
        ctx->SetS32(16, unchecked((int)((uint)((0xAF5D0000)))));
        int __i201 = 1;
        ctx->SetU64(16, ctx->GetU64(16) | 26793); // 0x000068a9
        // The flag is always 1, so this jump is always taken and the first constant is not
        // overwritten.
        if (__i201 != 0) goto __L0;
        }
        }
        ctx->SetS32(16, unchecked((int)((uint)((0xA3CD0000)))));
        ctx->SetU64(16, ctx->GetU64(16) | 63095); // 0x0000f677
        __L0:
        bool __bool210 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (!(__bool210))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetS32(1, unchecked((int)((uint)((0xBF800000)))));
        ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
        ctx->SetS32(5, (int)(((int)((uint)((0x00000800))))));
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(uint)((0x0010C2E0))); // return address: 0x0010c2e0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003F19B0(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        ctx->SetU64(2, ctx->GetU64(2) | 16384); // 0x00004000
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708)), ctx->GetU32(2));
        }
        }
        // Every path into this part calls sub_002537D0 on the object at offset 144 with register 5
        // zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 144))));
        __L1:
        ctx->SetU64(31, (ulong)(uint)((0x0010C2F8))); // return address: 0x0010c2f8
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002537D0(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 4))));
        // A nonzero signed halfword at offset 4 of the returned record ends the routine. Register
        // 16 is reloaded here because the jump lands past its usual restore.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 48))));
        goto __L5;
        }
        ctx->SetS32(2, (int)(((int)((uint)((0x00510000))))));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 528))));
        bool __bool333 = ctx->GetU64(5) == ctx->GetU64(0);
        // 0x00510000 plus the sign-extended 0xFFFFA684 is 0x0050A684. The word there and the
        // halfword at offset 528 are the arguments of sub_00255750, and a zero halfword skips the
        // lookup.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + unchecked((int)((uint)((0xFFFFA684))))))));
        if (!(__bool333))
        {
        ctx->SetU64(31, (ulong)(uint)((0x0010C31C))); // return address: 0x0010c31c
        sub_00255750(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
        Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 528)), (ushort)((uint)(ctx->GetU32(0) & 0xFFFF)));
        }
        else
        {
        // The result's table at offset 80 supplies a signed halfword at 176, added to the result
        // to form the first argument, and a target word at 180 for CallIndirect.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 80))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 176))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 180))));
        uint __target346 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(uint)((0x0010C33C))); // return address: 0x0010c33c
        ctx->SetS32(4, (int)(((int)ctx->GetU32(16) + ctx->GetU32(4))));
        RuntimeDispatcher.CallIndirect(__target346, ctx, ram);
        // A nonzero first result fetches and calls the same target again, then stores 1 at offset
        // 16 of the new result. Each branch that did the lookup ends with the halfword at 528
        // zeroed.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 528)), (ushort)((uint)(ctx->GetU32(0) & 0xFFFF)));
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(16) + 80))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 176))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 180))));
        uint __target379 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(uint)((0x0010C358))); // return address: 0x0010c358
        ctx->SetS32(4, (int)(((int)ctx->GetU32(16) + ctx->GetU32(4))));
        RuntimeDispatcher.CallIndirect(__target379, ctx, ram);
        ctx->SetS32(3, (int)(((int)((uint)((0x00000001))))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 16)), ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 528)), (ushort)((uint)(ctx->GetU32(0) & 0xFFFF)));
        }
        }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1712))));
        ctx->SetU64(2, ctx->GetU64(2) & 2); // 0x00000002
        bool __bool367 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(((int)((uint)((0x00000026))))));
        if (!(__bool367))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 144))));
        // Register 6 is the stack pointer, and register 7 is that pointer ORed with 4; for a
        // pointer that is a multiple of 8, such as 0x1FFF00, this gives 0x1FFF04, the next word
        // slot.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(uint)((0x0010C384))); // return address: 0x0010c384
        ctx->SetU64(7, ctx->GetU64(29) | 4);
        sub_001C0238(ctx, ram);
        // The word left in the first slot is read as a pointer, and its first word is passed with
        // 0x00585560, which register 16 keeps for the next call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 0))));
        ctx->SetS32(2, (int)(((int)((uint)((0x00580000))))));
        ctx->SetS32(16, (int)(((int)((uint)((int)ctx->GetU32(2) + 21856))))); // 0x00585560
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(3) + 0))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C39C))); // return address: 0x0010c39c
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D9C0(ctx, ram);
        // A zero result leads to sub_0040DE70 and a nonzero one to sub_0040DD78; both take the
        // same address, the same slot word and 1 in register 6.
        bool __bool402 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 0))));
        if (!(__bool402))
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(((int)((uint)((0x00000001))))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C3B4))); // return address: 0x0010c3b4
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 0))));
        sub_0040DE70(ctx, ram);
        int __i409 = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1712))));
        if (__i409 != 0) goto __L2;
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(((int)((uint)((0x00000001))))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C3CC))); // return address: 0x0010c3cc
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 0))));
        sub_0040DD78(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1712))));
        __L2:
        ctx->SetS32(2, unchecked((int)((uint)((0xFFFF0000)))));
        ctx->SetU64(2, ctx->GetU64(2) | 65533); // 0x0000fffd
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        int __i437 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1712)), ctx->GetU32(3));
        if (__i437 != 0) goto __L4;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        ctx->SetU64(2, ctx->GetU64(2) & 1024); // 0x00000400
        bool __bool444 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(((int)((uint)((0x00000800))))));
        if (!(__bool444))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetFpuBits(12, (uint)((uint)(ctx->GetU32(0))));
        ctx->SetU64(31, (ulong)(uint)((0x0010C404))); // return address: 0x0010c404
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        sub_003F2340(ctx, ram);
        int __i460 = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        if (__i460 != 0) goto __L3;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetS32(2, (int)(((int)((uint)((0x004A0000))))));
        // 0x004A0000 plus 30924 is 0x004A78CC; that word goes to float register 13, float register
        // 12 is zero, and float register 14 takes the pattern 0x3C23D70A.
        ctx->SetFpuBits(13, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 30924)))));
        ctx->SetFpuBits(12, (uint)((uint)(ctx->GetU32(0))));
        ctx->SetS32(1, (int)(((int)((uint)((0x3C230000))))));
        ctx->SetU64(1, ctx->GetU64(1) | 55050); // 0x0000d70a
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, (ulong)(uint)((0x0010C430))); // return address: 0x0010c430
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        sub_003F2828(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        __L3:
        ctx->SetU64(2, ctx->GetU64(3) & 1024); // 0x00000400
        bool __bool478 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(((int)((uint)((0x00000800))))));
        if (!(__bool478))
        {
        ctx->SetS32(2, unchecked((int)((uint)((0xFFFF0000)))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetU64(2, ctx->GetU64(2) | 64511); // 0x0000fbff
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        ctx->SetU64(31, (ulong)(uint)((0x0010C45C))); // return address: 0x0010c45c
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708)), ctx->GetU32(2));
        sub_003EDAE0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 148))));
        ctx->SetS32(2, (int)(((int)((uint)((0x004A0000))))));
        ctx->SetFpuBits(13, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(2) + 30884)))));
        ctx->SetS32(5, (int)(((int)((uint)((0x00000800))))));
        ctx->SetS32(1, (int)(((int)((uint)((0x3F800000))))));
        ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
        ctx->SetS32(1, (int)(((int)((uint)((0x3C230000))))));
        ctx->SetU64(1, ctx->GetU64(1) | 55050); // 0x0000d70a
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, (ulong)(uint)((0x0010C488))); // return address: 0x0010c488
        ctx->SetS32(4, (int)(((int)ctx->GetU32(4) + 924)));
        sub_003F2828(ctx, ram);
        }
        // Bit 0x800 is cleared last with 0xFFFFF7FF, so 0x4801 becomes 0x4001; this section runs
        // again only after that bit is set once more.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708))));
        ctx->SetS32(2, unchecked((int)((uint)((0xFFFF0000)))));
        ctx->SetU64(2, ctx->GetU64(2) | 63487); // 0x0000f7ff
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1708)), ctx->GetU32(3));
        }
        // __L4 reloads register 16, and __L5 is entered with it already reloaded; registers 17 and
        // 31 follow, and the stack pointer rises by 64 before OnReturn.
        __L4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 48))));
        __L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 16))));

        // Epilog
        ctx->SetS32(29, (int)((uint)((uint)((int)ctx->GetU32(29) + 64))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
