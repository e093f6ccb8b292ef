using System;
using System.Runtime.CompilerServices;
using System.Numerics;
#pragma warning disable CS0162
using static Castaway.Core.Ps2Vu0;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// start: 0x001C1B50
    public static void sub_001C1B50(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so no stack frame is
        // allocated and no register is saved or changed by this method.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001C1B50, ctx, ram)) return;
        // Reserves 176 bytes of guest stack. The area from offset 0 is a local record passed to
        // callees by address, 64 holds register 31, and 80–160 hold the 128-bit saves of registers
        // 16–21. The +176 at the end must stay equal to this value.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-176);
        // All six saved registers are written at full 128-bit width, so the restore at the end
        // brings back their upper halves too. Each save offset must pair with the same restore
        // offset.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)144), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)96), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(20));
        // Adding register 0, which MIPS keeps at zero, is a plain copy. Register 17 keeps the
        // first argument and register 20 the second for the whole call, because registers 4 and 5
        // are overwritten before each call.
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(20, ctx->GetU64(5) + (ulong)(ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)112), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(19));
        // Register 4 is set to the stack pointer, so sub_001E2AF0 receives the local area as its
        // first argument and the first argument's value as its second.
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)160), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)128), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)80), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)64), (System.UInt64)ctx->GetU64(31));
        // Register 31 receives a fixed value before every call. OnReturn gets the copy saved at
        // offset 64, not any of these values.
        ctx->SetU64(31, (ulong)(int)1842052);
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        sub_001E2AF0(ctx, ram);
        // The word at offset 36 of the local area is advanced by the second argument and masked
        // with 3, so it always ends in 0–3. For example, a stored 2 with an argument of 3 gives 5
        // & 3 = 1. It is read only after sub_001E2AF0 has been given the area's address.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)36)));
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
        ctx->SetU64(3, ctx->GetU64(3) & (ulong)(int)3);
        ctx->SetU64(31, (ulong)(int)1842076);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)36), (System.UInt32)ctx->GetU32(3));
        sub_001E2FC0(ctx, ram);
        ctx->SetU64(31, (ulong)(int)1842084);
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        // The result of sub_001E2FC8 on the first argument seeds register 19, the loop value. A
        // zero result skips the loop completely.
        sub_001E2FC8(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
        bool hasEntry = ctx->GetU64(19) != (ulong)(ctx->GetU64(0));
        // Register 21 holds the constant 3 through the loop and serves as the 2-bit mask that is
        // shifted into place when a field is read or written below.
        ctx->SetS32(21, (int)3);
        if (hasEntry)
        {
            // Register 4 carries the current value into the first call of each pass. At the end of
            // a pass it is reloaded with the next value for the same reason.
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
            bool more;
            do
            {
                ctx->SetU64(31, (ulong)(int)1842112);
                ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                // sub_001E30E0 takes the current value and the saved second argument. Its result
                // stays in register 18 for the whole pass: it is a third argument to sub_001E2D60
                // and the operand of the second field lookup.
                sub_001E30E0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842128);
                ctx->SetU64(5, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                sub_001E2EF0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842140);
                ctx->SetU64(5, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                // sub_001E2E40 gets the first argument and the current value. Its result becomes
                // the second argument of sub_001E2EB8, alongside the local area and register 18.
                sub_001E2E40(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842156);
                ctx->SetU64(6, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                sub_001E2EB8(ctx, ram);
                // Registers 3 and 2 are loaded with 32 and 16 so the branches can compare the
                // current value against them. Register 2 still holds 16 inside the else branch,
                // where it is the right-hand side of the comparison.
                ctx->SetS32(3, (int)32);
                bool is32 = ctx->GetU64(19) == (ulong)(ctx->GetU64(3));
                ctx->SetS32(2, (int)16);
                bool handled = true;
                // A value of 32 runs four steps with selectors 1 and 3, and a value of 16 runs the
                // same steps with 2 and 4. Any other value takes a single fallback step. handled
                // records which path ran, so the shared tail below can finish the last step.
                if (is32)
                {
                    // Each of the first two steps runs sub_001E2C90 on the first argument with 32
                    // and a selector, and sub_001E3100 on the selector and the second argument. It
                    // then passes both results, with the local area and register 18, to
                    // sub_001E2D60.
                    ctx->SetU64(6, (ulong)(int)1);
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842184);
                    ctx->SetS32(5, (int)32);
                    sub_001E2C90(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(int)1);
                    ctx->SetU64(31, (ulong)(int)1842200);
                    ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                    sub_001E3100(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(7, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842220);
                    ctx->SetU64(6, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                    sub_001E2D60(ctx, ram);
                    ctx->SetU64(6, (ulong)(int)3);
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842236);
                    ctx->SetS32(5, (int)32);
                    sub_001E2C90(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(int)3);
                    ctx->SetU64(31, (ulong)(int)1842252);
                    ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                    sub_001E3100(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(7, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842272);
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                    sub_001E2D60(ctx, ram);
                    // The two sub_001E3090 steps use selectors 3 and then 1. The step for 1 is
                    // finished after the branch, where register 4 still holds 1 for sub_001E3100
                    // and register 16 holds the sub_001E3090 result.
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842284);
                    ctx->SetU64(5, (ulong)(int)3);
                    sub_001E3090(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(int)3);
                    ctx->SetU64(31, (ulong)(int)1842300);
                    ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                    sub_001E3100(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842316);
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                    sub_001E30B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842328);
                    ctx->SetS32(5, (int)1);
                    sub_001E3090(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(4, (int)1);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                    // Register 2 still holds 16 from before the branch, so this comparison tests
                    // for a value of 16.
                    if (ctx->GetU64(19) == (ulong)(ctx->GetU64(2)))
                    {
                        ctx->SetS32(6, (int)2);
                        ctx->SetU64(31, (ulong)(int)1842360);
                        ctx->SetS32(5, (int)16);
                        sub_001E2C90(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(4, (int)2);
                        ctx->SetU64(31, (ulong)(int)1842376);
                        ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                        sub_001E3100(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(7, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(int)1842396);
                        ctx->SetU64(6, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                        sub_001E2D60(ctx, ram);
                        ctx->SetU64(6, (ulong)(int)4);
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(int)1842412);
                        ctx->SetS32(5, (int)16);
                        sub_001E2C90(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(4, (ulong)(int)4);
                        ctx->SetU64(31, (ulong)(int)1842428);
                        ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                        sub_001E3100(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(7, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(6, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(int)1842448);
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                        sub_001E2D60(ctx, ram);
                        // Mirrors the 32 path, with selectors 2 and 4 in place of 3 and 1. The
                        // final sub_001E3090 result, for 4, is left in register 16 with register 4
                        // set to 4 for the shared tail.
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(int)1842460);
                        ctx->SetU64(5, (ulong)(int)2);
                        sub_001E3090(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(4, (ulong)(int)2);
                        ctx->SetU64(31, (ulong)(int)1842476);
                        ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                        sub_001E3100(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(int)1842492);
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                        sub_001E30B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(int)1842504);
                        ctx->SetU64(5, (ulong)(int)4);
                        sub_001E3090(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(4, (ulong)(int)4);
                    }
                    else
                    {
                        // Any value other than 32 or 16 goes to the fallback step.
                        handled = false;
                    }
                }
                if (handled)
                {
                    // Completes the last step of either path. sub_001E3100 runs on the selector
                    // left in register 4 and the second argument, then sub_001E30B0 runs on the
                    // local area, register 16 and that result.
                    ctx->SetU64(31, (ulong)(int)1842520);
                    ctx->SetU64(5, ctx->GetU64(20) + (ulong)(ctx->GetU64(0)));
                    sub_001E3100(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842536);
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                    sub_001E30B0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                }
                else
                {
                    // The fallback calls sub_001E2C90 with the first argument (still in register 4
                    // from before the comparison), the current value and 0. It then calls
                    // sub_001E2D60 with the local area, that result, register 18 and 0.
                    ctx->SetU64(5, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842556);
                    ctx->SetU64(6, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                    sub_001E2C90(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(int)1842576);
                    ctx->SetU64(7, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                    sub_001E2D60(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                }
                // Both paths leave the current value in register 5, so sub_001E2B78 gets the first
                // argument and the current value.
                ctx->SetU64(31, (ulong)(int)1842588);
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                sub_001E2B78(ctx, ram);
                ctx->SetU64(31, (ulong)(int)1842596);
                ctx->SetU64(4, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                sub_001E2A70(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842608);
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                // The result of sub_001E29F8 is used as a 2-bit field index into the first
                // argument's word at offset 4. Only indices below 4 read the field; the comparison
                // is signed, so negative indices also pass.
                sub_001E29F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetS64(4)) < ((long)(int)4) ? (ulong)1 : 0);
                if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
                {
                    // The index is doubled into a bit shift, and the field is extracted as (word &
                    // (3 << shift)) >> shift. For index 2 and word 0x2C, the mask is 0x30, giving
                    // 0x20 >> 4 = 2. The shift uses only its low 5 bits, and register 16 receives
                    // 0–3.
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << (int)1));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(int)4)));
                    ctx->SetS32(3, (int)(ctx->GetU32(21) << (int)(ctx->GetU32(4) & 31)));
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)(ctx->GetU64(3)));
                    ctx->SetS32(16, (int)(ctx->GetS32(2) >> (int)(ctx->GetU32(4) & 31)));
                }
                else
                {
                    // An index of 4 or more makes 3 the field value.
                    ctx->SetS32(16, (int)3);
                }
                // The same lookup is repeated for register 18 against the local area, this time to
                // choose the field to write.
                ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842660);
                ctx->SetU64(5, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                sub_001E2B78(ctx, ram);
                ctx->SetU64(31, (ulong)(int)1842668);
                ctx->SetU64(4, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                sub_001E2A70(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842680);
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
                sub_001E29F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetS64(4)) < ((long)(int)4) ? (ulong)1 : 0);
                bool inRange = ctx->GetU64(2) != (ulong)(ctx->GetU64(0));
                // The shift is computed before the range test but is used only when the index is
                // in range.
                ctx->SetS32(4, (int)(ctx->GetU32(4) << (int)1));
                if (inRange)
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)4)));
                    ctx->SetS32(2, (int)(ctx->GetU32(21) << (int)(ctx->GetU32(4) & 31)));
                    // NOR with register 0 inverts the shifted mask, so the target 2-bit field is
                    // cleared and the value from register 16 is ORed in. With shift 4, a stored
                    // 0xFF and a value of 2 gives (0xFF & ~0x30) | 0x20 = 0xEF. An index of 4 or
                    // more leaves the word untouched.
                    ctx->SetU64(2, ~(ctx->GetU64(0) | (ulong)(ctx->GetU64(2))));
                    ctx->SetS32(4, (int)(ctx->GetU32(16) << (int)(ctx->GetU32(4) & 31)));
                    ctx->SetU64(3, ctx->GetU64(3) & (ulong)(ctx->GetU64(2)));
                    ctx->SetU64(3, ctx->GetU64(3) | (ulong)(ctx->GetU64(4)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)4), (System.UInt32)ctx->GetU32(3));
                }
                ctx->SetU64(5, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(int)1842736);
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                // sub_001E3030, given the first argument and the current value, supplies the next
                // value. The loop ends when it returns zero.
                sub_001E3030(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
                more = ctx->GetU64(19) != (ulong)(ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
            } while (more);
        }
        // After the loop, the local area goes to sub_001E2B48 with the first argument, and then to
        // sub_001E2B20 with 2.
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(int)1842760);
        ctx->SetU64(5, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(int)1842772);
        ctx->SetS32(5, (int)2);
        sub_001E2B20(ctx, ram);
        // The restores mirror the saves at the same offsets. Register 31 is reloaded from offset
        // 64 before the frame is released, and its value is passed to OnReturn.
        ctx->SetVec(16, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)160)));
        ctx->SetVec(17, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)144)));
        ctx->SetVec(18, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)128)));
        ctx->SetVec(19, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)112)));
        ctx->SetVec(20, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)96)));
        ctx->SetVec(21, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)80)));
        ctx->SetU64(31, (ulong)Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)64)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)176);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// start: 0x001C1E78
    public static void sub_001C1E78(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // As in the method above, a true result from CheckEntry skips the body without allocating
        // a frame.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001C1E78, ctx, ram)) return;
        // Allocates a 48-byte frame: register 31 goes at offset 0, register 17 at 16 and register
        // 16 at 32. Each is restored from the same slot before returning.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)32), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)16), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(17));
        // Register 16 keeps the first argument, the base for the reads at offsets 0 and 36–52.
        // Register 17 keeps the second argument, which is passed to calls and ORed into the flag
        // test.
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (System.UInt64)ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(int)1842840);
        ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        sub_001E2A70(ctx, ram);
        bool done = false;
        // The flag test ORs the word at the first argument with the second argument. If the bit
        // worth 16 is set, the combined value must be exactly 16, or the result is 0. For example,
        // a word of 32 and an argument of 16 give 48, which has that bit set but is not 16, so 0
        // is returned.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetU64(3, ctx->GetU64(17) | (ulong)(ctx->GetU64(3)));
        ctx->SetU64(2, ctx->GetU64(3) & (ulong)(int)16);
        if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)16);
            if (ctx->GetU64(3) != (ulong)(ctx->GetU64(2)))
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
                done = true;
            }
        }
        if (!done)
        {
            // The bit worth 32 follows the same rule: any other bit alongside it gives 0. A
            // combined value of exactly 16 or 32, or one with neither bit set, goes on to the next
            // check.
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)(int)32);
            if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)32);
                if (ctx->GetU64(3) != (ulong)(ctx->GetU64(2)))
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
                    done = true;
                }
            }
        }
        if (!done)
        {
            // Checks the words at offsets 40, 44, 48 and 52 in that order. At the first non-zero
            // one, register 3 takes the word at offset 36. When all four are zero, the method
            // returns 1 without any further call.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)40)));
            if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)36)));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)44)));
                if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)36)));
                }
                else
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)48)));
                    if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)36)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)52)));
                        if (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)1);
                            done = true;
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)36)));
                        }
                    }
                }
            }
        }
        if (!done)
        {
            // Register 5 becomes 4 minus the offset-36 word, or 0 when that word is 0; for a word
            // of 1 it is 3. A non-zero amount sends the second argument and the amount through
            // sub_001E30E0 and uses that result. A zero amount keeps the second argument itself.
            ctx->SetU64(5, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
            if (ctx->GetU64(3) != (ulong)(ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)4);
                ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            }
            ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
            if (ctx->GetU64(5) != (ulong)(ctx->GetU64(0)))
            {
                ctx->SetU64(31, (ulong)(int)1842972);
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
                sub_001E30E0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
            }
            // The value selects one of the four words: 2 reads offset 52, 1 reads 48, 4 reads 44
            // and 8 reads 40. The result is that word with bit 0 flipped, so a stored 1 yields 0
            // and a stored 0 yields 1. Any other value returns 1.
            ctx->SetS32(2, (int)2);
            if (ctx->GetU64(4) == (ulong)(ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)52)));
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            }
            else
            {
                // Values below 3 other than 1 and 2, including 0 and negatives, keep the 1 just
                // loaded into register 2 as the result.
                ctx->SetU64(2, (ctx->GetS64(4)) < ((long)(int)3) ? (ulong)1 : 0);
                if (ctx->GetU64(2) != (ulong)(ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)1);
                    if (ctx->GetU64(4) == (ulong)(ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)48)));
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)4);
                    if (ctx->GetU64(4) == (ulong)(ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)44)));
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)8);
                        if (ctx->GetU64(4) != (ulong)(ctx->GetU64(2)))
                        {
                            ctx->SetS32(2, (int)1);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)40)));
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                        }
                    }
                }
            }
        }
        // Register 2 carries the result through the restores, which change only registers 16, 17,
        // 31 and 29.
        ctx->SetVec(16, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)32)));
        ctx->SetVec(17, (System.Runtime.Intrinsics.Vector128<uint>)Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)16)));
        ctx->SetU64(31, (ulong)Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + (int)48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
