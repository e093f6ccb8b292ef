/*
 * Reads a chain of pointers from the object in a0 and returns 0 early when the word it reaches is
 * nonzero. Otherwise it picks one of two paths from a halfword and two words in that object, then
 * runs a sequence of calls that work on the word at offset 1832. In most of those cases the
 * routine clears that word to zero, and it may first make an indirect call through a table held by
 * the object that word points to. The second routine steps a timer at offset 1852 according to a
 * state word at offset 1844 and derives a float factor from them. It copies a 12-byte entry,
 * chosen by that state, into the buffer in a1, scales the same three floats by a global scalar
 * into the buffer in a2, and leaves the factor in f0. Both routines keep values across calls in
 * saved registers 16–19 and save them in an 80-byte stack frame.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: func_00320B80
    public static unsafe void sub_00320B80(CpuContext* ctx, byte* ram) 
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x320b80u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffb0u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // This is the pointer chain object+1828 → +236 → +192. A nonzero word at the end takes the
        // first branch, which only sets the return value to 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
        var bcmp_l_2579 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!bcmp_l_2579)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            var skipCheck = false;
            // The tested value comes from one of three cases. If the pointer at 1828 is null, the
            // word at 1904 is used. Otherwise the halfword at 1356 is read and sign-extended; when
            // it is zero the word at 1904 is used, and when it is nonzero the code goes straight
            // to the default path.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1904u));
            }
            else
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1356u));
                var bcmp_l_1336 = ctx->GetU64(2) == ctx->GetU64(0);
                if (bcmp_l_1336)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1904u));
                }
                else
                {
                    skipCheck = true;
                }
            }

            var useAlternate = false;
            if (!skipCheck)
            {
                // Register 2 is overwritten with -1 after the comparison is taken, so -1 is
                // compared only against the word at 1896. For example, word 1904 = 0 and word 1896
                // = -1 selects the alternate path.
                var bcmp_d_1573 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (bcmp_d_1573)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1896u));
                    useAlternate = ctx->GetU64(3) == ctx->GetU64(2);
                }
            }

            if (!useAlternate)
            {
                // On the default path the result is 0 in every case. A zero a1 (s3) returns at
                // once and leaves word 1832 untouched.
                var bcmp_l_2107 = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bcmp_l_2107)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                    var bcmp_l_2211 = ctx->GetU64(2) == ctx->GetU64(0);
                    // s2 = 0x510000 (5308416). Adding 4294944428 wraps modulo 2^32 to 5308416 −
                    // 22868 = 5285548, which is the global loaded into a0.
                    ctx->SetS32(18, 0x510000);
                    if (!bcmp_l_2211)
                    {
                        ctx->SetU64(31, 0x320c00u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
                        // Register 31 is set to the next address before each direct call, so the
                        // callee's return goes through OnReturn with that address. s0 holds the
                        // first call's result across the second call, and the two results become
                        // a0 and a1 of sub_003500A8.
                        sub_00251AE8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828u));
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x320c10u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
                        sub_001D9E90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x320c1cu);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        // The result of sub_003500A8 only decides whether word 1832 is handled by
                        // the extra sequence. A zero result or one that differs from word 1832
                        // simply reads word 1832 into a2.
                        sub_003500A8(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        var bcmp_l_2366 = ctx->GetU64(3) == ctx->GetU64(0);
                        if (bcmp_l_2366)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                            var bcmp_l_3483 = ctx->GetU64(3) == ctx->GetU64(2);
                            if (!bcmp_l_3483)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                            }
                            else
                            {
                                // When the result equals the stored word 1832, the two lookups are
                                // repeated for sub_0033F358. Word 1832 is then zeroed, so a2 reads
                                // back 0 and the indirect call below is skipped.
                                ctx->SetU64(31, 0x320c3cu);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944428u));
                                sub_00251AE8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828u));
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x320c4cu);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
                                sub_001D9E90(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x320c58u);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_0033F358(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1832u, ctx->GetU32(0));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                            }
                        }
                        // a1 is set to 3 whether or not the call follows.
                        var bcmp_l_0932 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!bcmp_l_0932)
                        {
                            // The call goes through a table reached from a2+508. The sign-extended
                            // halfword at +8 is added to a2 to give the a0 argument, and the word
                            // at +12 is the target. For example, a2 = 0x1000 with halfword -4
                            // gives a0 = 0xFFC.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            var tcall_l_929 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x320c7cu);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(tcall_l_929, ctx, ram);
                        }
                        // Word 1832 is cleared after the call, or straight away when it was
                        // already zero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1832u, ctx->GetU32(0));
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            else
            {
                // s2 starts at 0 and becomes 1 only if the pointer at 1828 is non-null and the
                // three calls run. s2 is this path's return value.
                var bcmp_l_539 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bcmp_l_539)
                {
                    ctx->SetS32(2, 0x510000);
                    ctx->SetS32(18, 1);
                    ctx->SetU64(31, 0x320c9cu);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                    sub_00251AE8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1828u));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x320cacu);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
                    sub_001D9E90(ctx, ram);
                    // The third argument to sub_0033F478 is the current word at 1832, read after
                    // the two lookup calls.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x320cbcu);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0033F478(ctx, ram);
                }
                var bcmp_l_2211b = ctx->GetU64(19) == ctx->GetU64(0);
                // The return value is copied from s2 before the a1 test, so a zero a1 returns s2
                // and leaves word 1832 as it is.
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcmp_l_2211b)
                {
                    var bcmp_l_0921 = ctx->GetU64(18) == ctx->GetU64(0);
                    // If the calls ran, word 1832 is just cleared and 1 is returned. Otherwise the
                    // same indirect call as on the default path runs first and 0 is returned.
                    if (!bcmp_l_0921)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1832u, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                        var bcmp_l_916 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!bcmp_l_916)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            var tcall_l_913 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x320cecu);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(tcall_l_913, ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1832u, ctx->GetU32(0));
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                }
            }
        }
        // The saved registers and the return address are restored from the same offsets they were
        // written to, sp is raised by 80, and control goes back through OnReturn to the restored
        // register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    
    // Function: func_00320D10
    public static unsafe void sub_00320D10(CpuContext* ctx, byte* ram) 
    {
        // This is the same dispatcher entry check as the first routine.
        if (RuntimeDispatcher.CheckEntry(0x320d10u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffb0u));
        // The frame is 80 bytes. s0 = a0 is the object, s1 = a1 is the 12-byte destination and s2
        // = a2 is the scaled destination. The return address goes at sp+16, and sp+0..11 is
        // scratch for the scaled triple.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x320d34u);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // sub_00322430 runs only when sub_00348DD0 returns zero, and the argument registers are
        // not reloaded between the two calls.
        sub_00348DD0(ctx, ram);
        var bcmp_l_3415 = ctx->GetU64(2) == ctx->GetU64(0);
        if (bcmp_l_3415)
        {
            ctx->SetU64(31, 0x320d44u);
            sub_00322430(ctx, ram);
        }
        // The state word is at 1844. f5 is loaded from the constant in register 1 and stays the
        // returned factor unless a branch below replaces it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844u));
        ctx->SetS32(2, 5);
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        var bceql_l_3486 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 8);
        var stateLoaded = false;
        if (!bceql_l_3486)
        {
            var bcmp_d_3477 = ctx->GetU64(3) == ctx->GetU64(2);
            if (bcmp_d_3477)
            {
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1852u));
                // A float constant is built in register 1 by setting the upper half and OR-ing the
                // low 16 bits, then moved bit-for-bit into an FPU register.
                ctx->SetS32(1, 0x3e570000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xa3eL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // In state 8, a timer at 1852 below this first threshold gives a factor of timer ×
                // constant.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 0x40e40000);
                    ctx->SetU64(1, ctx->GetU64(1) | 0x9249L);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                }
                else
                {
                    ctx->SetS32(1, 0x3e990000);
                    ctx->SetU64(1, ctx->GetU64(1) | 0x999aL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
                    var bcmp_l_0 = ctx->Cop1Condition;
                    ctx->SetS32(2, 1);
                    if (bcmp_l_0)
                    {
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                        ctx->SetS32(1, 0x3f800000);
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        ctx->SetS32(1, 0x41310000);
                        ctx->SetU64(1, ctx->GetU64(1) | 0xc71cL);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(1, 0x3f000000);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[5] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844u, ctx->GetU32(2));
                    }
                }
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844u));
                stateLoaded = true;
            }
        }
        else
        {
            // In state 5, a timer not below the threshold is zeroed, the state becomes 7 and f5
            // takes the stored zero word. Below the threshold, the factor is f5 − timer ×
            // constant.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1852u));
            ctx->SetS32(1, 0x3e990000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x999aL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1852u, ctx->GetU32(0));
                ctx->SetS32(2, 7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844u, ctx->GetU32(2));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1852u));
            }
            else
            {
                ctx->SetS32(1, 0x40550000);
                ctx->SetU64(1, ctx->GetU64(1) | 0x5555L);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
            }
        }
        if (!stateLoaded)
        {
            // The state is reloaded here because the branches above may have written 1 or 7 to
            // word 1844.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844u));
        }
        ctx->SetS32(2, 1);
        var bcmp_l_3465 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, 5);
        var useSecondColor = false;
        if (!bcmp_l_3465)
        {
            var bcmp_l_2 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 8);
            if (!bcmp_l_2)
            {
                var bcmp_l_1 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 5308416);
                useSecondColor = !bcmp_l_1;
            }
        }
        if (!useSecondColor)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(6, ctx->GetS32(2) + 19232);
            // The LoadDoubleLeft/Right pair at +7 and +0 mirrors MIPS LDL/LDR and moves an
            // unaligned doubleword. Together with the word at +8 it copies 12 bytes, and s1 does
            // not need to be 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
            ctx->SetS32(2, 4849664);
        }
        else
        {
            ctx->SetS32(6, ctx->GetS32(2) + 19248);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
            ctx->SetS32(2, 4849664);
        }
        // The three floats just copied into s1 are read back and each is multiplied by the scalar
        // f1. f0 receives the factor from f5, because MIPS returns float results in f0.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(0, ctx->GetFpuBits(5));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945428u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        // The scaled triple is built at sp+0..11 and then copied to s2 with the same unaligned
        // doubleword pair plus word. The a1 buffer ends up holding the raw entry and the a2 buffer
        // the scaled one.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
