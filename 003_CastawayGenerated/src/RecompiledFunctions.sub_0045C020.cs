/*
 * Computes a 1-or-0 answer in register 2 for the structure whose address comes in register 4, the
 * value in register 5 and the float array whose address comes in register 6, then hands control
 * back through RuntimeDispatcher.OnReturn. A status word at offset 248 short-circuits the work:
 * zero returns 1 at once, and the value 1 can route register 5 through a function found in its own
 * table via RuntimeDispatcher.CallIndirect. The rest evaluates 32-byte records inside the
 * structure, each holding four floats and three index bytes that pick array floats to weight; any
 * test whose sum is above zero makes the result 1. A word at offset 232 chooses between two
 * further test sets, one of which adds two length comparisons built from float triples at offsets
 * 200 and 212. Registers 16 to 18 and 31 are saved in a 112-byte stack frame on entry and restored
 * on every path past the entry check.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and the result travel through ctx registers and guest memory at ram rather than
    /// C# parameters: registers 4, 5 and 6 are read, register 2 holds the answer, and registers 16
    /// to 18 are reused as working copies, which is why the caller's values must be saved before
    /// they are overwritten.
    /// </summary>
    public static unsafe void sub_0045C020(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address the method returns before building
        // its frame, so no register is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x45C020u, ctx, ram))
        {
            return;
        }

        // Reserves 112 bytes below register 29, used as the stack pointer here; saves go to
        // offsets 96, 80 and 64 (16 bytes each) and 48 (8 bytes), offsets 0 to 40 later hold
        // scratch floats, and the epilogue must add back exactly the same 112.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Each 128-bit save is placed before the move that overwrites the same register, so
        // reordering them would store the new value instead of the caller's.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Adding register 0 makes each of these a plain copy: register 16 keeps the structure
        // address from register 4, register 17 the array address from register 6 and register 18
        // the value from register 5, so they survive the indirect call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 31 is overwritten before the indirect call, so its caller value is kept here
        // for the epilogue to hand to OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at offset 248 steers the first branch: zero returns 1 straight away, 1 enables
        // the checks on register 18, and any other value goes directly to the record tests.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 248u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Result 1; this path skips every test and falls through to the shared epilogue at
            // L_0_1.
            ctx->SetS32(2, 1);
        }
        else
        {
            // Register 2 doubles as the default result and as the value 1 that the status word is
            // compared with; register 5 now points at the record at offset 48, which the first
            // weighted-sum test reads.
            ctx->SetS32(2, 1);
            ctx->SetS32(5, ctx->GetS32(16) + 48);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // A zero in register 18 needs no call and goes straight to the record test.
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                }
                else
                {
                    // These two steps combine an upper and a lower immediate into a value with all
                    // low 32 bits set, the second value of register 18 that bypasses the call.
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    if (ctx->GetU64(18) == ctx->GetU64(2))
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                    }
                    else
                    {
                        // Any other value is used as an address: the word there gives a table
                        // whose signed halfword at offset 312 is added to register 18 and whose
                        // word at offset 316 is the routine to call, so the routine receives the
                        // adjusted address in register 4.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                        uint _tc26 = ctx->GetU32(2);
                        // The return link is placed in register 31 before dispatch, which is why
                        // the caller's register 31 had to be saved on entry.
                        ctx->SetU64(31, 0x45C084UL);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_tc26, ctx, ram);
                        // A zero result resumes the record test; register 2, register 5 and f1 are
                        // set again because the call and its result reused them, and the default
                        // result must be 1 again.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, 1);
                            ctx->SetS32(5, ctx->GetS32(16) + 48);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                        }
                        else
                        {
                            // A nonzero result from the call ends the method with result 1.
                            ctx->SetS32(2, 1);
                            goto L_0_1;
                        }
                    }
                }
            }
            else
            {
                // Status words other than 0 and 1 skip every register 18 check and go straight to
                // the record test.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            }

            // First weighted-sum test on the record at register 5: the bytes at offsets 16, 17 and
            // 18 index the float array at register 17, and the sum is a[i0]*w0 + a[i1]*w1 +
            // a[i2]*w2 + w3, with w0 to w3 the record floats at offsets 0 to 12.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
            // Shifting by 2 turns an index into a byte offset for 4-byte floats, e.g. index 3
            // becomes 12; only a byte is read, so an index reaches at most offset 1020 past the
            // array start.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
            // Loads and multiplies are interleaved, so f1 is reused: it holds the record's first
            // float for this product and is only then reloaded with the third array element.
            ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
            ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
            ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // Register 0 supplies all-zero bits, read as float +0.0; f5 keeps this zero as the
            // threshold for each later comparison until the length work in the offset-232 nonzero
            // branch replaces it.
            ctx->SetFpuBits(5, ctx->GetU32(0));
            ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
            // The flag is set only when 0 < sum, so a sum of exactly zero counts as not positive.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(6, 1);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Default result 1: when register 6 is set the method exits with it, otherwise the
            // next record is tried.
            ctx->SetS32(2, 1);
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                // Same weighted-sum test on the record at offset 16 of the structure, whose index
                // bytes lie at offsets 32 to 34.
                ctx->SetS32(5, ctx->GetS32(16) + 16);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(6, 1);
                }
                else
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                }

                // Register 2 is set back to 1 because the index arithmetic above reused it.
                ctx->SetS32(2, 1);
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    // The word at offset 232 chooses between the two remaining test sets; register
                    // 5 is pointed at the record at offset 80, which only the zero branch reads,
                    // since the other branch repoints it before any use.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
                    ctx->SetS32(5, ctx->GetS32(16) + 80);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // Single-index test: the byte at offset 224 picks one array float,
                        // multiplied by the float at 192 and offset by the float at 184; register
                        // 9 records whether the result is positive.
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 224u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(9, 1);
                        }
                        else
                        {
                            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        // Same test with the byte at 225 and the floats at 196 and 188, flag in
                        // register 8.
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 225u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(8, 1);
                        }
                        else
                        {
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        // Weighted-sum tests on the records at offsets 112 and 144, leaving their
                        // flags in registers 7 and 6.
                        ctx->SetS32(5, ctx->GetS32(16) + 112);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                        ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(7, 1);
                        }
                        else
                        {
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        ctx->SetS32(5, ctx->GetS32(16) + 144);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                        ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(6, 1);
                        }
                        else
                        {
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        // Component differences between the float triples at offsets 212 and 200
                        // of the structure; their squares are summed and the square root leaves
                        // the length in f5.
                        ctx->SetS32(2, ctx->GetS32(16) + 212);
                        ctx->SetS32(4, ctx->GetS32(16) + 200);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 212u));
                        ctx->F[3] =Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->F[1] =Ps2Float.Sub(ctx->F[1], ctx->F[6]);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                        ctx->F[2] =Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->F[5] =Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        // Interleaved with the float work, registers 3 and 5 become 1 when
                        // register 18 equals the word at offset 0 or 4: XOR is zero only on
                        // equality, and the unsigned compare with 1 turns zero into 1 and anything
                        // else into 0, e.g. 0x40 XOR 0x40 gives 0, hence 1.
                        ctx->SetU64(3, ctx->GetU64(18) ^ ctx->GetU64(3));
                        ctx->F[0] =Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                        ctx->SetU64(2, ctx->GetU64(18) ^ ctx->GetU64(2));
                        ctx->F[4] =Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < 1UL ? 1 : 0));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
                        // The difference components go to stack offsets 0, 4 and 8; the same slots
                        // are written again below with the second difference.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
                        ctx->F[5] =Ps2Float.Add(ctx->F[5], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
                        ctx->F[5] =Ps2Float.Add(ctx->F[5], ctx->F[4]);
                        ctx->F[5] =Ps2Float.Sqrt(ctx->F[5]);
                        // Adds the array triple at offsets 0, 4, 8 to the triple at 12, 16, 20
                        // component by component and keeps the sums at stack offsets 32, 36 and
                        // 40.
                        ctx->SetS32(2, ctx->GetS32(17) + 12);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                        ctx->F[3] =Ps2Float.Add(ctx->F[3], ctx->F[0]);
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->F[1] =Ps2Float.Add(ctx->F[1], ctx->F[2]);
                        // The constant's bit pattern moves through register 1 into f4 and scales
                        // each sum; the scaled triple goes to stack offsets 16, 20 and 24.
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[7]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(3));
                        ctx->F[2] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                        ctx->F[3] =Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                        ctx->F[4] =Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                        // Second difference: the triple at offset 200 minus the scaled triple,
                        // whose length is computed in f2 below.
                        ctx->F[6] =Ps2Float.Sub(ctx->F[6], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
                        ctx->F[2] =Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->F[0] =Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(6));
                        ctx->F[1] =Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                        ctx->F[4] =Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        ctx->F[3] =Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                        ctx->F[2] =Ps2Float.Add(ctx->F[2], ctx->F[4]);
                        ctx->F[2] =Ps2Float.Add(ctx->F[2], ctx->F[3]);
                        ctx->F[2] =Ps2Float.Sqrt(ctx->F[2]);
                        // Another constant, built from an upper and a lower immediate in register
                        // 1, scales the first length; register 4 becomes 1 when that scaled length
                        // is below the second length.
                        ctx->SetS32(1, 1066139648);
                        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[5] =Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[2]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(4, 1);
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        // The result starts at 0 and becomes 1 at the first set flag, checked in
                        // the order registers 9, 8, 7, 6, 3, 5 and finally 4; only when all are
                        // clear is 0 returned.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(9) == ctx->GetU64(0))
                        {
                            if (ctx->GetU64(8) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                            }
                            else if (ctx->GetU64(7) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                            }
                            else if (ctx->GetU64(6) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                            }
                            else if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                            }
                            else if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                            }
                            else
                            {
                                // Register 16 is restored here so the zero-result path can jump to
                                // L_0_2 past the shared restore; the path that sets 1 reloads it
                                // at L_0_1 from the same slot.
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    goto L_0_2;
                                }

                                ctx->SetS32(2, 1);
                            }

                            goto L_0_1;
                        }

                        // Register 9 is set, so the result is 1 without looking at the other
                        // flags.
                        ctx->SetS32(2, 1);
                        goto L_0_1;
                    }

                    // Zero branch of the offset-232 word: tests the records at 80, 112 and 144 in
                    // turn and stops at the first positive one; register 7, cleared first, carries
                    // the result.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                    ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                    ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(6, 1);
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, ctx->GetS32(16) + 112);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                        ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(6, 1);
                        }
                        else
                        {
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, ctx->GetS32(16) + 144);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16u));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 17u));
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18u));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                            ctx->F[0] =Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                            ctx->F[2] =Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                            ctx->F[1] =Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                            ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[2]);
                            ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->F[0] =Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(6, 1);
                            }
                            else
                            {
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            }

                            if (ctx->GetU64(6) == ctx->GetU64(0))
                            {
                                // None of the three records is positive: the result is 1 only if
                                // register 18 equals the word at offset 0 or the word at offset 4
                                // of the structure.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                if (ctx->GetU64(18) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(7, 1);
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    if (ctx->GetU64(18) == ctx->GetU64(2))
                                    {
                                        ctx->SetS32(7, 1);
                                    }
                                    else
                                    {
                                        // No match: register 7 still holds the 0 stored at the
                                        // start of this branch, so the method returns 0.
                                        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                                        goto L_0_1;
                                    }
                                }
                            }
                            else
                            {
                                ctx->SetS32(7, 1);
                            }
                        }
                        else
                        {
                            ctx->SetS32(7, 1);
                        }
                    }
                    else
                    {
                        ctx->SetS32(7, 1);
                    }

                    // Every path that reaches here has set register 7 to 1.
                    ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                }
            }
        }

        // Shared epilogue: reloads the saved registers from the offsets used on entry, releases
        // the 112-byte frame and passes the restored return address to OnReturn, while register 2
        // carries the result through unchanged.
        L_0_1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        L_0_2:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
