/*
 * Three routines that run on the emulated CPU state in CpuContext, reading numbered registers and
 * the RAM array through Ps2Memory; arguments arrive in registers 4 to 7 and results leave in
 * register 2. Each one returns at once when RuntimeDispatcher.CheckEntry reports true. Otherwise
 * it reserves a stack frame by lowering register 29 and saves the registers it overwrites along
 * with the return address from register 31. At the end it reloads them, restores register 29 and
 * hands control back through OnReturn. All three reach code through RuntimeDispatcher.CallIndirect
 * using a table named inside an object: a signed 16-bit adjustment from the table is added to the
 * object pointer passed as first argument, and a neighbouring word holds the target address.
 * sub_0012CAE0 and sub_0012CC00 build local areas at the bottom of their frames and pass them
 * through a chain of helper calls, while sub_0012CD10 turns a numeric code into a slot of a
 * per-object array and calls through that slot.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 0x0012CAE0
    public static unsafe void sub_0012CAE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is built and nothing is
        // saved or restored; the other two functions open the same way.
        if (RuntimeDispatcher.CheckEntry(0x0012CAE0u, ctx, ram))
        {
            return;
        }
        // Reserves 96 bytes: registers 16 to 19 go to offsets 80, 64, 48 and 32 and the return
        // address to 16, leaving the first 16 bytes as a local area that sub_003DE498 receives as
        // its first argument.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        // Arguments move into registers 16 to 19 so they outlast the calls below: 19 keeps the
        // first argument, 17 the second, 18 the third and 16 the fourth.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Each call is preceded by writing its return point into register 31; only the value saved
        // at offset 16 is used by the final OnReturn.
        ctx->SetU64(31, 1231632ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DE498(ctx, ram);
        // Selects by the fourth argument: 1, 2 and 3 give 4915200 minus 25736, 25720 and 25704,
        // and every other value gives 4915200 minus 25688. For example 2 fails the test against 1
        // and the below-2 test, matches the compare against 2, and jumps to L0 for 4889480.
        ctx->SetS32(2, 1);
        bool b = ctx->GetU64(16) == ctx->GetU64(2);
        // The comparison is signed, so zero and negative fourth arguments take the default value
        // through L3.
        ctx->SetU64(2, ((ctx->GetS64(16) < ((long)(2))) ? 1UL : 0UL));
        if (!b)
        {
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 816u)));
                goto L3;
            }
            ctx->SetS32(2, 2);
            bool c = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (c)
            {
                goto L0;
            }
            bool d = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 816u)));
            if (d)
            {
                goto L1;
            }
            int e = 1;
            // This jump is always taken, so values above 3 share the default value with values
            // below 1.
            ctx->SetS32(16, 4915200);
            if (e != 0)
            {
                goto L4;
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 816u)));
        ctx->SetS32(16, 4915200);
        int f = 1;
        ctx->SetS32(16, (ctx->GetS32(16) + -25736));
        if (f != 0)
        {
            goto L2;
        }
        L0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 816u)));
        ctx->SetS32(16, 4915200);
        int g = 1;
        ctx->SetS32(16, (ctx->GetS32(16) + -25720));
        if (g != 0)
        {
            goto L2;
        }
        L1:
        ctx->SetS32(16, 4915200);
        ctx->SetS32(16, (ctx->GetS32(16) + -25704));
        L2:
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 304u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 308u)));
        uint h = ctx->GetU32(2);
        ctx->SetU64(31, 1231736ul);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(h, ctx, ram);
        // sub_003D1FB8 receives the local area, the selected value, the indirect call's result and
        // the original third argument, in registers 4 to 7.
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 1231756ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003D1FB8(ctx, ram);
        goto L5;
        // L3 and L4 repeat the L2 sequence for the default value, differing only in the return
        // points written to register 31.
        L3:
        ctx->SetS32(16, 4915200);
        L4:
        ctx->SetS32(16, (ctx->GetS32(16) + -25688));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 304u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 308u)));
        uint i = ctx->GetU32(2);
        ctx->SetU64(31, 1231788ul);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i, ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 1231808ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003D1FB8(ctx, ram);
        L5:
        ctx->SetU64(31, 1231816ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00141AF0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 1231828ul);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_003DE540(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        ctx->SetU64(31, 1231840ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DE4A8(ctx, ram);
        // The first argument is returned in register 2; the saved registers are reloaded before
        // the frame is released because they are addressed relative to register 29.
        ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x0012CC00
    public static unsafe void sub_0012CC00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0012CC00u, ctx, ram))
        {
            return;
        }
        // Reserves 336 bytes: a local area at offset 0 and a second one at 256, with registers 16
        // to 18 saved at 320, 304 and 288 and the return address at 272.
        ctx->SetS32(29, (ctx->GetS32(29) + -336));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 320u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetU64(31));
        // The byte at offset 251 of the first argument gates the whole body: at 5 or above,
        // compared unsigned, control goes straight to the restore path with 0 in register 2.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 251u)));
        ctx->SetU64(2, (((ctx->GetU64(2) < 5ul)) ? 1UL : 0UL));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!b)
        {
            // This is the same table lookup as in sub_0012CAE0, with the adjustment at 304 and the
            // target at 308 of the table named at offset 816; the call's result becomes the third
            // argument of sub_003D6990.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 816u)));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(18, (ctx->GetS32(2) + -25672));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 304u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 308u)));
            uint c = ctx->GetU32(2);
            ctx->SetU64(31, 1231940ul);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The byte is read again after the indirect call rather than reused. While it is still
            // below 5, the fourth argument is the word at that index in the array whose address
            // sits at offset 36 of the object named at offset 144; for byte 3 that is the word 12
            // bytes in. Otherwise 4915200 minus 28976 is used.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 251u)));
            ctx->SetU64(2, (((ctx->GetU64(2) < 5ul)) ? 1UL : 0UL));
            bool d = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!d)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 251u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 36u)));
                ctx->SetS32(3, ((int)ctx->GetU32(3) << 2));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                int e = 1;
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                if (e != 0)
                {
                    goto L0;
                }
            }
            ctx->SetS32(7, (ctx->GetS32(2) + -28976));
            L0:
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 1232004ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
            // A zero word at 5308416 plus 20856 leads to L2, where a nonzero second argument still
            // reaches L1; only when both are zero does the local area go to sub_00412B08 directly.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20856u)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                goto L2;
            }
            L1:
            ctx->SetU64(31, 1232028ul);
            // L1 prepares the second local area and fills it through sub_003D1FB8 with two
            // constants and the first local area, then passes its first word with 1 to
            // sub_00412B08. That result is held in register 16 across sub_003DE4A8 and returned.
            ctx->SetS32(4, (ctx->GetS32(29) + 256));
            sub_003DE498(ctx, ram);
            ctx->SetS32(5, 4915200);
            ctx->SetS32(7, 4915200);
            ctx->SetS32(4, (ctx->GetS32(29) + 256));
            ctx->SetS32(7, (ctx->GetS32(7) + -26336));
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1232056ul);
            ctx->SetS32(5, (ctx->GetS32(5) + -27760));
            sub_003D1FB8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 256u)));
            ctx->SetU64(31, 1232068ul);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 256u)));
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1232084ul);
            ctx->SetS32(4, (ctx->GetS32(29) + 256));
            sub_003DE4A8(ctx, ram);
            int f = 1;
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (f != 0)
            {
                goto L3;
            }
            L2:
            bool g = !((ctx->GetU64(17) == ctx->GetU64(0)));
            // Register 4 is set before the test so the direct path can call sub_00412B08 with the
            // local area; L1 overwrites it.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (g)
            {
                goto L1;
            }
            ctx->SetU64(31, 1232108ul);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            int h = 1;
            // Register 16 is reloaded here because the jump to L4 skips L3's reload; register 2
            // still holds the result of sub_00412B08 as the return value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 320u)));
            if (h != 0)
            {
                goto L4;
            }
        }
        // Reached only when the byte at offset 251 is 5 or more, returning 0.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        L3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 320u)));
        L4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 304u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 288u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 272u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 336));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x0012CD10
    public static unsafe void sub_0012CD10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0012CD10u, ctx, ram))
        {
            return;
        }
        // Reserves 48 bytes, saving registers 17 and 16 at offsets 16 and 32 and the return
        // address at offset 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // The first argument, an object, moves to register 17, the second, a code, to register 4,
        // and the third, a pointer to two words, to register 16.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetU64(2, (((ctx->GetU64(6) < ctx->GetU64(7))) ? 1UL : 0UL));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(8, (ctx->GetS32(3) - ctx->GetS32(6)));
        if (!b)
        {
            ctx->SetS32(6, (ctx->GetS32(6) + 8));
            while (true)
            {
                ctx->SetU64(2, ((ctx->GetU64(6) < ctx->GetU64(7)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (ctx->GetS32(6) + 8));
            }
        }
        // The stored value is the second word minus their difference, which equals the first word:
        // with 100 and 140 the difference is 40, and 140 minus 40 writes 100 to offset 4.
        ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(8)));
        // Subtracting 26 and comparing unsigned against 13 accepts exactly 26 to 38, because
        // anything below 26 wraps to a large value; those codes map to slots 0 to 12.
        ctx->SetS32(5, (ctx->GetS32(4) + -26));
        ctx->SetU64(2, (((ctx->GetU64(5) < 13ul)) ? 1UL : 0UL));
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (ctx->GetU32(3)));
        if (!c)
        {
            int d = 1;
            ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (d != 0)
            {
                goto L0;
            }
        }
        // Codes below 26 are first passed to sub_00129E30 and its result goes through the same 26
        // to 38 test. Codes above 38, and results outside that range, fall through with 39 in
        // register 2.
        ctx->SetU64(2, (((ctx->GetU64(4) < 26ul)) ? 1UL : 0UL));
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 39);
        if (!e)
        {
            ctx->SetU64(31, 1232272ul);
            sub_00129E30(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(2) + -26));
            ctx->SetU64(2, (((ctx->GetU64(3) < 13ul)) ? 1UL : 0UL));
            bool f = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (f)
            {
                goto L0;
            }
            ctx->SetS32(2, 39);
        }
        // A code or result equal to 39 maps to slot 4, the same slot as 30; anything else maps to
        // 127, which means no slot.
        bool g = !((ctx->GetU64(4) == ctx->GetU64(2)));
        ctx->SetS32(2, 127);
        if (!g)
        {
            ctx->SetS32(2, 4);
        }
        L0:
        ctx->SetU64(3, (ctx->GetU64(2) & 255ul));
        ctx->SetS32(2, 127);
        bool h = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, ((int)ctx->GetU32(3) << 2));
        if (!h)
        {
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // The slot times 4 selects a word from offset 148 of the first argument, so slot 4
            // reads offset 164. That word names an object whose table at offset 32 supplies an
            // adjustment at 560 and a target at 564. The target is called with the adjusted object
            // and the two-word pointer, and its result is returned.
            ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 148u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 560u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 564u)));
            uint i = ctx->GetU32(2);
            ctx->SetU64(31, 1232356ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(i, ctx, ram);
            int j = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            if (j != 0)
            {
                goto L1;
            }
        }
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        L1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
