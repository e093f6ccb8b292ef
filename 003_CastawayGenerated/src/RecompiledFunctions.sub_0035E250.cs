/*
 * Computes a float result in $f0 from the float argument in $f12, using a 112-byte stack frame and
 * the saved registers $s0, $s1, $f20 and $f21. It first calls sub_0035FCE0 and keeps that call's
 * $f0 result in $f21. That value is returned unless the word at $s1-11344 is not -1, sub_00360C18
 * returns zero, and the argument is below zero. In that case a record is built at $sp and passed
 * through sub_003583B8, sub_003609C8, sub_0047C2E0 and sub_003580C8, and $f0 is left as those
 * calls leave it.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // sub_0035E250 @ 0x0035E250
    public static unsafe void sub_0035E250(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function exits before the frame is reserved, so
        // nothing below runs and no register is restored.
        if (RuntimeDispatcher.CheckEntry(0x35E250, ctx, ram)) return;
        // The frame holds a local record at 0x00–0x20 and the saved registers at 0x30–0x68.
        ctx->SetS32(29, ctx->GetS32(29) - 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u /*0x60*/, ctx->GetFpuBits(20) /*$f20*/);
        // The argument is kept in $f20 so it survives the calls and can be passed in $f12 again
        // later.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12) /*$f12*/);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u /*0x40*/, ctx->GetU64(17) /*$s1*/);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u /*0x30*/, ctx->GetU64(16) /*$s0*/);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u /*0x68*/, ctx->GetFpuBits(21) /*$f21*/);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u /*0x50*/, ctx->GetU64(31) /*$ra*/);
        // $ra is set before each call so the callee's return goes to the matching address.
        ctx->SetU64(31, 0x35E274uL);
        // $s1 holds the base that is used at 0x4E0000-11344, read here and again after
        // sub_003583B8.
        ctx->SetS32(17, 0x4E0000);
        sub_0035FCE0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)-11344)) /*0xffffd3b0*/));
        ctx->SetS32(2, -1 /*0xffffffff*/);
        // If the word read here is -1, every later call is skipped and the function returns $f21.
        bool __condition1 = ctx->GetU64(16) /*$s0*/ == ctx->GetU64(2) /*$v0*/;
        ctx->SetFpuBits(21, ctx->GetFpuBits(0) /*$f0*/);
        bool __resultInF0 = false;
        bool __returnAddressLoaded = false;
        if (!__condition1)
        {
            ctx->SetU64(31, 0x35E28CuL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20) /*$f20*/);
            sub_00360C18(ctx, ram);
            bool __condition2 = ctx->GetU64(2) /*$v0*/ != ctx->GetU64(0) /*$zero*/;
            // $f0 is set to $f21 first, so a nonzero result from sub_00360C18 returns the first
            // call's value.
            ctx->SetFpuBits(0, ctx->GetFpuBits(21) /*$f21*/);
            if (__condition2)
            {
                __resultInF0 = true;
            }
            else
            {
                // Zero bits give +0.0, so the branch below runs only when the argument compares
                // less than 0.0.
                ctx->SetFpuBits(0, ctx->GetU32(0) /*$zero*/);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                bool __condition3 = !ctx->Cop1Condition;
                ctx->SetS32(2, 0x4E0000);
                if (!__condition3)
                {
                    // The record gets word 1 at offset 0, the address 0x4E0000-12592 at offset 4,
                    // and zero at offset 0x20.
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, ctx->GetS32(2) - 12592);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) /*$sp*/, ctx->GetU32(3) /*$v1*/);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) /*$sp*/ + 4u /*0x4*/, ctx->GetU32(2) /*$v0*/);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20) /*$f20*/);
                    ctx->SetU64(31, 0x35E2C4uL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) /*$sp*/ + 32u /*0x20*/, ctx->GetU32(0) /*$zero*/);
                    sub_003583B8(ctx, ram);
                    // The $v0 result of sub_003583B8 is stored twice, at offsets 8 and 16.
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) /*$sp*/ + 8u /*0x8*/, ctx->GetU64(2) /*$v0*/);
                    bool __condition4 = ctx->GetU64(16) /*$s0*/ != ctx->GetU64(0) /*$zero*/;
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) /*$sp*/ + 16u /*0x10*/, ctx->GetU64(2) /*$v0*/);
                    // Offset 0x18 gets zero when the word read into $s0 was zero, and otherwise
                    // the doubleword at 0x4E0000-12584.
                    if (!__condition4)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) /*$zero*/ + ctx->GetU64(0) /*$zero*/);
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) /*$sp*/ + 24u /*0x18*/, ctx->GetU64(2) /*$v0*/);
                    }
                    else
                    {
                        ctx->SetS32(2, 0x4E0000);
                        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-12584)) /*0xffffced8*/));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) /*$sp*/ + 24u /*0x18*/, ctx->GetU64(3) /*$v1*/);
                    }
                    // The global word is read again, because the calls in between may have changed
                    // it.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)-11344)) /*0xffffd3b0*/));
                    ctx->SetS32(2, 2);
                    bool __writeDefaultCode = true;
                    // A value of 2 skips sub_003609C8 and goes straight to the write of 33.
                    // Otherwise a zero result from sub_003609C8 also leads to that write.
                    if (ctx->GetU64(3) /*$v1*/ != ctx->GetU64(2) /*$v0*/)
                    {
                        ctx->SetU64(31, 0x35E300uL);
                        // $a0 points sub_003609C8 at the record on the stack.
                        ctx->SetU64(4, ctx->GetU64(29) /*$sp*/ + ctx->GetU64(0) /*$zero*/);
                        sub_003609C8(ctx, ram);
                        bool __condition6 = ctx->GetU64(2) /*$v0*/ != ctx->GetU64(0) /*$zero*/;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 32u /*0x20*/)) /*0x20($sp)*/);
                        __writeDefaultCode = !__condition6;
                    }
                    if (__writeDefaultCode)
                    {
                        ctx->SetU64(31, 0x35E310uL);
                        sub_0047C2E0(ctx, ram);
                        ctx->SetS32(3, 33 /*0x21*/);
                        // 33 is stored at the address returned by sub_0047C2E0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) /*$v0*/, ctx->GetU32(3) /*$v1*/);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 32u /*0x20*/)) /*0x20($sp)*/);
                    }
                    // A nonzero word at offset 0x20 is written through a second address from
                    // sub_0047C2E0.
                    if (ctx->GetU64(2) /*$v0*/ != ctx->GetU64(0) /*$zero*/)
                    {
                        ctx->SetU64(31, 0x35E32CuL);
                        sub_0047C2E0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 32u /*0x20*/)) /*0x20($sp)*/);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) /*$v0*/, ctx->GetU32(3) /*$v1*/);
                    }
                    ctx->SetU64(31, 0x35E33CuL);
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 24u /*0x18*/)) /*0x18($sp)*/);
                    sub_003580C8(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 80u /*0x50*/)) /*0x50($sp)*/);
                    // Setting these flags stops the shared exit from replacing $f0 with $f21 and
                    // from loading $ra a second time.
                    __resultInF0 = true;
                    __returnAddressLoaded = true;
                }
            }
        }
        if (!__resultInF0)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(21) /*$f21*/);
        }
        if (!__returnAddressLoaded)
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 80u /*0x50*/)) /*0x50($sp)*/);
        }
        // Saved registers are restored and the frame is released before OnReturn receives the
        // return address.
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 64u /*0x40*/)) /*0x40($sp)*/);
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 48u /*0x30*/)) /*0x30($sp)*/);
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 104u /*0x68*/)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) /*$sp*/ + 96u /*0x60*/)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
