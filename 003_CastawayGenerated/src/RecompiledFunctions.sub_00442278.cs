/*
 * Recompiled routine that builds a two-float point from the float pair that r18 points to, using
 * mode codes held in r20 and r21, and passes that point to a final call. It keeps callee-saved
 * registers in a 320-byte frame. When either mode is 1 or 2, it first fetches a float pair into
 * sp+48/52 from sub_004414A0 or sub_00440810; the choice depends on whether the stack argument
 * loaded into r30 is nonzero. When the word at offset 12 of the object that field 84 of r19 points
 * to equals 1, the r18 pair is either handed to sub_004421A0 or rounded in place, and r16/r17
 * become per-axis flags. The point assembled at sp+64/68 then goes to the same callee pair, and
 * that call's r2 result is left for the caller.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
/// <summary>
/// Incoming registers are copied into callee-saved ones before any call: r4 into r19, r6 and r7
/// into r22 and r23, r8 into r18 (the address of two floats), and r9 and r10 into r20 and r21 (the
/// modes). r5 and r11 are spilled to sp+144 and sp+148 instead.
/// </summary>
public static void sub_00442278(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true, the function returns at once, before the frame is allocated or
    // any register is changed.
    if (RuntimeDispatcher.CheckEntry(0x00442278u, ctx, ram)) return;
    // Every save slot and outgoing stack argument lives in this 320-byte frame; the addiu at the
    // end must undo exactly this amount.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -320));
    // Callee-saved 128-bit registers are stored before r16–r23 and r30 are reused, interleaved
    // with the argument copies in the same order as the original instruction schedule.
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(20)); // sq
    ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0)); // addu
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(18)); // sq
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetVec(19)); // sq
    // r2 = r20 - 1, then an unsigned compare below 2 is true only for r20 = 1 or 2. For r20 = 0,
    // r2 becomes -1, which is huge as unsigned, so the result is 0.
    ctx->SetS32(2, (int)(ctx->GetS32(20) + -1));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(21)); // sq
    ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // addu
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(22)); // sq
    ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0)); // addu
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(23)); // sq
    ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0)); // addu
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(30)); // sq
    ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0)); // addu
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304u), ctx->GetVec(16)); // sq
    ctx->SetU64(21, ctx->GetU64(10) + ctx->GetU64(0)); // addu
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(17)); // sq
    ctx->SetU64(2, (uint)((ctx->GetU64(2) < (ulong)(2)) ? 1 : 0)); // sltiu
    // The return address is spilled as 64 bits because every jal below overwrites r31.
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetU64(31)); // sd
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetU32(5)); // sw
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148u), ctx->GetU32(11)); // sw
    // sp+344 is the caller's sp+24 stack argument. Whether it is zero decides every later choice
    // between sub_004414A0 and sub_00440810, and whether sub_004421A0 is called.
    ctx->SetS32(30, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 344u))); // lw
    // The offset pair at sp+48/52 starts at zero, so it stays zero when neither mode is 1 or 2.
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(0)); // sw
    bool takenXorTrue0 = ctx->GetU64(2) == ctx->GetU64(0); // beq
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(0)); // sw
    bool takenXorTrue2 = false;
    // Path for r20 equal to 1 or 2: fetch the offset pair using r22 and r23.
    if (!takenXorTrue0)
    {
        bool takenXorTrue1 = ctx->GetU64(30) == ctx->GetU64(0); // beq
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // addu
        if (!takenXorTrue1)
        {
            // A zeroed two-word buffer at sp+96 is passed in r9, and the stack argument slots sp+0
            // to sp+32 are zeroed for the callee. The result comes back in sp+80/84, whose address
            // is passed in r11.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100u), ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0)); // sw
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0)); // sw
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0)); // sw
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(0)); // sw
            ctx->SetS32(9, (int)(ctx->GetS32(29) + 96)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0)); // sw
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            // r31 is set to the resume address exactly as jal would, so the callee sees the same
            // link value.
            ctx->SetU64(31, (ulong)0x0044231Cu); // jal
            ctx->SetS32(11, (int)(ctx->GetS32(29) + 80)); // addiu
            sub_004414A0(ctx, ram);
            // r4 was never written on this path, so it still holds the incoming value that was
            // also copied to r19.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u))); // lwc1
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100u), ctx->GetU32(0)); // sw
            // This branch reloads r4 from r19 explicitly; the value is the same as in the other
            // branch.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0)); // sw
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0)); // sw
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0)); // sw
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(0)); // sw
            ctx->SetS32(9, (int)(ctx->GetS32(29) + 96)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0)); // sw
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, (ulong)0x00442360u); // jal
            ctx->SetS32(11, (int)(ctx->GetS32(29) + 80)); // addiu
            sub_00440810(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u))); // lwc1
        }
        // The second float of the pair is read after either call, so both paths leave f0 and f1
        // holding sp+80 and sp+84.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84u))); // lwc1
    }
    else
    {
        // r20 is not 1 or 2, so the same 1-or-2 test is applied to r21. If it fails, takenXorTrue2
        // is true, the copy below is skipped, and sp+48/52 stay zero.
        ctx->SetS32(2, (int)(ctx->GetS32(21) + -1)); // addiu
        ctx->SetU64(2, (uint)((ctx->GetU64(2) < (ulong)(2)) ? 1 : 0)); // sltiu
        takenXorTrue2 = ctx->GetU64(2) == ctx->GetU64(0); // beq
        // a1 gets a fixed address built from this lui/addiu pair. Unlike the r20 path, a2 is 0,
        // the scratch buffer is sp+128 and the result lands in sp+112/116.
        ctx->SetS32(2, (int)(5242880)); // lui
        if (!takenXorTrue2)
        {
            bool takenXorTrue3 = ctx->GetU64(30) == ctx->GetU64(0); // beq
            ctx->SetS32(5, (int)(ctx->GetS32(2) + 18648)); // addiu
            if (!takenXorTrue3)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132u), ctx->GetU32(0)); // sw
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU32(0)); // sw
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0)); // sw
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0)); // sw
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0)); // sw
                ctx->SetS32(9, (int)(ctx->GetS32(29) + 128)); // addiu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(0)); // sw
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0)); // sw
                ctx->SetU64(31, (ulong)0x004423C0u); // jal
                ctx->SetS32(11, (int)(ctx->GetS32(29) + 112)); // addiu
                sub_004414A0(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112u))); // lwc1
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132u), ctx->GetU32(0)); // sw
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU32(0)); // sw
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0)); // sw
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0)); // sw
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0)); // sw
                ctx->SetS32(9, (int)(ctx->GetS32(29) + 128)); // addiu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(0)); // sw
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0)); // sw
                ctx->SetU64(31, (ulong)0x00442404u); // jal
                ctx->SetS32(11, (int)(ctx->GetS32(29) + 112)); // addiu
                sub_00440810(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112u))); // lwc1
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 116u))); // lwc1
        }
    }
    // Runs whenever a pair was fetched. The two floats go to sp+64/68 and are then copied to
    // sp+48/52.
    if (!takenXorTrue2)
    {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0)); // swc1
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(1)); // swc1
        // The ldl/ldr pair at sp+71/sp+64 loads the 8 bytes at sp+64 into r2, and sdl/sdr at
        // sp+55/sp+48 store them at sp+48. Both floats move in one doubleword, and each left/right
        // pair must keep its +7 offset.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (int)(2), (uint)(ctx->GetU32(29) + 71u)); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, (int)(2), (uint)(ctx->GetU32(29) + 64u)); // ldr
        Ps2Memory.StoreDoubleLeft(ctx, ram, (int)(2), (uint)(ctx->GetU32(29) + 55u)); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, (int)(2), (uint)(ctx->GetU32(29) + 48u)); // sdr
    }
    // Reads the pointer at r19+84, then the word at offset 12 of that object. Only the value 1
    // enters the flag and rounding section.
    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 84u))); // lw
    ctx->SetS32(4, (int)(1)); // addiu
    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u))); // lw
    bool takenXorTrue4 = ctx->GetU64(3) == ctx->GetU64(4); // beq
    if (!takenXorTrue4)
    {
        // Any other value leaves both axis flags at 0, and the r18 pair is not touched.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu
    }
    else
    {
        // The xori and sltiu steps give r16 = (r20 == 1) and r17 = (r21 == 1). Example: r20 = 1
        // gives 1^1 = 0, and 0 < 1 gives 1.
        ctx->SetU64(2, ctx->GetU64(20) ^ 1); // xori
        ctx->SetU64(3, ctx->GetU64(21) ^ 1); // xori
        ctx->SetU64(16, (uint)((ctx->GetU64(2) < (ulong)(1)) ? 1 : 0)); // sltiu
        bool takenXorTrue5 = ctx->GetU64(30) == ctx->GetU64(0); // beq
        ctx->SetU64(17, (uint)((ctx->GetU64(3) < (ulong)(1)) ? 1 : 0)); // sltiu
        // With r30 nonzero, sub_004421A0 receives r19, r18, r16, r17 and 0. r16 is callee-saved,
        // so it survives the call and is flipped afterwards.
        if (!takenXorTrue5)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, (ulong)0x00442464u); // jal
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            sub_004421A0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(16) ^ 1); // xori
        }
        else if (ctx->GetU64(16) == ctx->GetU64(0) && ctx->GetU64(17) == ctx->GetU64(0))
        {
            // Neither mode is 1, so nothing is rounded; only the flag flip that every path
            // performs is done.
            ctx->SetU64(16, ctx->GetU64(16) ^ 1); // xori
        }
        else
        {
            // Rounds r18[0] in place. 1056964608 is the bit pattern of 0.5f. It is added, the sum
            // is converted to an integer by Ps2Float.CvtWS and then back to float. Example: 2.7 +
            // 0.5 = 3.2, which stores 3.0 when that conversion truncates.
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(1, (int)(1056964608)); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))); // lwc1
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(2, (int)ctx->GetFpuBits(1)); // mfc1
                ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetFpuBits(1)); // swc1
            }
            bool takenXorTrue6 = ctx->GetU64(17) == ctx->GetU64(0); // beq
            // The flip sits between the r17 test and its branch, following the original delay-slot
            // order, so r16 ends as (r20 != 1).
            ctx->SetU64(16, ctx->GetU64(16) ^ 1); // xori
            if (!takenXorTrue6)
            {
                // Same rounding for r18[1], done only when r21 was 1.
                ctx->SetS32(1, (int)(1056964608)); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u))); // lwc1
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(2, (int)ctx->GetFpuBits(1)); // mfc1
                ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4u), ctx->GetFpuBits(1)); // swc1
            }
        }
        // Every path where the flag word is 1 flips r17, so r16 and r17 end as (mode != 1) for
        // each axis. Otherwise both stay 0.
        ctx->SetU64(17, ctx->GetU64(17) ^ 1); // xori
    }
    // X coordinate at sp+64. Mode 1 subtracts the full offset sp+48 from r18[0].
    ctx->SetS32(2, (int)(1)); // addiu
    bool takenXorTrue7 = ctx->GetU64(20) == ctx->GetU64(2); // beq
    // This signed less-than-2 result is computed before the branch and used only when r20 is not
    // 1.
    ctx->SetU64(2, (uint)((ctx->GetS64(20) < (long)(2)) ? 1 : 0)); // slti
    if (takenXorTrue7)
    {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))); // lwc1
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); // lwc1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0)); // swc1
        // r2 ends as 1 on every path through this section, so the r21 test below compares against
        // 1.
        ctx->SetS32(2, (int)(1)); // addiu
    }
    else
    {
        bool takenXorTrue8 = ctx->GetU64(2) == ctx->GetU64(0); // beq
        ctx->SetS32(2, (int)(2)); // addiu
        if (!takenXorTrue8)
        {
            // Mode 0 copies r18[0] unchanged. A negative mode writes nothing to sp+64.
            bool takenXorTrue9 = ctx->GetU64(20) == ctx->GetU64(0); // beq
            ctx->SetS32(2, (int)(1)); // addiu
            if (takenXorTrue9)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))); // lwc1
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0)); // swc1
            }
        }
        else
        {
            // Mode 2 subtracts half the offset. Example: r18[0] = 100 and sp+48 = 40 give 100 - 20
            // = 80.
            bool takenXorTrue10 = ctx->GetU64(20) == ctx->GetU64(2); // beq
            ctx->SetS32(2, (int)(1)); // addiu
            if (takenXorTrue10)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); // lwc1
                ctx->SetS32(1, (int)(1056964608)); // lui
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))); // lwc1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); // mul.s
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(1)); // swc1
            }
        }
    }
    // Y coordinate at sp+68 uses the same three cases with r21, r18[1] and sp+52.
    bool takenXorTrue11 = ctx->GetU64(21) == ctx->GetU64(2); // beq
    ctx->SetU64(2, (uint)((ctx->GetS64(21) < (long)(2)) ? 1 : 0)); // slti
    if (takenXorTrue11)
    {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u))); // lwc1
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52u))); // lwc1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(0)); // swc1
    }
    else if (ctx->GetU64(2) != ctx->GetU64(0))
    {
        bool takenXorTrue12 = ctx->GetU64(21) == ctx->GetU64(0); // beq
        if (takenXorTrue12)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u))); // lwc1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(0)); // swc1
        }
    }
    else
    {
        ctx->SetS32(2, (int)(2)); // addiu
        // bnel compares r21 with 2. Only when r21 equals 2 is the halved subtraction computed and
        // stored.
        bool takenXorTrue13 = !(ctx->GetU64(21) == ctx->GetU64(2)); // bnel
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52u))); // lwc1
        if (!takenXorTrue13)
        {
            ctx->SetS32(1, (int)(1056964608)); // lui
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u))); // lwc1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); // mul.s
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(1)); // swc1
        }
    }
    // Final call. The caller's stack arguments at sp+320, 328 and 336 are passed on at sp+8, 24
    // and 32, with r18 at sp+16 and 0 at sp+0. The point's address sp+64 goes in r9, the flags in
    // r7 and r8, and the spilled r5 and r11 in r10 and r11.
    bool takenXorTrue14 = ctx->GetU64(30) == ctx->GetU64(0); // beq
    // Both branches pass the same values; they differ only in the order of loads and in which
    // temporary holds each stack argument.
    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 320u))); // lw
    if (!takenXorTrue14)
    {
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 328u))); // lw
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // addu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(2)); // sw
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0)); // addu
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 336u))); // lw
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        ctx->SetS32(10, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u))); // lw
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetS32(11, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 148u))); // lw
        ctx->SetS32(9, (int)(ctx->GetS32(29) + 64)); // addiu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(18)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(3)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(2)); // sw
        ctx->SetU64(31, (ulong)0x004425F4u); // jal
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0)); // sw
        sub_004414A0(ctx, ram);
        // r16 is restored after the call in each branch because it served as an argument up to the
        // call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u))); // lq
    }
    else
    {
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 320u))); // lw
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 328u))); // lw
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // addu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(3)); // sw
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0)); // addu
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 336u))); // lw
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        ctx->SetS32(10, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u))); // lw
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0)); // addu
        ctx->SetS32(11, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 148u))); // lw
        ctx->SetS32(9, (int)(ctx->GetS32(29) + 64)); // addiu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(18)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(2)); // sw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(3)); // sw
        ctx->SetU64(31, (ulong)0x00442640u); // jal
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0)); // sw
        sub_00440810(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u))); // lq
    }
    // The remaining saved registers are restored from the slots written in the prologue. r2 is not
    // written after the call, so the callee's result becomes this function's result.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u))); // lq
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u))); // lq
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256u))); // lq
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u))); // lq
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u))); // lq
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u))); // lq
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u))); // lq
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u))); // lq
    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 160u))); // ld
    // Releases exactly the 320 bytes allocated at entry.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 320)); // addiu
    // Hands control to the address in r31, which was reloaded from sp+160 just above.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
}
}
