/*
 * Takes an object pointer in register 4 and, unless one of several fields rules it out, transforms
 * a three-float vector through a 4x4 float matrix held on the stack. It stores the result in the
 * object linked at +596. It returns early when the pointer at +596 is null, the word at +684
 * equals 2, the low bit of the word at +672 is set, or the chain through +428 and its +24 field
 * yields null. Otherwise it builds the matrix from helper calls and the blocks at +588 and +592,
 * multiplies the vector at +72 of the second object reached through +596, and writes the three
 * results at +1788 of the object at +596. It may then initialise an object returned by two
 * helpers, and finally sets two status words. The 176-byte frame holds the matrix at sp+0, scratch
 * vectors at sp+64 and sp+80, and the saved registers 31, 17 and 16 at sp+128, sp+144 and sp+160;
 * every exit path restores them.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from Ghidra function r3_0030F490.
    /// </summary>
    public static unsafe void sub_0030F490(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, and OnReturn is not called either.
        if (RuntimeDispatcher.CheckEntry(0x0030F490u, ctx, ram))
        {
            return;
        }

        {
            // Register 29 is the stack pointer; the same 176 bytes are added back just before the
            // return.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            // Register 16 keeps the incoming object pointer for the whole body, because register 4
            // is reused as an argument for each call; adding register 0, which always reads zero,
            // makes this a plain copy.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            bool cond_0030F520 = ctx->GetU64(2) == ctx->GetU64(0);
            // The 2 placed in register 2 here is the comparand for the +684 test below.
            ctx->SetS32(2, 2);
            if (!cond_0030F520)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 684u));
            }

            if (cond_0030F520)
            {
                // Each early exit restores register 16 in its own branch, while register 17 and
                // the return address are restored after the branches on all paths.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            }
            else if ((ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672u));
                // Inverting and masking bit 0 leaves 1 only when that bit was clear: a value of 4
                // gives 5 & 1 = 1 and the work continues, while 3 gives 2 & 1 = 0 and the function
                // returns.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
                ctx->SetU64(2, ctx->GetU64(2) & 1u);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                }
                else
                {
                    // A null pointer at +428 yields zero instead of being dereferenced, so it ends
                    // the function the same way as a null +24 field.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428u));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                    }

                    bool cond_0030F5D8 = ctx->GetU64(2) == ctx->GetU64(0);
                    // This 2 is the value stored at +440 of the second object below.
                    ctx->SetS32(4, 2);
                    if (!cond_0030F5D8)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
                        ctx->SetS32(5, 1);
                        // The first word of the object at +596 is used as a pointer to a second
                        // object, which also supplies the input vector later.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 440u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 664u, ctx->GetU32(5));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
                        // Register 31 is set to the address after each call, like a jump-and-link,
                        // so the callee sees a link value even though control comes back through
                        // the C# call.
                        ctx->SetU64(31, 0x30F508u);
                        // The float at +0x708 (1800) of the object at +596 goes into float
                        // register 12, the first float argument register in the MIPS calling
                        // convention.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x708u));
                        sub_00308B58(ctx, ram);
                        ctx->SetU64(31, 0x30F510u);
                        // sub_003DB680 receives the stack pointer, the address of the 64-byte
                        // matrix area, as its argument.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DB680(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 588u));
                        if ((ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            // With a null +588 pointer the 64 bytes at sp keep whatever the
                            // preceding call left there.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 592u));
                        }
                        else
                        {
                            // Copy the 64-byte block at the +588 pointer over sp+0..63 in four
                            // 128-bit moves.
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(3));
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(3));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 592u));
                        }

                        bool cond_0030F680 = ctx->GetU64(6) == ctx->GetU64(0);
                        // Register 4 is set to sp+64 on both paths; only the call below uses it.
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        if (!cond_0030F680)
                        {
                            ctx->SetU64(31, 0x30F550u);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            // sub_003DB2C8 gets sp+64 in register 4, sp in register 5 and the
                            // nonzero +592 pointer in register 6.
                            sub_003DB2C8(ctx, ram);
                            // The 64 bytes the call was pointed at (sp+64) are copied over
                            // sp+0..63, so they replace the matrix used below.
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(3));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(4));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(5));
                        }

                        // Each output component is x*row0 + y*row1 + z*row2 + row3, taking the
                        // matching column of the rows at sp+0, sp+16, sp+32 and sp+48. Example:
                        // vector (1,2,3), identity upper rows and translation row (10,20,30) give
                        // x = 1*1 + 2*0 + 3*0 + 10 = 11.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72u));
                        ctx->SetS32(2, ctx->GetS32(2) + 72);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        // The untransformed x, y and z also go to sp+64, sp+68 and sp+72; the
                        // result overwrites them below.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[9] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
                        ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        // F5 accumulates column 0, F2 column 1 and F0 column 2; loads and products
                        // are interleaved, so registers such as F1, F3 and F9 are reused once
                        // their earlier value has been consumed.
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[9]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        ctx->F[8] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                        ctx->F[7] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[8]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[9]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
                        // Results land at sp+80 (F5), sp+84 (F2) and sp+88 (F0).
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2));
                        // The left/right pair reads bytes 80..87 as one 64-bit value whatever the
                        // alignment; with the word at +88 this copies the 12-byte result to sp+64.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(5));
                        // The same 12 bytes then go from sp+64 into the object at +596 at offsets
                        // 1788..1799, just below the float at 1800 read earlier.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64u);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 1795u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 1788u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x704u, ctx->GetU32(2));
                        ctx->SetU64(31, 0x30F650u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_003464F0 takes the incoming object; a zero return skips the
                        // initialisation block.
                        sub_003464F0(ctx, ram);
                        bool cond_0030F710 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 17 is set to sp+80 whether or not the block runs; it addresses
                        // the same scratch vector as before.
                        ctx->SetS32(17, ctx->GetS32(29) + 80);
                        if (!cond_0030F710)
                        {
                            ctx->SetU64(31, 0x30F660u);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003E9E98(ctx, ram);
                            bool cond_0030F74C = ctx->GetU64(2) == ctx->GetU64(0);
                            // The nonzero result of sub_003E9E98 stays in register 4 as the
                            // argument for sub_003E9798.
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!cond_0030F74C)
                            {
                                // Each float constant is built as a 32-bit pattern from an upper
                                // half with the lower half ORed in, then moved bit for bit into a
                                // float register.
                                ctx->SetS32(1, 1039466496);
                                ctx->SetU64(1, ctx->GetU64(1) | 49807u);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                // Clear the first word of the returned object; register 0 always
                                // reads zero.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                ctx->SetS32(1, 1060306944);
                                ctx->SetU64(1, ctx->GetU64(1) | 13107u);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(1));
                                ctx->SetS32(1, 1056964608);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
                                // This store replaces the F1 value written at sp+84 just before,
                                // so sp+80, sp+84 and sp+88 end up holding the first constant, the
                                // constant in F0 and zero.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                                // Copy those 12 bytes into the returned object at offsets 20..31.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 27u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 20u);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(8));
                                ctx->SetU64(31, 0x30F6BCu);
                                // sub_003E9798 is called with the object in register 4 and 1 in
                                // register 5.
                                ctx->SetS32(5, 1);
                                sub_003E9798(ctx, ram);
                            }
                        }

                        // +596 is read again because register 3 is caller-saved in the MIPS
                        // convention and the calls may have changed it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
                        ctx->SetS32(3, 1);
                        ctx->SetS32(4, 8);
                        // These two stores run whenever the transform ran, whatever the helper
                        // results: 1 at +0x754 of the object at +596, and 8 at +688 of the
                        // incoming object.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x754u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 688u, ctx->GetU32(4));
                    }

                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                }
            }

            // Register 17 was saved on every path, so it is restored once here for all exits.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
        }

        // Every path that passed CheckEntry ends here, handing the restored return address to the
        // dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
