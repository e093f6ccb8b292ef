/*
 * Runs one guest routine over a CpuContext and guest RAM, using MIPS register roles: register 29
 * is the stack pointer, 31 the return address, register 0 reads as zero, and arguments arrive in
 * registers 4 and 5. After setting up a 416-byte frame, the routine calls sub_00351928. Only when
 * that result and a word loaded from a fixed address are both nonzero does it build a four-float
 * vector on the stack, from fields of the loaded object and a scale at +68 of the first argument.
 * Before the vector is built, a chain of probes (sub_00352218, sub_00248B50, sub_001E4540) may set
 * two flag words and an x/y offset that change the vector. The vector and 48 bytes of the first
 * argument then form a 64-byte block reached through the argument's word at +140, followed by an
 * indirect call through a table entry. Every path ends in one epilogue that restores the saved
 * registers and passes the restored return address to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Results live only in ctx and ram. Stack frame layout: sp+0/4 holds the x/y offset pair,
    /// sp+16/20 a pair of floats, sp+32/36 a second pair, sp+208..220 the output vector and
    /// sp+160..172 its copy. sp+224..236 holds the saved second argument, two flags and a pointer,
    /// and sp+240 onward holds the saved registers.
    /// </summary>
    public static void sub_00351A68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before the stack pointer moves, so
        // nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(0x351A68u, ctx, ram)) return;
        // The epilogue adds back the same 416 bytes, so both constants must change together.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -416));
        // Register 19 is saved at full 128-bit width before the next step overwrites it; swapping
        // the two steps would save the argument instead of the caller's value.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 336u), ctx->GetVec(19));
        // Adding register 0 is a plain move: register 19 keeps the first argument across every
        // call below.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // Saves the rest of registers 16–23 and 30 as 128-bit values, the return address as 64
        // bits and FPU register 20 as 32 bits; the epilogue reloads each one from the same offset.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 384u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 368u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 352u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 320u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 304u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 288u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 272u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 256u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 400u), ctx->GetFpuBits(20));
        // Before each call, register 31 is loaded with the address the guest would continue at, as
        // a jump-and-link would set it.
        ctx->SetU64(31, 3480228ul);
        // The second argument is parked at sp+224 and is read back only as register 5 for the
        // final indirect call.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetU32(5));
        sub_00351928(ctx, ram);
        // The result of sub_00351928 is captured here, before register 2 is reused as an address
        // base on the next line; a zero result skips straight to the epilogue.
        var noObject = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        // Adding 4294966844u to this base wraps modulo 2^32, so the load below reads the word 452
        // bytes below it.
        ctx->SetS32(2, 4849664);
        if (!noObject)
        {
            // Register 21 keeps this loaded pointer for the rest of the method; a zero word skips
            // everything to the epilogue.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294966844u)));
            // A second base: the offsets 4294944420u and 4294944416u used with it wrap to 22876
            // and 22880 bytes below it.
            ctx->SetS32(2, 5308416);
            if (!unchecked(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                // Arguments for sub_001249A0: register 5 is 7, and register 4 is the word 22876
                // bytes below the second base, plus 76.
                ctx->SetS32(5, 7);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944420u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(21) + 224));
                // Clears the flags at sp+228 and sp+232 so later tests see zero unless a probe
                // sets them; sp+236 keeps register 21 plus 224 for sub_0011D0B8.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 228u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 232u), ctx->GetU32(0));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 76));
                ctx->SetU64(31, 3480280ul);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 236u), ctx->GetU32(2));
                sub_001249A0(ctx, ram);
                // The offset pair at sp+0 and sp+4 starts at zero.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(0));
                // Register 20 points at the output vector at sp+208, and register 18 at its copy
                // at sp+160.
                ctx->SetS32(20, unchecked(ctx->GetS32(29) + 208));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0));
                ctx->SetS32(18, unchecked(ctx->GetS32(29) + 160));
                // The probe section runs only when sub_001249A0 leaves zero in register 2;
                // otherwise control goes straight to building the vector.
                if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // FPU 20 is loaded from sp+4, which was just cleared, so it holds zero bits.
                    // It is replaced later only by the float at +1816 of an object, or by the
                    // loop's starting constant.
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                    // First probe: sub_00352218 receives the output pointer sp+16 in register 4,
                    // the first argument in register 5 and FPU 20 in FPU 12; the two words at
                    // sp+16 and sp+20 are then read back.
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16));
                    ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3480320ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_00352218(ctx, ram);
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 32));
                    // The pair goes to sub_00248B50 in reverse memory order: sp+20 in FPU 12 and
                    // sp+16 in FPU 13. The call also gets the buffer sp+32 and a zero second
                    // argument.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3480348ul);
                    // Register 30 keeps sp+32 so register 4 can be reloaded after calls overwrite
                    // it; the last sub_00248BE0 call on this path uses it.
                    ctx->SetU64(30, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00248B50(ctx, ram);
                    ctx->SetS32(3, 5308416);
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    // Register 22 keeps the word 22880 bytes below the second base. It is the
                    // first argument of every sub_001E4540 call here, with a buffer just filled by
                    // sub_00248B50 as the second.
                    ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294944416u)));
                    ctx->SetU64(31, 3480368ul);
                    ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                    sub_001E4540(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                    if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // Register 17 is the word at +32 of the register 22 object; the word at
                        // its +12 is the base of a table of word pointers.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 32u)));
                        ctx->SetU64(31, 3480388ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                        sub_00248DB8(ctx, ram);
                        // Register 16 carries the sub_00248DB8 result past the next call, which
                        // overwrites register 2.
                        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3480400ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                        sub_00248DC0(ctx, ram);
                        // The sub_00248DB8 result times 4 selects a pointer in the table, and the
                        // sub_00248DC0 result is added to it as a byte offset. Only bit 3 of the
                        // byte read there is kept; for example, byte 8 gives 1 and byte 7 gives 0.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u)));
                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 3)));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1ul));
                        ctx->SetU64(4, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                        // Only a set bit leads to the flag-setting probes.
                        if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 3480448ul);
                            // sub_00346710 gets register 4 = sp+32, and its result becomes the
                            // argument of sub_00346758.
                            sub_00346710(ctx, ram);
                            ctx->SetU64(31, 3480456ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_00346758(ctx, ram);
                            // If sub_00346758 returns zero, FPU 20 stays zero; otherwise it takes
                            // the float at +1816 of the returned object.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1816u)));
                            }
                            // FPU 0 becomes FPU 20 plus a constant bit pattern. When the float at
                            // +648 of register 21 is less than that sum, flag sp+228 is set.
                            ctx->SetS32(1, 1077936128);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 648u)));
                            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            // Register 2 is set to 1 before the test so the conditional store
                            // writes 1. The flag is then reread from memory, so it is 0 or 1
                            // whichever path ran.
                            ctx->SetS32(2, 1);
                            if (ctx->Cop1Condition)
                            {
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 228u), ctx->GetU32(2));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 228u)));
                            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 48));
                            // Second probe, run only when sp+228 is set: same sequence as the
                            // first, with a constant in FPU 12, output at sp+48 and buffer at
                            // sp+64.
                            if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(1, 1097859072);
                                ctx->SetFpuBits(12, ctx->GetU32(1));
                                ctx->SetU64(31, 3480528ul);
                                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                sub_00352218(ctx, ram);
                                ctx->SetS32(16, unchecked(ctx->GetS32(29) + 64));
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3480552ul);
                                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                sub_00248B50(ctx, ram);
                                ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3480564ul);
                                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_001E4540(ctx, ram);
                                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 64));
                                // When sub_001E4540 returns zero here, the offset of this probe
                                // from the first, (sp+48 − sp+16, sp+52 − sp+20), becomes the
                                // offset pair at sp+0/4. Flag sp+232 is then set and a stepping
                                // loop starts.
                                if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                                    ctx->SetS32(2, 1);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
                                    // Register 23 is the loop's stop flag and starts at zero.
                                    ctx->SetU64(23, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)));
                                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                    // FPU 20 becomes the loop's starting value, a constant; each
                                    // pass subtracts another constant from it.
                                    ctx->SetS32(1, 1095761920);
                                    ctx->SetFpuBits(20, ctx->GetU32(1));
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 232u), ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
                                    // Each pass probes with output sp+80 and buffer sp+96.
                                    ctx->SetS32(17, unchecked(ctx->GetS32(29) + 80));
                                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 96));
                                    // Each pass probes with the current FPU 20, tests the sp+96
                                    // buffer with sub_001E4540, then passes the buffer to
                                    // sub_00248BE0 with 2. A zero result replaces the offset pair
                                    // with this pass's offset from sp+16/20. A nonzero result sets
                                    // register 23, which ends the loop. Otherwise the loop repeats
                                    // while 0 < FPU 20.
                                    do
                                    {
                                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 3480680ul);
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                        sub_00352218(ctx, ram);
                                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u)));
                                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
                                        ctx->SetU64(31, 3480700ul);
                                        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                        sub_00248B50(ctx, ram);
                                        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 3480712ul);
                                        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                        sub_001E4540(ctx, ram);
                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            ctx->SetS32(23, 1);
                                        }
                                        else
                                        {
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
                                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u)));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)));
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
                                        }
                                        ctx->SetS32(1, 1073741824);
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                        ctx->SetS32(5, 2);
                                        ctx->SetU64(31, 3480776ul);
                                        // The step is subtracted before the exit test, so the
                                        // value tested is the one the next pass would use.
                                        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(29) + 64));
                                        // The break comes after sub_00248BE0, so the sp+96 buffer
                                        // is handed over on every pass, including the last.
                                        if (!unchecked(ctx->GetU64(23) == ctx->GetU64(0)))
                                        {
                                            break;
                                        }
                                        // Register 0 moved into FPU 0 gives all-zero bits, which
                                        // compare as +0.0.
                                        ctx->SetFpuBits(0, ctx->GetU32(0));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    }
                                    while (ctx->Cop1Condition);
                                }
                                // Register 4 holds sp+64 here on both entries: it was set before
                                // the loop test or at the end of each loop pass. This buffer gets
                                // its sub_00248BE0 call with 2.
                                ctx->SetU64(31, 3480792ul);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                            }
                            // Restores register 4 to sp+32 after the probe calls; on the other
                            // paths into the next call it already holds sp+32.
                            ctx->SetU64(4, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                        }
                    }
                    // The sp+32 buffer built by the first probe is passed to sub_00248BE0 with 2
                    // on every path that built it.
                    ctx->SetU64(31, 3480804ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                }
                // From here on, the code runs for every object that passed both checks. The floats
                // at +640/+644 of register 21 overwrite sp+16/20, replacing the first probe's
                // output.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 640u)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 644u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 20u), ctx->GetFpuBits(1));
                // The pair at +656/+660 is stored at sp+32/36, and its length sqrt(x*x + y*y) is
                // computed.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 656u)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 660u)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetFpuBits(3));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetFpuBits(2));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                // A zero length skips the division and leaves the pair as stored. Otherwise both
                // parts are multiplied by a constant divided by the length, so the pair keeps its
                // direction and its length becomes that constant; for example, (3, 4) has length 5
                // and is scaled by the constant over 5.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                // Register 5 gets the word at sp+236 on both paths. So sub_0011D0B8 receives
                // sp+112 as its first argument and register 21 plus 224 as its second.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 236u)));
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetFpuBits(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 236u)));
                }
                ctx->SetU64(31, 3480928ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 112));
                sub_0011D0B8(ctx, ram);
                // The scaled pair is multiplied by the float at +68 of the first argument and
                // added to the point at sp+16/20. Example: point (10, 20), pair (0.6, 0.8) and
                // scale 5 give (13, 24).
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 68u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 36u)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                // The scaled offset goes to sp+192/196 and the moved point to sp+176/180. The
                // vector at sp+208 gets the moved point, the float at +648 of register 21 as its
                // third part, and the 1065353216 bit pattern as its fourth, written through
                // register 20 plus 12.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 196u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 180u), ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 648u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 212u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 216u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(20) + 12u), ctx->GetFpuBits(4));
                // Flag sp+228 is tested before register 2 is reused for sp+232. If sp+228 is zero,
                // the vector is left unchanged. If both flags are set, the offset pair at sp+0/4
                // is added to its x and y. If sp+228 is set but sp+232 is zero, its third part is
                // replaced by a constant. sp+232 is only ever set where sp+228 is already 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 228u)));
                var keepHeight = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 232u)));
                if (!keepHeight)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
                    if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 180u)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 212u), ctx->GetFpuBits(0));
                    }
                    else
                    {
                        ctx->SetS32(1, -1027080192);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 216u), ctx->GetFpuBits(0));
                    }
                }
                // Copies the four floats from sp+208 to sp+160 through register 18.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 212u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 216u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 8u), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 220u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 12u), ctx->GetFpuBits(1));
                // Register 7 is the word at +140 of the first argument; the block is skipped only
                // when that word plus 576 wraps to zero.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 140u)));
                ctx->SetS32(8, unchecked(ctx->GetS32(7) + 576));
                ctx->SetS32(2, unchecked(ctx->GetS32(19) + 16));
                if (!unchecked(ctx->GetU64(8) == ctx->GetU64(0)))
                {
                    // Builds 64 bytes at register 7 plus 576. The first three rows of four floats
                    // come from bytes 0–44 of the first argument, and the fourth is the vector at
                    // sp+160. Each row's first word is written through register 7 and its other
                    // words through a row pointer at the same place.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(7) + 592));
                    ctx->SetS32(5, unchecked(ctx->GetS32(19) + 32));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 576u), ctx->GetFpuBits(0));
                    ctx->SetS32(4, unchecked(ctx->GetS32(7) + 608));
                    ctx->SetS32(6, unchecked(ctx->GetS32(7) + 624));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 12u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + 12u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 16u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 592u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 12u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 32u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 608u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 12u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 624u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 8u), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 12u)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 12u), ctx->GetFpuBits(0));
                    // The 64 bytes are reread as four 128-bit quadwords and stored at the word
                    // reread from +140 of the first argument, plus 576. That is the same block as
                    // long as the word still holds the same value.
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(7) + 576u)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 140u)));
                    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(4) + 576u), ctx->GetVec(2));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(8) + 16u)));
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 576));
                    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(4) + 16u), ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(8) + 32u)));
                    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(4) + 32u), ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(8) + 48u)));
                    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(4) + 48u), ctx->GetVec(2));
                }
                // Register 6 is the word at +140 of the first argument, and its +20 word points at
                // an entry with a signed 16-bit adjustment at +104 and a code address at +108. The
                // adjustment plus register 6 forms register 4, and register 5 gets back the second
                // argument saved on entry. Example: halfword 0xFFF8 sign-extends to -8, so
                // register 4 becomes register 6 minus 8.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 140u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 20u)));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 104u))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 108u)));
                var target = ctx->GetU32(3);
                ctx->SetU64(31, 3481336ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                // The target address is taken from register 3 before the dispatch; CallIndirect
                // runs it with ctx and ram after the return address is set.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // The early exits for a zero sub_00351928 result or a zero object pointer also land here.
        // Each saved register is reloaded from the offset it was stored at, the 416-byte frame is
        // released, and the restored return address is passed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 384u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 368u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 352u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 336u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 320u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 304u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 288u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 256u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 400u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 416));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
