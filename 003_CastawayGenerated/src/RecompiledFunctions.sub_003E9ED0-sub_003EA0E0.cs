/*
 * Holds static methods that each operate on a shared CpuContext register file and a raw RAM block.
 * Each method reads its arguments from numbered registers: pointers in 4 and 5, floats in 12 to
 * 14. Results are written into records those pointers reach through Ps2Memory. Every method first
 * passes its own address to RuntimeDispatcher.CheckEntry and returns at once if that returns true;
 * otherwise it ends by handing register 31 to RuntimeDispatcher.OnReturn. Methods that call others
 * open a frame below register 29, save register 31 and the registers they reuse, then reload them
 * before returning. Most fill fixed record offsets with constants or copied words; one
 * interpolates between two floats.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;


namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    // sub_003E9ED0 @ 0x003E9ED0 - size=0x78
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003E9ED0(CpuContext* ctx, byte* ram)
    {
        // The number is this method's own address in decimal (0x3E9ED0 = 4103888). When CheckEntry
        // returns true the whole body is skipped, including the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(4103888u, ctx, ram))
        {
            return;
        }

        // 003e9ed0
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 0 reads as zero, so OR-ing a literal into it just loads that literal; the shift
        // and OR pairs that follow assemble a 64-bit constant in register 3 piece by piece.
        ctx->SetU64(3, ctx->GetU64(0) | 55316ul);
        ctx->SetU64(3, ctx->GetU64(3) << 21);
        ctx->SetU64(3, ctx->GetU64(3) | 60032ul);
        ctx->SetU64(3, ctx->GetU64(3) << 26);
        // Register 4 is built the same way: the literal is shifted into bit 46 and above, then the
        // low bits are ORed in.
        ctx->SetU64(4, ctx->GetU64(0) | 49321ul);
        ctx->SetU64(4, ctx->GetU64(4) << 46);
        ctx->SetU64(4, ctx->GetU64(4) | 32784ul);
        ctx->SetS32(6, 1042);
        ctx->SetS32(2, 1572864);
        // store.64 $v1, 8($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU64(3));
        // Only bits 19 and 20 of the incoming value in register 5 survive this mask (1572864 =
        // 0x180000).
        ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
        // store.64 $a0, 160($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 160u, ctx->GetU64(4));
        // store.64 $a2, 168($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 168u, ctx->GetU64(6));
        // 003e9f28
        bool branchCond_0 = ctx->GetU64(5) == ctx->GetU64(0);
        // store.64 $zero, 0($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7), ctx->GetU64(0));
        if (!branchCond_0)
        {
            ctx->SetS32(2, 0);
            ctx->SetS32(3, 352321536);
            ctx->SetS32(2, ctx->GetS32(2) + 5600);
        }
        else
        {
            // 003e9f38
            ctx->SetS32(2, 0);
            ctx->SetS32(3, 352321536);
            ctx->SetS32(2, ctx->GetS32(2) + 5600);
        }
        // 003e9f3c
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // Register 2 now holds 5600 >> 3 = 700, which is ORed with 352321536 to give 352322236.
        // The left-then-right 32-bit shift on the unsigned value clears the upper half, so offset
        // 176 receives a zero-extended 32-bit word.
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetU64(2, ctx->GetU64(2) >> 32);
        // store.64 $v0, 176($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 176u, ctx->GetU64(2));
        // 003e9f40
        // store.64 $zero, 184($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 184u, ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E9F48 @ 0x003E9F48 - size=0x88
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003E9F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4104008u, ctx, ram))
        {
            return;
        }

        // 003e9f48
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        // lh $v0, 364($t1)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 364u));
        // 003e9f54
        bool branchCond_1 = ctx->GetS64(2) <= 0L;
        // Register 5 is the loop index, starting at zero. The signed 16-bit count at offset 364 of
        // the record in register 9 decides whether the loop runs at all, so a zero or negative
        // count writes nothing.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 003e9f58
        if (!branchCond_1)
        {
            // These constants are loaded once, before the loop, and written unchanged into every
            // element; each has its low bits ORed in just below.
            ctx->SetS32(10, 1845559296);
            ctx->SetS32(8, 1613758464);
            ctx->SetS32(7, 1814036480);
            ctx->SetS32(6, 1863319552);
            ctx->SetU64(10, ctx->GetU64(10) | 32768ul);
            ctx->SetU64(8, ctx->GetU64(8) | 32769ul);
            // 003e9f78
            ctx->SetU64(7, ctx->GetU64(7) | 32833ul);
            // 003e9f84
            ctx->SetU64(6, ctx->GetU64(6) | 49201ul);
            // 003e9f90
            ctx->SetS32(11, 385875968);
            // lw $a0, 416($t1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 416u));
            // Walks an array of element pointers whose base is read from offset 416. For index i
            // it reads the pointer at base + 4*i and fills seven 32-bit fields of that element:
            // offsets 0, 8, 204, 720 and 756 from the constants, and 760 and 764 with zero.
            while (true)
            {
                // 003e9f98
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                // The address is formed from the index before this increment, so the first pass
                // uses slot 0 and the comparison below tests the advanced index; with a count of
                // 3, slots 0, 1 and 2 are filled.
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                // lw $v1, 0($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // 003e9fa4
                // store.32 $zero, 764($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 764u, ctx->GetU32(0));
                // store.32 $t2, 0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(10));
                // store.32 $t0, 8($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(8));
                // store.32 $a3, 204($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 204u, ctx->GetU32(7));
                // store.32 $a2, 720($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 720u, ctx->GetU32(6));
                // store.32 $t3, 756($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 756u, ctx->GetU32(11));
                // store.32 $zero, 760($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 760u, ctx->GetU32(0));
                // lh $v0, 364($t1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 364u));
                // 003e9fe0
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                // The count and the array base are re-read from the record on every pass, so the
                // loop stops as soon as the index is no longer below the count currently stored at
                // offset 364.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // lw $a0, 416($t1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 416u));
            }
        }
        // 003e9fe8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E9FD0 @ 0x003E9FD0 - size=0x8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003E9FD0(CpuContext* ctx, byte* ram)
    {
        // Does no work beyond the entry check and returns straight to the address in register 31;
        // the two methods after it have the same shape.
        if (RuntimeDispatcher.CheckEntry(4104144u, ctx, ram))
        {
            return;
        }

        // 003e9fd0
        // 003e9fd4
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E9FD8 @ 0x003E9FD8 - size=0x8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003E9FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4104152u, ctx, ram))
        {
            return;
        }

        // 003e9fd8
        // 003e9fdc
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E9FE0 @ 0x003E9FE0 - size=0x8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003E9FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4104160u, ctx, ram))
        {
            return;
        }

        // 003e9fe0
        // 003e9fe4
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E9FE8 @ 0x003E9FE8 - size=0x2c
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003E9FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4104168u, ctx, ram))
        {
            return;
        }

        // 003e9fe8
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        // A 16-byte frame is opened so register 31 can be saved before the possible call
        // overwrites it. 5242880 - 768 = 5242112 is the word stored at offset 16 of the record in
        // register 4.
        ctx->SetS32(2, 5242880);
        // store.64 $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, (int)ctx->GetS32(2) + -768);
        // Only bit 0 of register 5 selects the call. The store to offset 16 comes before the test,
        // so it happens either way.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool branchCond_2 = ctx->GetU64(5) == ctx->GetU64(0);
        // store.32 $v0, 16($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        if (!branchCond_2)
        {
            // 003e9ff8
            ctx->SetU64(31, 0x3ea00cul);
            // Register 4 still holds the record pointer, so sub_003C0480 is called with the same
            // record in register 4.
            sub_003C0480(ctx, ram);
        }
        // 003ea00c
        // load.64 $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // Register 31 is reloaded from the frame first, so the return below goes to this method's
        // caller, not to the address set before the call.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        // 003ea014
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003EA018 @ 0x003EA018 - size=0xc8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003EA018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4104216u, ctx, ram))
        {
            return;
        }

        // 003ea018
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        // store.32 $f22, 64($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(22));
        // store.32 $f21, 56($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));
        // Float register 22 takes the upper bound hi from argument 13 and register 21 the lower
        // bound lo from argument 12. Both were stored to the frame just before, and are reloaded
        // at the end.
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        // store.32 $f23, 72($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(23));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        // 003ea038
        ctx->F[23] = Ps2Float.Sub(ctx->F[22], ctx->F[21]);
        // sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sq $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Registers 16 and 17 keep the pointers from registers 5 and 4 across the call; their
        // previous contents were saved by 128-bit stores and are reloaded at the end.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // store.32 $f20, 48($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // store.64 $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Float register 20 keeps the third float argument, called x below, across the call.
        ctx->SetFpuBits(20, ctx->GetFpuBits(14));
        // 003ea068
        ctx->SetU64(31, 0x3ea058ul);
        // The call receives the span hi - lo, held in float register 23, as its float argument in
        // register 12.
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        sub_0035D6E8(ctx, ram);
        // 003ea070
        ctx->SetS32(1, 981663744);
        ctx->SetU64(1, ctx->GetU64(1) | 4719ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The constant assembled in float register 1 is the threshold for every test below. If
        // float register 0 after the call is below it, the result is the float at register 16's
        // address.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            // lwc1 $f0, 0($s0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            // 003ea094
            ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[1]);
            // If hi minus the threshold is below x, the result is again the float at register 16's
            // address.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                // 003ea0ac
                ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[1]);
                // 003ea0b8
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                // The float at register 17's address is loaded whatever the test says. It is the
                // result when x is below lo plus the threshold, and otherwise the start value A of
                // the interpolation.
                int delayCond_2 = ctx->Cop1Condition ? 1 : 0;
                // lwc1 $f0, 0($s1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                if (delayCond_2 == 0)
                {
                    // 003ea0c0
                    ctx->F[2] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                    // lwc1 $f1, 0($s0)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // 003ea0cc
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    // 003ea0d0
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    // With A at register 17's address and B at register 16's, the result is A + (B
                    // - A)(x - lo)/(hi - lo). For lo=0, hi=10, x=4, A=2, B=6 this gives 2 + 4*4/10
                    // = 3.6, left in float register 0.
                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[23]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                }
            }
            else
            {
                // lwc1 $f0, 0($s0)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // 003ea0d8
        // lq $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 003ea0dc
        // lq $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // load.64 $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // Float registers 20 to 23 are reloaded from the offsets they were stored at, so float
        // register 0 is the only float result this method changes.
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    // sub_003EA0E0 @ 0x003EA0E0 - size=0x248
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003EA0E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4104416u, ctx, ram))
        {
            return;
        }

        // 003ea0e0
        ctx->SetS32(29, (int)ctx->GetS32(29) + -128);
        // sq $s0, 112($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // sq $s1, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // sq $s2, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // sq $s3, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // sq $s4, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // sq $s5, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // sq $s6, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // store.64 $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x3ea10cul);
        // Register 16 keeps the record pointer for the rest of the method, because register 4 is
        // reused for later call arguments. After the call, 5242880 + 4104 = 5246984 is stored at
        // offset 156.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003FE098(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, -1);
        ctx->SetS32(2, (int)ctx->GetS32(2) + 4104);
        ctx->SetS32(3, 4);
        // store.32 $v0, 156($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
        bool branchCond_3;
        do
        {
            branchCond_3 = ctx->GetU64(3) != ctx->GetU64(4);
            ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
        } while (branchCond_3);
        ctx->SetS32(2, 3);
        // Register 4 becomes the first call argument, offset 352 of the record. Registers 17 to 22
        // receive the field addresses at offsets 64, 544, 80, 560, 160 and 288, which are used
        // after the calls.
        ctx->SetS32(4, (int)ctx->GetS32(16) + 352);
        ctx->SetS32(21, (int)ctx->GetS32(16) + 160);
        ctx->SetS32(22, (int)ctx->GetS32(16) + 288);
        ctx->SetS32(18, (int)ctx->GetS32(16) + 544);
        ctx->SetS32(17, (int)ctx->GetS32(16) + 64);
        ctx->SetS32(20, (int)ctx->GetS32(16) + 560);
        // 003ea190
        ctx->SetS32(19, (int)ctx->GetS32(16) + 80);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
        bool branchCond_4;
        do
        {
            // 003ea1c0
            branchCond_4 = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
        } while (branchCond_4);
        // 003ea1c8
        // 003ea1d0
        ctx->SetU64(31, 0x3ea188ul);
        // sub_003DB680 is called three times, on the record fields at offsets 352, 160 and 288 in
        // that order, each time with register 31 set just before the call.
        sub_003DB680(ctx, ram);
        // 003ea1d4
        ctx->SetU64(31, 0x3ea190ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // 003ea1e0
        ctx->SetU64(31, 0x3ea198ul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // 003ea1ec
        // lwc1 $f0, 64($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetS32(2, 1);
        // Offset 796 is set to 1, and the float at offset 64 is copied to offset 544.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 796u, ctx->GetU32(2));
        // swc1 $f0, 544($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 544u, ctx->GetFpuBits(0));
        // Register 2 is set to the record pointer, so it holds the record address when the method
        // returns.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        // Float register 2 holds the bit pattern 1065353216, which is stored at offset 668 near
        // the end.
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // 003ea21c
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // lq $s5, 32($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 003ea224
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0));
        // lq $s6, 16($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // lwc1 $f1, 8($s1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // load.64 $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 003ea228
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(1));
        // lwc1 $f0, 12($s1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // lq $s1, 96($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 003ea22c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(0));
        // lq $s2, 80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lwc1 $f1, 80($s0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        // 003ea238
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 560u, ctx->GetFpuBits(1));
        // 003ea258
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        // The words at offsets 64 to 76 are copied to 544 to 556, and those at 80 to 92 to 560 to
        // 572, through registers 16 to 20. Saved registers are reloaded in between, each only
        // after its last use as an address, so moving a reload earlier would read or write through
        // the caller's value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(0));
        // 003ea264
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        // Register 19 is reloaded after its last read at offset 12, while register 20 is still
        // needed for the store on the next line.
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(0));
        // 003ea284
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 668u, ctx->GetFpuBits(2));
        // 003ea294
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 652u, ctx->GetU32(0));
        // Register 16 is reloaded last, after the stores at offsets 668 and 652 that still use it
        // as the base.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 003ea2a8
        ctx->SetS32(29, (int)ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
