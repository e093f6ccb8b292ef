/*
 * Implements a set of game routines as methods over a CPU register context and emulated RAM.
 * Arguments arrive in registers 4 to 7 and results leave in register 2. Register 29 serves as the
 * stack pointer, and register 31 carries the return address handed to RuntimeDispatcher.OnReturn.
 * Every method first calls RuntimeDispatcher.CheckEntry and stops there when it returns true.
 * Several methods share a 32-bit flag word at offset 1708 of the structure in register 4: one sets
 * bit 10, another clears it, one clears bit 28, one clears bit 31, and one proceeds only when the
 * word reads non-negative.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x00120D60.
    /// </summary>
    public static void sub_00120D60(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method before any register or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x00120d60u, ctx, ram)) return;

        // Reserves a 96-byte frame. Registers 16 to 19 are saved as 128-bit values at offsets 32
        // to 80 and register 31 at offset 16, and these slots are read back before the frame is
        // released.
        ctx->SetS32(29, (int)ctx->GetU32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Incoming arguments move into registers 16 to 19 to survive the calls below: 18 keeps the
        // pointer from register 5, 16 the pointer from register 7 and 19 the value from register
        // 4, while register 8 shifts into register 5.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at register 18 starts as 0. Both paths that pass the flag test set it to 1, and
        // the path that returns -1 leaves it 0.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(0));
        // Only the top bit of the byte at offset 5 survives the shift, e.g. 128 >> 7 = 1 and 127
        // >> 7 = 0.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(6) + 5u));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 7));
        // Register 17 holds the default result -1, which is returned when that top bit is clear.
        ctx->SetS32(17, -1);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 1183140ul);
            // Register 8 receives the frame base, which lies below the saved-register slots that
            // start at offset 16.
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001038D8(ctx, ram);
            // A result of -1 from sub_001038D8, the value still in register 17, skips the two
            // further calls. Even then, the status word is set to 1 and 1 is returned.
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 1183176ul);
                // Register 17 is cleared before the call so that the result below defaults to 0.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0010B6F8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                // Register 4 is built from a high part plus an offset, giving a fixed address
                // passed to sub_00412528.
                ctx->SetS32(4, 5767168);
                ctx->SetS32(4, (int)ctx->GetU32(4) + 21856);
                ctx->SetU64(31, 1183196ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                sub_00412528(ctx, ram);
                ctx->SetS32(3, 1);
                ctx->SetS32(4, 1);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(3));
                // The result is 1 when sub_00412528 returns non-zero and 0 otherwise. Register 4
                // was set to 1 only to supply that value.
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(17, ctx->GetU64(4));
                }
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, 1);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(3));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120E10.
    /// </summary>
    public static void sub_00120E10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120e10u, ctx, ram)) return;

        // Returns 1 in register 2 without touching memory or the stack.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120E18.
    /// </summary>
    public static void sub_00120E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120e18u, ctx, ram)) return;

        // Uses a 32-byte frame with register 16 at offset 16 and register 31 at offset 0. Register
        // 16 keeps the structure pointer from register 4 across every call.
        ctx->SetS32(29, (int)ctx->GetU32(29) + -32);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1183284ul);
        // Clears the word at offset 408 before sub_0010C0B8 runs with register 5 set to 1.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 408u, ctx->GetU32(0));
        sub_0010C0B8(ctx, ram);
        // sub_001DD9B8 receives the pointer at offset 144, the value 3 and a zero third argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 144u));
        ctx->SetS32(5, 3);
        ctx->SetU64(31, 1183300ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DD9B8(ctx, ram);
        // Bit 10 (value 1024) of the flag word at offset 1708 selects the extra work below.
        // Register 5 is loaded with 2048 before the test, so the branch's first call already has
        // it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 1708u));
        ctx->SetU64(2, ctx->GetU64(3) & 1024ul);
        ctx->SetS32(5, 2048);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // -65536 ORed with 64511 gives the mask 0xFFFFFBFF. The AND therefore clears bit 10
            // and keeps every other bit, e.g. 1028 becomes 4.
            ctx->SetS32(2, -65536);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 148u));
            ctx->SetU64(2, ctx->GetU64(2) | 64511ul);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            // Register 4 becomes the address 924 bytes into the object whose pointer sits at
            // offset 148, the same object that sub_00120EE8 and sub_00120F60 pass on.
            ctx->SetS32(4, (int)ctx->GetU32(4) + 924);
            ctx->SetU64(31, 1183344ul);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 1708u, ctx->GetU32(2));
            sub_003EDAE0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 148u));
            // Float register 13 is loaded from a fixed address, and float registers 12 and 14 from
            // constants moved in through register 1, before sub_003F2828 is called.
            ctx->SetS32(2, 4849664);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 30884u));
            ctx->SetS32(5, 2048);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetU64(31, 1183388ul);
            ctx->SetS32(4, (int)ctx->GetU32(4) + 924);
            sub_003F2828(ctx, ram);
        }
        // Whether or not bit 10 was set, the object at offset 148 is reloaded, and register 7
        // keeps its address for the final store.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 148u));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)ctx->GetU32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 8u));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // A non-negative index at offset 8 selects a 208-byte record from the array whose base is
        // at offset 76, e.g. index 2 gives base + 416. A negative index gives a zero pointer.
        if (ctx->GetS64(5) >= 0L)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 76u));
            {
                long product_0 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                // LO and HI receive the low and high halves of the product, matching what the
                // multiply itself sets; only the low half is used.
                ctx->LO = (ulong)(int)product_0;
                ctx->HI = (ulong)(int)(product_0 >> 32);
                ctx->SetS32(2, (int)product_0);
            }
            ctx->SetS32(2, (int)ctx->GetU32(3) + ctx->GetS32(2));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The word written at offset 1028 is 1 when the record pointer is non-zero and 0
        // otherwise.
        if (ctx->GetU64(2) == 0ul)
        {
            ctx->SetU64(6, ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        // The method returns 1 in register 2 on every path.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7) + 1028u, ctx->GetU32(6));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120EE8.
    /// </summary>
    public static void sub_00120EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120ee8u, ctx, ram)) return;

        ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // When register 5 is zero, only the frame setup and teardown run.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // Sets bit 10 of the flag word at offset 1708, the bit that sub_00120E18 tests and
            // clears.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1708u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 148u));
            ctx->SetU64(2, ctx->GetU64(2) | 1024ul);
            // Float register 13 defaults to the all-zero bits of register 0, i.e. 0.0. It is
            // replaced only when the word at offset 1040 is non-zero.
            ctx->SetFpuBits(13, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 1708u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 1040u));
            ctx->SetS32(4, 208);
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // The signed byte behind the pointer at offset 1044 indexes 208-byte records from
                // the base at offset 1000, e.g. byte -1 gives base - 208 and byte 3 gives base +
                // 624.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 1044u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 1000u));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3)));
                {
                    long product_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)product_0;
                    ctx->HI = (ulong)(int)(product_0 >> 32);
                    ctx->SetS32(2, (int)product_0);
                }
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(5));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 120u));
                // The float at offset 120 of that record is doubled by adding it to itself.
                ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[13]);
            }
            // Float registers 12 and 14 come from constants through register 1. Register 4 points
            // 924 bytes into the object at offset 148, as in the sub_003F2828 call of
            // sub_00120E18.
            ctx->SetS32(1, 953221120);
            ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(4, (int)ctx->GetU32(6) + 924);
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetU64(31, 1183572ul);
            ctx->SetS32(5, 2048);
            sub_003F2828(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120F60.
    /// </summary>
    public static void sub_00120F60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120f60u, ctx, ram)) return;

        ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // The call happens only when register 6 is non-zero. Register 4 is then replaced by the
        // address 924 bytes into the object at offset 148, and float register 12 is loaded from a
        // fixed address.
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 148u));
            ctx->SetS32(2, 4849664);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 31004u));
            ctx->SetU64(31, 1183616ul);
            ctx->SetS32(4, (int)ctx->GetU32(4) + 924);
            sub_00404448(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120F90.
    /// </summary>
    public static void sub_00120F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120f90u, ctx, ram)) return;

        ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        // Only bit 0 of register 5 matters. When it is set, sub_00120FB8 runs with register 4
        // unchanged and clears bit 28 of the same structure's flag word.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 1183656ul);
            sub_00120FB8(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120FB8.
    /// </summary>
    public static void sub_00120FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120fb8u, ctx, ram)) return;

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1708u));
        // -268500992 ORed with 65535 gives 0xEFFFFFFF. The AND therefore clears only bit 28 of the
        // word at offset 1708, e.g. 0x10000001 becomes 1.
        ctx->SetS32(2, -268500992);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 1708u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00120FD0.
    /// </summary>
    public static void sub_00120FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120fd0u, ctx, ram)) return;

        ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // The flag word at offset 1708 is tested by sign. With bit 31 set it is negative, and the
        // method returns 0 without any call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1708u));
        if (ctx->GetS64(2) >= 0L)
        {
            ctx->SetS32(2, 2);
            // When the word at offset 436 equals 2, sub_0010DA40 is called. Otherwise the call
            // needs the word at offset 1972 to equal 1, and any other value returns 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 436u));
            bool sameAsTwo = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (!sameAsTwo)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1972u));
                // Register 31 is restored before the comparison so that the early exit can return
                // at once. On the other path it is overwritten before the call.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetU64(31, 1183748ul);
            sub_0010DA40(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 2);
        }
        // Register 2 is 0 on return, both after the call and on the negative-flag path.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00121018.
    /// </summary>
    public static void sub_00121018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121018u, ctx, ram)) return;

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1708u));
        // 2147418112 ORed with 65535 gives 0x7FFFFFFF, so only bit 31 of the flag word is cleared,
        // e.g. 0x80000400 becomes 1024. Afterwards sub_00120FD0 sees the word as non-negative.
        ctx->SetS32(2, 2147418112);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 1708u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x0012103C.
    /// </summary>
    public static void sub_0012103C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0012103cu, ctx, ram)) return;

        ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        // Three floats are scaled by the constant in float register 3. The first is read from
        // register 2 + 4, and the other two arrive in float registers 1 and 2.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4u));
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        // The scaled values are staged in the 16-byte frame at offsets 0, 4 and 8 so that the
        // first two can move as one doubleword.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
        // The Left/Right pairs read bytes 0 to 7 of the frame into register 2 and write them to
        // register 5 and the 7 bytes after it. The pair handles a destination address that is not
        // 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(5));
        // Offset 8 receives the third scaled float through register 3, and offset 12 receives
        // float register 4 unscaled, completing 16 bytes at register 5.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 8u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 12u, ctx->GetFpuBits(4));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x001210B8.
    /// </summary>
    public static void sub_001210B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001210b8u, ctx, ram)) return;

        ctx->SetS32(29, (int)ctx->GetU32(29) + -16);
        // Writes 1 to the word at a fixed base plus 7828, then calls sub_0011CEE0 with a fixed
        // address in register 4 and 192 in register 5.
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)ctx->GetU32(4) + -22256);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 7828u, ctx->GetU32(3));
        ctx->SetU64(31, 1183964ul);
        ctx->SetS32(5, 192);
        sub_0011CEE0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x001210E8.
    /// </summary>
    public static void sub_001210E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001210e8u, ctx, ram)) return;

        // Register 5 is returned unchanged unless the word at offset 1972 equals 1. In that case
        // it is mapped through a table to a result code.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1972u));
        ctx->SetS32(2, 1);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
        // The index is register 5 minus 4 and must be below 67 when compared unsigned, so inputs 4
        // to 70 pass. For example, 3 wraps to a huge value and 71 gives 67, and both return 84.
        ctx->SetS32(3, (int)ctx->GetU32(5) + -4);
        if (!isOne)
        {
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(3) < (ulong)67 ? 1u : 0u);
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!inRange)
        {
            ctx->SetS32(2, 84);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The index times 4 plus the table base gives the entry address, e.g. input 10 reads the
        // word 24 bytes into the table.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (int)ctx->GetU32(2) + -29696);
        ctx->SetS32(3, (int)ctx->GetU32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        // Each known table word maps to one result from 79 to 87. A word that matches none of them
        // goes to JumpIndirect, and the method then returns without calling OnReturn.
        switch (ctx->GetU32(4))
        {
            case 1184040u:
                ctx->SetS32(2, 79);
                break;
            case 1184048u:
                ctx->SetS32(2, 80);
                break;
            case 1184056u:
                ctx->SetS32(2, 81);
                break;
            case 1184064u:
                ctx->SetS32(2, 82);
                break;
            case 1184072u:
                ctx->SetS32(2, 83);
                break;
            case 1184080u:
                ctx->SetS32(2, 87);
                break;
            case 1184088u:
                ctx->SetS32(2, 85);
                break;
            case 1184096u:
                ctx->SetS32(2, 86);
                break;
            case 1184104u:
                ctx->SetS32(2, 84);
                break;
            default:
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
