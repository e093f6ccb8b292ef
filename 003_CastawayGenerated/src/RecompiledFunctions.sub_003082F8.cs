/*
 * Computes a blended float for the object whose pointer arrives in register 4 and leaves it in
 * F[0]. It first picks a factor into F[20] from a state word reached through the object's first
 * field: a table value for state 1, a per-object value for most states, and for states 0 and 2 a
 * constant unless an optional visibility test passes. That test calls sub_00177FC8 and
 * sub_00177F18 twice to see whether they agree, then passes two stack words, one at a time, to an
 * indirect callback. Each point the callback returns is transformed by the matrix at object offset
 * 672. The factor and sub_00308258's result are then mixed with the field at offset 108.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003082F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the stack adjustment,
        // so no saved registers need restoring.
        if (RuntimeDispatcher.CheckEntry(0x003082F8u, ctx, ram)) return;

        // Reserves a 176-byte frame. Registers 16 to 21, the return address and F[20]/F[21] are
        // saved in it and restored in reverse at the end, since the body overwrites all of them.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(16));
        // Register 17 keeps the object pointer for the whole function, including across the calls.
        // Its old value was already saved above, so overwriting it here loses nothing.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 168), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(20));

        // F[20] is loaded from offset 104 of the first field's target before any branch. It stays
        // the factor for any state other than 0, 1 or 2, and for states 0 and 2 whenever the
        // constant below is not chosen.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 0))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 440))));
        bool stateIsZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 104));

        bool otherState = false;
        if (!stateIsZero)
        {
            // Register 2 briefly holds 2 for the state comparison and is then set to 1. The test
            // inside the next branch therefore checks for state 1. Only states other than 0 and 2
            // take that branch; for example, state 5 keeps the offset-104 value.
            ctx->SetS32(2, 2);
            otherState = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 1);
        }

        if (otherState)
        {
            bool stateIsOne = ctx->GetU64(3) == ctx->GetU64(2);
            // For state 1 the factor comes from a fixed address formed from this base minus 20664.
            ctx->SetS32(2, 4849664);
            if (stateIsOne)
            {
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) - 20664u)));
            }
        }
        else
        {
            // Every early exit in this branch, such as a nonzero word at 1880 or 1876 or a zero
            // pointer or halfword, leaves this flag true and selects the constant factor.
            bool useDefaultFactor = true;

            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 1880))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 1876))));
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                // This base is set before the test so that it survives in register 18. After the
                // calls clobber register 2, it rebuilds the same global address.
                ctx->SetS32(2, 5308416);
                if (!busy)
                {
                    useDefaultFactor = false;

                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 19760);
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 372))));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // The halfword at 1374 is sign-extended; only its being nonzero matters
                        // here.
                        ctx->SetS32(2, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 1374)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 3179392);
                            sub_00177FC8(ctx, ram);
                            // sub_00177FC8's result becomes the first argument to sub_00177F18,
                            // with 0 and -1 as the other two arguments.
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3179408);
                            ctx->SetS32(6, -1);
                            sub_00177F18(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                            bool noFirst = ctx->GetU64(16) == ctx->GetU64(0);
                            // Register 2 is preset to 0, so a zero first result counts as no match
                            // and the second pair of calls is skipped.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noFirst)
                            {
                                ctx->SetU64(31, 3179428);
                                sub_00177FC8(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 3179444);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00177F18(ctx, ram);
                                // XOR followed by an unsigned less-than-1 test yields 1 only when
                                // both sub_00177F18 results are equal. For example, 0x40 ^ 0x40 =
                                // 0 gives 1, while 0x40 ^ 0x44 = 4 gives 0.
                                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                ctx->SetU64(2, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
                            }

                            bool notMatching = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(18) + 19760);
                            if (!notMatching)
                            {
                                // The word at 1520 of the global record is the callback receiver;
                                // if it is zero, the constant factor is used.
                                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 372))));
                                ctx->SetS32(19, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 1520))));
                                bool noList = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetS32(2, 5046272);
                                if (!noList)
                                {
                                    // F[21] takes the bits of register 0, which serves as zero
                                    // throughout, so the loop's comparison is against zero.
                                    ctx->SetFpuBits(21, ctx->GetU32(0));
                                    ctx->SetS32(6, ctx->GetS32(2) + 28696);
                                    // Copies eight possibly unaligned bytes from a global table to
                                    // the frame's base. The loop then reads these as two 32-bit
                                    // words through register 18.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(6)) + 7);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(6)) + 0);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29)) + 7);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29)) + 0);
                                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                    // Register 21 points to a three-float buffer at frame offset
                                    // 16, which the callback fills. Register 16 points to the
                                    // matrix at object offset 672. Register 20 counts passes.
                                    ctx->SetS32(21, ctx->GetS32(29) + 16);
                                    ctx->SetS32(16, ctx->GetS32(17) + 672);
                                    ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));

                                    bool again;
                                    do
                                    {
                                        // The callee address sits at offset 228 of the record that
                                        // the receiver's first word points to. The receiver is
                                        // adjusted by the signed halfword at offset 224 before the
                                        // call. The current table word goes in register 5 and the
                                        // buffer in register 6.
                                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19)) + 0))));
                                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 0))));
                                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 224)));
                                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 228))));
                                        uint target = ctx->GetU32(2);
                                        ctx->SetU64(31, 3179548);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(target, ctx, ram);

                                        // Multiplies the returned point (x, y, z) by the matrix as
                                        // row-vector times 16-byte rows 0 to 2, then adds the row
                                        // at offset 48. For example, an identity matrix with
                                        // translation (10, 0, 0) turns (1, 2, 3) into (11, 2, 3).
                                        // F[1], F[0] and F[3] end up as x, y and z.
                                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 16));
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 8));
                                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 24));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 672));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 16));
                                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 20));
                                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4));
                                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 20));
                                        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
                                        ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 32));
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 40));
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 24));
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[12]);
                                        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 36));
                                        ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                                        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 48));
                                        ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 52));
                                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 56));
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
                                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
                                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[10]);
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);

                                        // The transformed point is staged at frame offset 32 and
                                        // copied back over the buffer at offset 16. This leaves
                                        // F[1] holding the transformed z.
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetFpuBits(3));
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetFpuBits(1));
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetFpuBits(0));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 39);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 32);
                                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 40))));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 23);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)) + 16);
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(3));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 24));

                                        // The pass count is incremented whether or not z is
                                        // negative.
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[21]);
                                        bool below = ctx->Cop1Condition;
                                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                                        if (below)
                                        {
                                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 0))));
                                            // A negative z is compared as -z against twice the
                                            // offset-104 value. For example, z = -5 with a value
                                            // of 3 gives 5 < 6, so the loop stops and the constant
                                            // factor is used; z = -7 gives 7 < 6, which is false,
                                            // so the loop continues.
                                            ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 104));
                                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                            if (ctx->Cop1Condition)
                                            {
                                                useDefaultFactor = true;
                                                break;
                                            }
                                        }

                                        // The loop continues only while fewer than two passes are
                                        // done, so each of the two copied words is used at most
                                        // once. If both passes finish, the object's own factor is
                                        // kept.
                                        ctx->SetU64(2, (ctx->GetS64(20) < 2L) ? 1UL : 0UL);
                                        again = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(18, ctx->GetS32(18) + 4);
                                    } while (again);
                                }
                            }
                        }
                    }
                }
            }

            if (useDefaultFactor)
            {
                // Builds the constant factor's bit pattern from an upper and a lower half, then
                // moves it into F[20].
                ctx->SetS32(1, 1041825792);
                ctx->SetU64(1, ctx->GetU64(1) | 39322);
                ctx->SetFpuBits(20, ctx->GetU32(1));
            }
        }

        ctx->SetU64(31, 3179828);
        // The object pointer is passed unchanged; F[0] afterwards holds sub_00308258's result,
        // which the blend below uses.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00308258(ctx, ram);

        // The result is field108 × F[0] + F[20] × (constant − F[0]). Restoring the saved vectors
        // is interleaved with this arithmetic and does not affect it.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 0))));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 108));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[2]);

        // The return address and F[20]/F[21] are restored and the frame is released before control
        // returns through the dispatcher, with F[0] left as the result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 48));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 168));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 160));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
