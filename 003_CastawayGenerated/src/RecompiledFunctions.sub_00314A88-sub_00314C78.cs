/*
 * Both methods adjust one value that an object reaches through two pointer hops. The object
 * pointer leads through offset 12 to a descriptor. The descriptor's word at offset 76 selects,
 * through a seven-entry address table in emulated RAM, how to treat the value behind the pointer
 * stored at offset 80. sub_00314A88 steps that value by one in the direction given by register 5
 * and wraps at the ends of its range, or toggles bit 0 of a word, or adds or subtracts a fixed
 * float. sub_00314C78 derives a step of 1 to 10 from float register 12 and adds or subtracts it
 * with saturation instead of wrapping. Apart from the CheckEntry and JumpIndirect exits, each path
 * ends by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00314A88 @ 0x00314A88 - 0x00314C78
    public static void sub_00314A88(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no register or memory below is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x00314A88u, ctx, ram))
            return;
        // Register 6 keeps the object pointer from register 4, because register 4 is reused below
        // for the table entry and then for the value pointer.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 76)));
        // Subtracting 2 and comparing unsigned against 7 accepts only selector words 2 through 8.
        // For example, a selector of 1 becomes -1, which as an unsigned 64-bit value is far above
        // 7, so the flag is 0 and the method returns through L6.
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) + -2)));
        ctx->SetU64(2, (((ulong)ctx->GetU64(3) < (ulong)7L) ? 1UL : 0UL));
        // The range result is saved in c0 before the next line reuses register 2 for the table
        // base, which is loaded whether or not the branch is taken.
        var c0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5111808);
        if (c0) goto L6;
        // The index times 4, added to the base, addresses one 32-bit table entry; for example,
        // index 3 reads the word 12 bytes past the base.
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU64(3) << 2)));
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(2) + -28848)));
        ctx->SetS32(3, ((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3)));
        var __sw_0_key = ((uint)ctx->GetU64(4) & 0xFFFFFFFF);
        // The table entry is a code address. Known addresses jump to the matching label here, and
        // any other address goes to JumpIndirect, which ends this method.
        switch (__sw_0_key) 
        {
            case 3230396u: goto L1;
            case 3230432u: goto L2;
            case 3230532u: goto L3;
            case 3230620u: goto L4;
            case 3230720u: goto L5;
            case 3230828u: goto L6;
        }
        RuntimeDispatcher.JumpIndirect((uint)__sw_0_key, ctx, ram); return;
    L1: 
        ctx->SetU64(2, (((ulong)ctx->GetU64(5) < (ulong)2L) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L6;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(4)));
        ctx->SetU64(3, ctx->GetU64(3) ^ 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(4), (uint)ctx->GetU64(3));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L2: 
        var c1 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (c1) goto L7;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4)));
        // The unsigned byte decrement wraps: a stored 0 becomes 255 at L17, and any other value
        // drops by one, so 7 becomes 6.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L17;
        }
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(2) + -1)));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L3: 
        var c2 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (c2) goto L10;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        // These three lines build a fixed 32-bit float bit pattern in register 1 from its upper
        // and lower halves and move it into F1; L10 builds the same constant.
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, (ctx->GetU64(1) | 52429));
        ctx->SetFpuBits(1, (uint)ctx->GetU64(1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3)));
        // Direction 0 subtracts the constant from the float stored at the pointer, and direction 1
        // at L10 adds it.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(3), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L7: 
        if ((ctx->GetU64(5) != ctx->GetU64(2))) goto L6;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4)));
        // The increment wraps the other way: values below 255 rise by one through L11, and 255 is
        // rewritten as 0 at L8.
        ctx->SetU64(2, (((ulong)ctx->GetU64(3) < (ulong)255L) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L8;
        }
    // L12 shares this path but reaches it only for values below 127, so adding 1 to the
    // zero-extended byte in register 3 never leaves the stored range.
    L11: 
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(3) + 1)));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L8: 
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L4: 
        var c3 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (c3) goto L12;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        // The signed byte is read sign-extended for the comparison and again zero-extended into
        // register 3 for the arithmetic, and storing the low 8 bits makes the two agree. Only -128
        // lies below -127, and decrementing it wraps to 127 at L13.
        ctx->SetS32(2, (int)((int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4)))));
        ctx->SetU64(2, (((long)ctx->GetU64(2) < (long)-127L) ? 1UL : 0UL));
        var c4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4)));
        if (c4) goto L13;
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(3) + -1)));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L13: 
        ctx->SetS32(2, 127);
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L12: 
        if ((ctx->GetU64(5) != ctx->GetU64(2))) goto L6;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetS32(2, (int)((int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4)))));
        // When incrementing a signed byte, values below 127 go up through L11, while 127 wraps to
        // -128.
        ctx->SetU64(2, (((long)ctx->GetU64(2) < (long)127L) ? 1UL : 0UL));
        var c5 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4)));
        if (c5) goto L11;
        ctx->SetS32(2, -128);
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L5: 
        var c6 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (c6) goto L14;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        // The signed 16-bit value follows the same scheme: -32768 decremented becomes 32767 at
        // L15, and any other value drops by one.
        ctx->SetS32(2, (int)((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(4))))));
        ctx->SetU64(2, (((long)ctx->GetU64(2) < (long)-32767L) ? 1UL : 0UL));
        var c7 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(4)));
        if (c7) goto L15;
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(3) + -1)));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU64(4), (ushort)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L15: 
        ctx->SetS32(2, 32767);
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU64(4), (ushort)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L14: 
        if ((ctx->GetU64(5) != ctx->GetU64(2))) goto L6;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetS32(2, (int)((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(4))))));
        // When incrementing the 16-bit value, values below 32767 rise by one, and 32767 wraps to
        // -32768 at L16.
        ctx->SetU64(2, (((long)ctx->GetU64(2) < (long)32767L) ? 1UL : 0UL));
        var c8 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(4)));
        if (!c8) goto L16;
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(3) + 1)));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU64(4), (ushort)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L16: 
        ctx->SetS32(2, -32768);
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU64(4), (ushort)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L10: 
        if ((ctx->GetU64(5) != ctx->GetU64(2))) goto L6;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(6) + 12)));
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, (ctx->GetU64(1) | 52429));
        ctx->SetFpuBits(1, (uint)ctx->GetU64(1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 80)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(3), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L17: 
        ctx->SetS32(2, 255);
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4), (byte)ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    // L6 is the shared exit for out-of-range selectors and unsupported directions.
    L6: 
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    }
    // Function: sub_00314C78 @ 0x00314C78
    public static void sub_00314C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00314C78u, ctx, ram))
            return;
        // F12 is scaled by a constant whose bits are loaded through register 1. The product is
        // then converted to a 32-bit integer by Ps2Float.CvtWS and moved to register 2 to serve as
        // the step size.
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(0, (uint)ctx->GetU64(1));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
        // The step in register 6 is clamped to 1..10: zero or a negative value gives 1 at L18, and
        // values above 10 become 10, so 25 becomes 10 while 4 stays 4.
        var c9 = (ctx->GetS64(2) <= (long)0L);
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (c9) goto L18;
        ctx->SetS32(3, 10);
        ctx->SetU64(2, (((long)ctx->GetU64(6) < (long)11L) ? 1UL : 0UL));
        var c10 = ((uint)ctx->GetU64(2) == 0u);
        if (c10) 
        {
            ctx->SetU64(6, ctx->GetU64(3)); // GENERATED: MOVE::MOVE
        }
        goto L0;
    L18: 
        ctx->SetS32(6, 1);
    L0: 
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(4) + 12)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(2) + 76)));
        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) + -2)));
        ctx->SetU64(2, (((ulong)ctx->GetU64(3) < (ulong)7L) ? 1UL : 0UL));
        // Out-of-range selectors exit through L1 without writing.
        var c11 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5111808);
        if (c11) goto L1;
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU64(3) << 2)));
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU64(2) + -28816)));
        ctx->SetS32(3, ((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3)));
        // Known entries choose unsigned byte handling (L2), signed byte handling (L3), signed
        // 16-bit handling (L8) or an immediate return (L1).
        var __sw_1_key = ((uint)ctx->GetU64(4) & 0xFFFFFFFF);
        switch (__sw_1_key) 
        {
            case 3230944u: goto L2;
            case 3231000u: goto L3;
            case 3231052u: goto L8;
            case 3231108u: goto L1;
        }
        RuntimeDispatcher.JumpIndirect((uint)__sw_1_key, ctx, ram); return;
    L2: 
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(7) + 80)));
        // Unlike sub_00314A88, any nonzero register 5 adds the step and zero subtracts it, with no
        // value ignored.
        var c12 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(7)));
        if (c12) goto L10;
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) - (int)ctx->GetU64(6))));
        goto L11;
    L10: 
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) + (int)ctx->GetU64(6))));
    L11: 
        var c13 = ((long)ctx->GetU64(3) < (long)0L);
        ctx->SetU64(2, (((long)ctx->GetU64(3) < (long)256L) ? 1UL : 0UL));
        if (c13) goto L12;
        ctx->SetS32(4, 255);
        var c14 = ((uint)ctx->GetU64(2) != 0u);
        if (c14) 
        {
            ctx->SetU64(4, ctx->GetU64(3)); // GENERATED: MOVE::MOVE
        }
        goto L13;
    L12: 
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
    L13: 
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(7), (byte)ctx->GetU64(4));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L3: 
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(7) + 80)));
        var c15 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetS32(3, (int)((int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(7)))));
        if (c15) goto L14;
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) - (int)ctx->GetU64(6))));
        goto L15;
    L14: 
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) + (int)ctx->GetU64(6))));
    L15: 
        ctx->SetU64(2, (((long)ctx->GetU64(3) < (long)-128L) ? 1UL : 0UL));
        var c16 = (ctx->GetU64(2) != ctx->GetU64(0));
        if (!c16) goto L16;
        ctx->SetS32(4, -128);
        goto L13;
    L16: 
        ctx->SetU64(2, (((long)ctx->GetU64(3) < (long)128L) ? 1UL : 0UL));
        ctx->SetS32(4, 127);
        var c17 = ((uint)ctx->GetU64(2) != 0u);
        if (c17) 
        {
            ctx->SetU64(4, ctx->GetU64(3)); // GENERATED: MOVE::MOVE
        }
        goto L13;
    L8: 
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU64(7) + 80)));
        var c18 = (ctx->GetU64(5) != ctx->GetU64(0));
        ctx->SetS32(3, (int)((int)((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU64(7))))));
        if (c18) goto L17;
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) - (int)ctx->GetU64(6))));
        goto L20;
    L17: 
        ctx->SetS32(3, unchecked((int)((int)ctx->GetU64(3) + (int)ctx->GetU64(6))));
    L20: 
        ctx->SetU64(2, (((long)ctx->GetU64(3) < (long)-32768L) ? 1UL : 0UL));
        var c19 = (ctx->GetU64(2) != ctx->GetU64(0));
        if (!c19) goto L19;
        ctx->SetS32(4, -32768);
        goto L9;
    L19: 
        ctx->SetS32(2, 32767);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (((long)ctx->GetU64(2) < (long)ctx->GetU64(3)) ? 1UL : 0UL));
        var c20 = ((uint)ctx->GetU64(2) == 0u);
        if (c20) 
        {
            ctx->SetU64(4, ctx->GetU64(3)); // GENERATED: MOVE::MOVE
        }
        goto L9;
    L9: 
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU64(7), (ushort)ctx->GetU64(4));
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    L1: 
        RuntimeDispatcher.OnReturn(ctx, ((uint)ctx->GetU64(31))); return;
    }
}
