/*
 * Three routines run on an emulated PS2 register file (ctx) and RAM image, and all of them use a
 * record whose address is kept in the global word at 0x511318 (0x510000 + 4888). sub_00271538
 * fills that record with starting values: offset 52 is set to zero and offset 12 to 1. It then
 * stores the result of sub_0026EE78 inside the caller's argument at offset 64. sub_00271220 makes
 * up to two table-based indirect calls, one for each nonzero child pointer at offsets 120 and 124
 * of its first argument. Once the record's float at offset 52 reaches 4.0, it caps that float and,
 * if offset 12 is nonzero, runs a fixed chain of calls. sub_002714C8 passes argument+60 to
 * sub_0026F148, clears the record's offset 32, hands the record to sub_003C0480 and then sets the
 * global to zero.
 */
#pragma warning disable CS0169, CS0219
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x271220.</summary>
    public static void sub_00271220(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including
        // frame setup, so neither the stack nor any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x271220, ctx, ram)) return;
        // Reserves a 176-byte frame: registers 16–18 are saved as 128-bit values at 128–160 and
        // the return address at 112, and the low bytes serve as scratch vectors for the indirect
        // calls. Following MIPS conventions, arguments go in registers 4–11 and float registers
        // 12–13, results return in register 2, 29 is the stack pointer and 31 the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a plain copy; registers 16 and 17 keep
        // the first and second arguments across the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Offset 120 of the first argument is a child pointer; when it is zero the whole first
        // block is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
        {
            bool negate = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!negate)
            {
                // Resolves the target object: the word at child+20 if it is nonzero, otherwise the
                // word at offset 20 of the pointer at child+24, or zero if that pointer is zero.
                // Example: child+20 = 0 and child+24 = P gives the word at P+20.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                {
                    bool negate_1 = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!negate_1)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                        {
                            bool negate_2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!negate_2)
                            {
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            }
                        }
                    }
                }
                // Offset 76 of the resolved object points to a table entry holding a signed 16-bit
                // offset at +16 and a function address at +20. The offset is added to the object
                // pointer to form a0, so object 0x1000 with offset -8 passes 0x0FF8. a1 is the
                // second argument and a2 is 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint t7 = ctx->GetU32(2);
                // Register 31 receives the address following the call, the MIPS link value that
                // the dispatcher resumes from.
                ctx->SetU64(31, 0x27127cu);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                // The second call goes through the table at word offset 96 of the second argument:
                // the short at +408 is added to that argument to form a0, and the function at +412
                // is the target.
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                // Five float vectors are built in the frame and their addresses passed in
                // registers 5–9: sp+0 = (0,0), sp+16 = (1,1), sp+32 = (0,1), sp+48 = (1,0) and
                // sp+64 = four 1.0 values, where 0x3f800000 is 1.0f.
                ctx->SetS32(3, ctx->GetS32(29) + 16);
                ctx->SetS32(1, 0x3f800000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(8, ctx->GetS32(29) + 32);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408u));
                ctx->SetS32(2, ctx->GetS32(29) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                // Loading zero bits into float register 12 passes 0.0f.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412u));
                uint t7_1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x2712ecu);
                ctx->SetS32(8, ctx->GetS32(29) + 48);
                RuntimeDispatcher.CallIndirect(t7_1, ctx, ram);
            }
        }
        {
            // The same resolve-and-call pattern runs for the child at offset 124.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            bool negate_3 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is set to 0x510000 here and again after the last call, because the third
            // block uses it as the base for 0x511318 and each call returns its result in register
            // 2.
            ctx->SetS32(2, 0x510000);
            if (!negate_3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                {
                    bool negate_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!negate_4)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
                        {
                            bool negate_5 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!negate_5)
                            {
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                            }
                        }
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint t7_2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x271330u);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t7_2, ctx, ram);
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                // This block differs from the first only in its vectors: sp+0 = (0x3e4ccccc,
                // 0x3e715f14), sp+16 = (0x3f4ccccd, 0x3f2a0ea1), sp+32 = (0, 1.0), sp+80 = (1.0,
                // 0) and sp+96 = four 1.0 values. Each constant is built as a high half OR a low
                // half, e.g. 0x3e4c0000 | 0xcccc = 0x3e4ccccc, about 0.2f.
                ctx->SetS32(3, ctx->GetS32(29) + 16);
                ctx->SetS32(1, 0x3e4c0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xccccu);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(10, ctx->GetS32(29) + 32);
                ctx->SetS32(1, 0x3e710000);
                ctx->SetU64(1, ctx->GetU64(1) | 0x5f14u);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(29) + 96);
                ctx->SetS32(1, 0x3f4c0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 408u));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(1, 0x3f2a0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xea1u);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                ctx->SetS32(1, 0x3f800000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 412u));
                uint t7_3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x2713d0u);
                ctx->SetS32(8, ctx->GetS32(29) + 80);
                RuntimeDispatcher.CallIndirect(t7_3, ctx, ram);
                ctx->SetS32(2, 0x510000);
            }
        }
        {
            // Reads the global record without a zero test and compares 4.0f (0x40800000) with its
            // float at offset 52. The branch runs when 4.0 <= value, for example 4.0 or 6.5 but
            // not 3.9.
            ctx->SetS32(1, 0x40800000);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4888u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
            bool negate_6 = !ctx->Cop1Condition;
            ctx->SetS32(2, 0x510000);
            if (!negate_6)
            {
                // Writing 4.0 back caps the value at 4.0 each time this path runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetFpuBits(1));
                // s2 = 0x514D30, and the word at s2+440 replaces the first argument in register 16
                // for the calls below.
                ctx->SetS32(18, ctx->GetS32(2) + 19760);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                {
                    // The calls that follow run only when the record's word at offset 12 is
                    // nonzero; sub_00271538 sets that word to 1.
                    bool negate_7 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 440u));
                    if (!negate_7)
                    {
                        // sub_00440560 receives a0 = the object from s2+440, a1 = 1, f12 = 25.0f
                        // and f13 = 1.0f.
                        ctx->SetS32(1, 0x41c80000);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(1, 0x3f800000);
                        ctx->SetFpuBits(13, ctx->GetU32(1));
                        ctx->SetU64(31, 0x271424u);
                        ctx->SetS32(5, 1);
                        sub_00440560(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x271430u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004537F8(ctx, ram);
                        // Copies the four words at 0x511300–0x51130C into offsets 96–108 of the
                        // object.
                        ctx->SetS32(2, 0x510000);
                        ctx->SetS32(3, ctx->GetS32(16) + 96);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4864u));
                        ctx->SetS32(5, 0x4c0000);
                        ctx->SetS32(2, ctx->GetS32(2) + 4864);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetFpuBits(0));
                        // sub_0034A810 receives a0 = 0x514D30, a1 = 0x4BE9B0 (0x4c0000 - 5712) and
                        // a2 = 0.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + -5712);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->SetU64(31, 0x271470u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
                        sub_0034A810(ctx, ram);
                        {
                            // A zero result leaves a2 = 0; otherwise a2 becomes the word that the
                            // result points to.
                            bool negate_8 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!negate_8)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                        }
                        // sub_00442670 receives a0 = the object, a1 = the second argument, a2 from
                        // above, a3 = 0x511310, t0 = 2, t1 = 0, t2 = 0, t3 = 1, f12 = 2.0f and f13
                        // = 1.0f.
                        ctx->SetS32(7, 0x510000);
                        ctx->SetS32(1, 0x40000000);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetS32(1, 0x3f800000);
                        ctx->SetFpuBits(13, ctx->GetU32(1));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(7, ctx->GetS32(7) + 4880);
                        ctx->SetS32(8, 2);
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2714b0u);
                        ctx->SetS32(11, 1);
                        sub_00442670(ctx, ram);
                    }
                }
            }
        }
        // Every path, including those that skip all three blocks, restores registers 16–18 and the
        // return address, pops 176 bytes and returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x2714C8.</summary>
    public static void sub_002714C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2714C8, ctx, ram)) return;
        // Reserves a 48-byte frame holding registers 16 and 17 and the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2714e4u);
        // Passes the address of offset 60 of the argument, the same place where sub_00271538
        // stores the result of sub_0026EE78 at +4.
        ctx->SetS32(4, ctx->GetS32(16) + 60);
        sub_0026F148(ctx, ram);
        // s1 = 0x510000 stays live so that the global at 0x511318 can be read, read again and
        // finally cleared.
        ctx->SetS32(17, 0x510000);
        ctx->SetU64(31, 0x2714f0u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00264408(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4888u));
        // Offset 32 of the global record is a pointer; when it is zero the indirect call is
        // skipped.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        {
            bool negate = ctx->GetU64(6) == ctx->GetU64(0);
            // a1 = 3 is the call's second argument. The table at offset 156 of that object gives a
            // short at +8, added to the object pointer to form a0, and the function at +12.
            ctx->SetS32(5, 3);
            if (!negate)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint t6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x271514u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            }
        }
        // The global is read into a0 for sub_003C0480; offset 32 of the record is cleared before
        // that call, and the global itself after it, so 0x511318 holds zero on return.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4888u));
        ctx->SetU64(31, 0x271520u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        sub_003C0480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4888u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x271538.</summary>
    public static void sub_00271538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x271538, ctx, ram)) return;
        // Loads the global record from 0x511318 with no zero test and, between the frame setup
        // steps, prepares the constants 15.0f (0x41700000), 0.5f (0x3f000000) and 0x3f4e147b.
        ctx->SetS32(3, 0x510000);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4888u));
        ctx->SetS32(6, 1);
        ctx->SetS32(1, 0x41700000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, 0x4a0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(7, 0x510000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, 0x3f000000);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(1, 0x3f4e0000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x147bu);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Sets the starting fields: offset 0 = 0, 4 = 15.0f, 8 = 0, and 12 = 1, the word
        // sub_00271220 tests before its call chain.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(6));
        // The pair (0.5f, 0x3f4e147b) is staged at sp+0 and moved as one 8-byte value into record
        // offsets 16–23. The left/right load and store pairs at address+7 and address+0 move the 8
        // bytes without requiring 8-byte alignment.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 16u);
        // Offset 24 receives 0x3f19999a (about 0.6f), and offsets 28 and 36–52 are zeroed. This
        // includes offset 52, the float sub_00271220 compares with 4.0, so it starts below that
        // threshold.
        ctx->SetS32(1, 0x3f190000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x999au);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1664u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetU32(0));
        // Sets the word at 0x5151D4 (0x510000 + 20948) to 1, then calls sub_00411170 with a0 = the
        // word at 0x4A0680 (0x4a0000 + 1664) and a1 = 0.
        ctx->SetU64(31, 0x2715d8u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20948u, ctx->GetU32(6));
        sub_00411170(ctx, ram);
        // sub_0026EE78 receives a0 = the first argument and a1 = 0, and returns its result in
        // register 2.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2715e4u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0026EE78(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        {
            // A nonzero result is stored at argument+64 and the word at argument+76 is zeroed; a
            // zero result leaves both unchanged.
            bool negate_9 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 60);
            if (!negate_9)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
            }
        }
        // Restores register 16 and the return address, pops the 48-byte frame and returns through
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
