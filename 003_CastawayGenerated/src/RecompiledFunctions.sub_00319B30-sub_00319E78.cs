/*
 * Two routines work on a MIPS register file held in ctx and a flat memory block in ram, using the
 * usual convention: register 29 is the stack pointer, 31 the return address, 4–7 the arguments, 2
 * the result, and 0 always reads zero. sub_00319B30 builds buffer pairs on its stack through
 * sub_00248D10 and sub_001C5470. It probes some of them with sub_001E2BA0 to build a bit mask,
 * maps the mask through a word table to a small code that it returns, and finally calls a function
 * with second argument 2 on every buffer. sub_00319E78 reads two signed bytes and two bounds, gets
 * two byte pairs from sub_00248B20, and returns 1 when an in-range pair leads to a byte with bit
 * 0x20 set. Both methods start with RuntimeDispatcher.CheckEntry and leave through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;

#nullable disable
#pragma warning disable CS0164 // Label is defined but never used

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one argument in register 4 and returns in register 2 a code from 0 to 8, chosen by the
    /// mask that builds up in register 21.
    /// </summary>
    public static void sub_00319B30(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call here, before any frame is reserved or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x00319B30U, ctx, ram))
        {
            return;
        }
        // Reserves a 640-byte frame, since 0xFFFFFD80 is -640. The +640 at the end and the save
        // offsets 480–624 must stay in step with this value.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFD80U));
        ctx->SetS32(2, unchecked((int)0x00510000U));
        // Callee-saved registers 16–23 and 30 are stored as full 128-bit values and register 31 as
        // 64 bits. Each is read back from the same offset before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(19));
        // Register 18 becomes 0x510000 + 0x7A6 = 0x5107A6, the base for the third argument of the
        // sub_00248D10 calls.
        ctx->SetS32(18, unchecked((int)0x00510000U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(20));
        ctx->SetS32(18, ctx->GetS32(18) + 0x7A6);
        // Register 19 keeps the incoming argument for every sub_00248D10 call. Adding register 0
        // is a plain copy, because register 0 always reads zero.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 20 keeps the word at 0x510000 - 0x5960 = 0x50A6A0, which is the second argument
        // of every sub_001C5470 call.
        ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 0x5960U)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(17));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(21));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 480u, ctx->GetU64(31));
        // Each call in this method is preceded by loading register 31 with the address that
        // follows it.
        ctx->SetU64(31, 0x319B88U);
        // Register 22 starts at 0 and becomes nonzero only through the first probe sequence below.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // First pair: sub_00248D10 receives (sp, argument, 0x5107A6), then sub_001C5470 receives
        // (sp+16, the word, sp).
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319B98U);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        // The next four pairs repeat this pattern. Their third arguments are 0x5107A6 -3, +9, +6
        // and -6, and their buffer pairs sit at sp+80/96, 160/176, 240/256 and 320/336.
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        ctx->SetS32(6, ctx->GetS32(18) + -3);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319BACU);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319BBCU);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        ctx->SetS32(6, ctx->GetS32(18) + 9);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319BD0U);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319BE4U);
        // Register 30 keeps sp+176, the second buffer of the third pair, for the later probes and
        // closing calls.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 240);
        ctx->SetS32(6, ctx->GetS32(18) + 6);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319BF8U);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 256);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319C0CU);
        // Register 23 keeps sp+256, the second buffer of the fourth pair.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(29) + 320);
        ctx->SetS32(6, ctx->GetS32(18) + -6);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319C20U);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 336);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319C34U);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        // Register 18 now keeps sp+336, replacing the 0x5107A6 base, which is no longer needed
        // after the fifth pair.
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319C44U);
        ctx->SetS32(5, 16);
        // Probe sequence A calls sub_001E2BA0 on (sp+336, 16). Only if that returns zero does it
        // call (sp+256, 4), and only if that is zero does it call (sp+256, 32). Register 22
        // becomes 1 only when all three calls return zero.
        sub_001E2BA0(ctx, ram);
        var v0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        if (!v0)
        {
            ctx->SetU64(31, 0x319C54U);
            ctx->SetS32(5, 4);
            sub_001E2BA0(ctx, ram);
            var v1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            if (!v1)
            {
                ctx->SetU64(31, 0x319C64U);
                ctx->SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                ctx->SetU64(22, unchecked((ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0)));
            }
        }
        var v2 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 400);
        // With register 22 set, register 21 becomes 1 if sub_001E2BA0(sp+16, 16) is nonzero.
        // Otherwise it becomes 1 if sub_001E2BA0(sp+256, 8) is nonzero, and 4 if both are zero.
        // With register 22 clear, register 21 stays 0.
        if (!v2)
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x319C7CU);
            ctx->SetS32(5, 16);
            sub_001E2BA0(ctx, ram);
            var v3 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, 1);
            if (!v3)
            {
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 0x319C90U);
                ctx->SetS32(5, 8);
                sub_001E2BA0(ctx, ram);
                var v4 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(21, 1);
                if (!v4)
                {
                    ctx->SetS32(21, 4);
                }
            }
            ctx->SetS32(16, ctx->GetS32(29) + 400);
        }
        // A sixth buffer is built at sp+400 with third argument 0x5107A9. It is passed to
        // sub_00248C08 together with sp+320, then given the call with 2, and is not used after
        // that.
        ctx->SetS32(6, unchecked((int)0x00510000U));
        ctx->SetS32(6, ctx->GetS32(6) + 0x7A9);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319CB8U);
        // Register 22 is cleared again so that probe sequence B starts from zero.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 320);
        ctx->SetU64(31, 0x319CC4U);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319CD0U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 416);
        ctx->SetS32(6, ctx->GetS32(29) + 320);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319CE4U);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sp+416 is built from sp+320 and handed to sub_001E2B48 with sp+336. It then gets the
        // call with 2 and is not used again.
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319CF0U);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319CFCU);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319D08U);
        ctx->SetS32(5, 16);
        // Probe sequence B mirrors sequence A. It tests sp+336 with 16, then sp+176 with 2 and
        // then with 32. Register 22 is again 1 only when all three calls return zero.
        sub_001E2BA0(ctx, ram);
        var v5 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        if (!v5)
        {
            ctx->SetU64(31, 0x319D18U);
            ctx->SetS32(5, 2);
            sub_001E2BA0(ctx, ram);
            var v6 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            if (!v6)
            {
                ctx->SetU64(31, 0x319D28U);
                ctx->SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                ctx->SetU64(22, unchecked((ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0)));
            }
        }
        var v7 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        // With register 22 set, bit 2 is ORed into register 21 when sub_001E2BA0(sp+96, 16) is
        // nonzero, or when that is zero and sub_001E2BA0(sp+176, 1) is nonzero. Bit 8 is ORed only
        // when both calls return zero.
        if (!v7)
        {
            ctx->SetU64(31, 0x319D3CU);
            ctx->SetS32(5, 16);
            sub_001E2BA0(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(21, ctx->GetU64(21) | 2UL);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, 0x319D50U);
                ctx->SetS32(5, 1);
                sub_001E2BA0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(21, ctx->GetU64(21) | 8UL);
                }
                else
                {
                    ctx->SetU64(21, ctx->GetU64(21) | 2UL);
                }
            }
        }
        // Register 21 can now be 0, 1 or 4, optionally with 2 or 8 ORed in, so its largest value
        // is 12. A value of 0 skips the table and yields 0 through block_17.
        var v8 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(21) + -1);
        if (!v8)
        {
            // Register 21 values from 1 to 12 give table indices 0–11 and read the table. Any
            // larger value falls to block_17.
            ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(3) < 12UL) ? 1 : 0)));
            var v9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004E0000U));
            if (!v9)
            {
                // The table starts at 0x4E0000 + 0xFFFF9370 = 0x4D9370, and each index adds 4
                // bytes. For example, register 21 = 6 (4|2) reads the word at 0x4D9370 + 20 =
                // 0x4D9384.
                ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFF9370U));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                // The loaded word is a code address. Each listed address maps to one constant in
                // register 16. Any other address goes to RuntimeDispatcher.JumpIndirect, and the
                // method then returns at once, skipping the register restore below.
                switch (ctx->GetU32(4))
                {
                    case 0x319D88U:
                        goto block_9;
                    case 0x319D90U:
                        goto block_10;
                    case 0x319D98U:
                        goto block_11;
                    case 0x319DA0U:
                        goto block_12;
                    case 0x319DA8U:
                        goto block_13;
                    case 0x319DB0U:
                        goto block_14;
                    case 0x319DB8U:
                        goto block_15;
                    case 0x319DC0U:
                        goto block_16;
                    case 0x319DC8U:
                        goto block_17;
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
                block_9:
                ctx->SetS32(16, 1);
                goto bb_0x319DCC;
                block_10:
                ctx->SetS32(16, 7);
                goto bb_0x319DCC;
                block_11:
                ctx->SetS32(16, 8);
                goto bb_0x319DCC;
                block_12:
                ctx->SetS32(16, 2);
                goto bb_0x319DCC;
                block_13:
                ctx->SetS32(16, 3);
                goto bb_0x319DCC;
                block_14:
                ctx->SetS32(16, 6);
                goto bb_0x319DCC;
                block_15:
                ctx->SetS32(16, 4);
                goto bb_0x319DCC;
                block_16:
                ctx->SetS32(16, 5);
                goto bb_0x319DCC;
            }
        }
        // block_17 is reached from the last listed address and whenever register 21 is 0 or out of
        // range. In both cases the result is 0.
        block_17:
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Every path that reaches this point holds the result in register 16. As a callee-saved
        // register, it keeps its value across the ten closing calls.
        bb_0x319DCC:
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319DD8U);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 320);
        ctx->SetU64(31, 0x319DE4U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319DF0U);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 240);
        ctx->SetU64(31, 0x319DFCU);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319E08U);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x319E14U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(31, 0x319E20U);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetU64(31, 0x319E2CU);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x319E38U);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319E44U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // The result is copied to register 2 before the saved registers are reloaded from the same
        // frame offsets used at entry.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 480u));
        ctx->SetS32(29, ctx->GetS32(29) + 640);
        // The frame is already released, and control returns through OnReturn to the address
        // restored from sp+480.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    /// <summary>
    /// Takes in register 5 a pointer to two signed bytes and returns 1 or 0 in register 2.
    /// </summary>
    public static void sub_00319E78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00319E78U, ctx, ram))
        {
            return;
        }
        // Reserves a 128-byte frame. Registers 16–20 are saved at 48–112 and register 31 at 32,
        // while the two buffers passed to sub_00248B20 start at sp and sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF80U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Registers 16 and 20 hold 0x510000 so that the word at 0x50A6A0 can be reloaded as the
        // first argument of each sub_001E4xxx call.
        ctx->SetS32(16, unchecked((int)0x00510000U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 0x5960U)));
        // Register 17 keeps the byte pointer from argument register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 0x319EA8U);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E4378(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 0x5960U)));
        ctx->SetU64(31, 0x319EB4U);
        // Register 18 gets the result of sub_001E4378, and register 19 gets the result of
        // sub_001E4380. These act as the bounds in the checks below.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);
        // sub_00248B20 receives (sp, register 18 - b0, b1, 1), where b0 and b1 are the two input
        // bytes read as signed values. For example, register 18 = 10, b0 = 3 and b1 = 2 give the
        // arguments 7 and 2.
        ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17))));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U)));
        ctx->SetS32(7, 1);
        ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(5));
        ctx->SetU64(31, 0x319ED0U);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        // The call on sp+16 passes each of those values minus one, which is 6 and 1 in the same
        // example. Register 16 keeps sp+16.
        ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetS32(6, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1U)));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(5));
        ctx->SetS32(7, 1);
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetU64(31, 0x319EF4U);
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        sub_00248B20(ctx, ram);
        // The first check requires 0 ≤ byte ≤ bound - 1, comparing the byte at sp against register
        // 18 and the byte at sp+1 against register 19. For example, with register 18 = 10, a byte
        // of 9 passes and a byte of 10 fails.
        ctx->SetS32(3, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))));
        var v0 = ctx->GetS64(3) < 0L;
        ctx->SetS32(2, ctx->GetS32(18) + -1);
        if (!v0)
        {
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0)));
            var v1 = ctx->GetU64(2) != ctx->GetU64(0);
            // The byte at sp+16 is loaded before the branch, so the jump to bb_0x319F48 already
            // has it in register 5.
            ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16U)));
            if (v1)
            {
                goto bb_0x319F48;
            }
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1U)));
            // Shifting left 24 and then arithmetically right 24 sign-extends the zero-extended
            // byte, giving the same value as the sbyte reads elsewhere.
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 24));
            ctx->SetS32(3, ctx->GetS32(2) >> 24);
            var v2 = ctx->GetS64(3) < 0L;
            ctx->SetS32(2, ctx->GetS32(19) + -1);
            if (v2)
            {
                goto bb_0x319F48;
            }
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0)));
            var v3 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 0x5960U)));
            if (v3)
            {
                goto bb_0x319F48;
            }
            ctx->SetU64(31, 0x319F34U);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_001E4758(word, sp) returns an address. If bit 0x20 of the byte there is set,
            // control goes straight to the result-1 path; if it is clear, control moves on to
            // check the second pair.
            sub_001E4758(ctx, ram);
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
            ctx->SetU64(3, ctx->GetU64(3) & 32UL);
            var v4 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (v4)
            {
                goto bb_0x319F90;
            }
        }
        // This point is reached when the byte at sp is negative or the flag test fails, and the
        // byte at sp+16 is then loaded for the second check.
        ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16U)));
        bb_0x319F48:
        var v5 = ctx->GetS64(5) < 0L;
        ctx->SetS32(2, ctx->GetS32(18) + -1);
        if (v5)
        {
            goto bb_0x319FAC;
        }
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0)));
        var v6 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (v6)
        {
            goto bb_0x319FB0;
        }
        ctx->SetS32(3, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17U)));
        var v7 = ctx->GetS64(3) < 0L;
        ctx->SetS32(2, ctx->GetS32(19) + -1);
        if (v7)
        {
            goto bb_0x319FB0;
        }
        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto bb_0x319FB0;
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 0x5960U)));
        ctx->SetU64(31, 0x319F80U);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E4758(ctx, ram);
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(3, ctx->GetU64(3) & 32UL);
        var v8 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (v8)
        {
            goto bb_0x319FAC;
        }
        // On the success path, both buffers get the call with 2, then register 2 is set to 1.
        bb_0x319F90:
        ctx->SetU64(31, 0x319F98U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319FA4U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, 1);
        goto bb_0x319FC8;
        // bb_0x319FAC reloads register 4 with sp+16 for paths that arrive without it. bb_0x319FB0
        // runs the same two calls and returns 0.
        bb_0x319FAC:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        bb_0x319FB0:
        ctx->SetU64(31, 0x319FB8U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x319FC4U);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        bb_0x319FC8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
