/*
 * Two routines operate on a CPU register context and a flat RAM buffer, and keep register numbers
 * and memory offsets exactly as the code reads them. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to return at once. Otherwise it reserves stack space by
 * lowering register 29, saves the registers it will overwrite, and restores them before handing
 * register 31 to OnReturn. The first routine runs a series of status checks and may then move the
 * float at offset 172 of the object in register 4 by a table-drawn step, clamped to 0..1. The
 * second routine picks an entry from a weighted table by comparing running totals against a
 * division remainder, and passes the picked word to another routine.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 holds the object base, kept in register 16, and register 5 holds a second
        /// pointer, kept in register 17. Each helper call returns its result in register 2, and a
        /// nonzero result from the first check skips all further work.
        /// </summary>
        public static unsafe void sub_00354248(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the routine exits before touching the stack, so nothing
            // needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x00354248, ctx, ram))
            {
                return;
            }

            // The 80-byte frame holds registers 16, 17 and 18 at offsets 48, 32 and 16, register
            // 31 at 0, and float registers 21 and 20 at 72 and 64. The epilogue reads these same
            // offsets, so the two must stay matched.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -80)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
            // Register 0 serves as zero throughout, so adding it is a plain copy of the incoming
            // arguments before registers 4 and 5 are reused.
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 76)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 72)), ctx->GetFpuBits(21));
            ctx->SetS32(5, unchecked((int)2));
            // Register 31 is given the address that follows the call, as the return address; these
            // routines hand this register to OnReturn on exit.
            ctx->SetU64(31, unchecked((ulong)0x00354278));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetFpuBits(20));
            // First check: the object base plus 76 with argument 2.
            sub_001249A0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
            }
            else
            {
                // The word at offset 164 decides whether the extra check with argument 4, and the
                // call to sub_00351A68, run at all.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 164)))));
                var fieldIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 18 holds the base plus 264 and is the first argument for the checks
                // with 4 and with 8.
                ctx->SetS32(18, unchecked((int)(ctx->GetS32(16) + 264)));
                if (!fieldIsZero)
                {
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    ctx->SetU64(31, unchecked((ulong)0x00354298));
                    ctx->SetS32(5, unchecked((int)4));
                    sub_001249A0(ctx, ram);
                    var flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    if (!flagSet)
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 164)))));
                        ctx->SetU64(31, unchecked((ulong)0x003542AC));
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                        // This runs only when the check with 4 returned zero; it passes the word
                        // at offset 164 and the second pointer.
                        sub_00351A68(ctx, ram);
                    }
                }

                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));

                ctx->SetU64(31, unchecked((ulong)0x003542B8));
                ctx->SetS32(5, unchecked((int)8));
                // A zero result from the check with 8 triggers the indirect call before the float
                // is read.
                sub_001249A0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The word at offset 96 of the second pointer gives a record whose offset 624
                    // holds a signed 16-bit adjustment for the pointer and whose offset 628 holds
                    // the call target.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 96)))));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 224)));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 212))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 624)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 628)))));
                    // The target is captured before register 31 is overwritten with the return
                    // address.
                    var target = ctx->GetU32(3);
                    ctx->SetU64(31, unchecked((ulong)0x003542DC));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // Both branches load the float at offset 172 into float register 1, so the
                    // comparison below sees it after any indirect call.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 172))));
                }
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 172))));
                }

                // Float register 0 takes the bits of register 0, which is 0.0, so the update runs
                // only when the stored value is strictly greater than zero.
                ctx->SetFpuBits(0, unchecked(ctx->GetU32(0)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                var notBelow = !ctx->Cop1Condition;
                // This high base is set before the branch and used only inside it, as the base for
                // the mask word.
                ctx->SetS32(2, unchecked((int)5242880));
                if (!notBelow)
                {
                    ctx->SetS32(7, unchecked((int)4849664));
                    // Register 5 takes the word at this address minus one as a mask, and register
                    // 2 takes the current index. The masked index picks a word from the table at
                    // register 6, and the masked index plus one is stored back. Example: with a
                    // word of 8 and an index of 9, the mask 7 gives index 1, the entry at table
                    // base plus 4 is read, and 2 is written back.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294965636)))));
                    ctx->SetS32(6, unchecked((int)5767168));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294966808)))));
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + -19712)));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -1)));
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) & ctx->GetU64(5))));
                    ctx->SetS32(3, unchecked((int)unchecked(ctx->GetU32(2) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 1)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(6))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294966808)), ctx->GetU32(2));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3)))));
                    // Shifting left then right by 9 keeps the low 23 bits. Setting the bits of 1.0
                    // above them gives a float in [1, 2), and subtracting 1.0 leaves a fraction in
                    // [0, 1).
                    ctx->SetS32(4, unchecked((int)unchecked(ctx->GetU32(4) << 9)));
                    ctx->SetS32(4, unchecked((int)unchecked(ctx->GetU32(4) >> 9)));
                    ctx->SetS32(8, unchecked((int)1065353216));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(4) | ctx->GetU64(8))));
                    ctx->SetFpuBits(0, unchecked(ctx->GetU32(4)));
                    ctx->SetFpuBits(4, unchecked(ctx->GetU32(8)));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                    // The OR fills in the low half of a negative float constant, which float
                    // register 1 holds as the step size.
                    ctx->SetS32(1, unchecked((int)-1114046464));
                    ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 39322)));
                    ctx->SetFpuBits(1, unchecked(ctx->GetU32(1)));
                    // The stored index is masked again here, so it wraps back into the table even
                    // after the earlier increment pushed it to the table size.
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) & ctx->GetU64(5))));
                    ctx->SetS32(3, unchecked((int)unchecked(ctx->GetU32(2) << 2)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 1)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(6))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294966808)), ctx->GetU32(2));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3)))));
                    // Float register 20 is fraction times constant plus constant, so it runs from
                    // the constant toward twice the constant; a fraction of 0.5 gives 1.5 times
                    // the constant.
                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(4, unchecked((int)unchecked(ctx->GetU32(4) << 9)));
                    ctx->SetS32(4, unchecked((int)unchecked(ctx->GetU32(4) >> 9)));
                    ctx->SetS32(8, unchecked((int)1065353216));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(4) | ctx->GetU64(8))));
                    ctx->SetFpuBits(21, unchecked(ctx->GetU32(4)));
                    ctx->SetFpuBits(4, unchecked(ctx->GetU32(8)));
                    // The second table word becomes a fraction in [0, 1) in float register 21,
                    // which chooses the branch below.
                    ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[4]);
                    ctx->SetS32(17, unchecked((int)5308416));
                    // A zero word at this fixed address means the scale factor always comes from
                    // offset 184 of the object.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4294944384)))));
                    var noGlobal = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 76)));
                    if (!noGlobal)
                    {
                        ctx->SetU64(31, unchecked((ulong)0x003543AC));
                        ctx->SetS32(5, unchecked((int)7));
                        sub_001249A0(ctx, ram);
                        // A nonzero result from the check with argument 7 also selects offset 184.
                        // Otherwise the factor is read from offset 152 of the record that the
                        // fixed word points to.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 184))));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4294944384)))));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 152))));
                        }
                    }
                    else
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 184))));
                    }

                    // The bits of 0.25; only when the second fraction is below 0.25 can the step's
                    // sign change.
                    ctx->SetS32(1, unchecked((int)1048576000));
                    ctx->SetFpuBits(0, unchecked(ctx->GetU32(1)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->F[1] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                    }
                    else
                    {
                        ctx->SetS32(1, unchecked((int)1065353216));
                        ctx->SetFpuBits(0, unchecked(ctx->GetU32(1)));
                        // When the factor is at most 1.0, the step is negated and halved, so a
                        // step of -0.1 becomes 0.05 before scaling.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->F[1] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                        }
                        else
                        {
                            // The bits of 0.5 are loaded after the negation and used as the
                            // halving multiplier.
                            ctx->F[1] = Ps2Float.Neg(ctx->F[20]);
                            ctx->SetS32(1, unchecked((int)1056964608));
                            ctx->SetFpuBits(0, unchecked(ctx->GetU32(1)));
                            ctx->F[20] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                        }
                    }

                    // Float register 2 is set to the bits of register 0, which is 0.0, as the
                    // lower bound.
                    ctx->SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 172)))));
                    ctx->SetFpuBits(2, unchecked(ctx->GetU32(0)));
                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // A sum below zero is replaced by 0.0, and any other sum is capped at 1.0.
                    // Example: 0.9 plus 0.2 stores 1.0, and 0.05 minus 0.1 stores 0.0.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(1, ctx->GetFpuBits(2));
                    }
                    else
                    {
                        ctx->SetS32(1, unchecked((int)1065353216));
                        ctx->SetFpuBits(0, unchecked(ctx->GetU32(1)));
                        ctx->F[1] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                    }

                    // Only this path writes the float at offset 172; every earlier exit leaves it
                    // unchanged.
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 172)), ctx->GetFpuBits(1));
                }

                // Register 16 is restored separately on each path because the early exit above
                // restores it in its own branch.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
            }

            // Float registers 20 and 21 are restored as well, because the draw overwrote them.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 72))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
            // Control leaves through OnReturn with the restored return address, not by a direct
            // return to a caller.
            RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
        }

        /// <summary>
        /// Register 4 is a base pointer kept in register 17. Its word at offset 0 must be nonzero
        /// and its word at offset 4 must point to a table, or the routine exits without calling
        /// anything.
        /// </summary>
        public static unsafe void sub_00354468(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00354468, ctx, ram))
            {
                return;
            }

            // The 64-byte frame stores register 17 at 32, register 16 at 48 and register 31 at 16,
            // and leaves bytes 0 to 11 for six halfwords written by sub_001E3290.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -64)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))));
            var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is still unchanged here, so reloading it early covers both early exits;
            // later paths reload it after they modify it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
            if (!isEmpty)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4)))));
                var noTable = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 is set to the base plus 80 before the branch, and it is the first
                // argument to sub_001E3290.
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + 80)));
                if (!noTable)
                {
                    // These six pointers address consecutive halfwords at the bottom of the frame.
                    // OR acts as addition here only while the low bits of register 29 are clear.
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) | 2)));
                    ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(29) | 4)));
                    ctx->SetU64(8, unchecked((ulong)(ctx->GetU64(29) | 6)));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    ctx->SetU64(9, unchecked((ulong)(ctx->GetU64(29) | 8)));
                    ctx->SetU64(31, unchecked((ulong)0x003544B0));
                    ctx->SetU64(10, unchecked((ulong)(ctx->GetU64(29) | 10)));
                    sub_001E3290(ctx, ram);
                    // Only the second halfword is used; shifting left then arithmetic right by 16
                    // sign-extends it.
                    ctx->SetZ32(16, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 2)))));
                    ctx->SetS32(2, unchecked((int)4915200));
                    // The signed halfword at this fixed address is subtracted from it.
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 26406)))));
                    ctx->SetS32(3, unchecked((int)-1));
                    ctx->SetS32(16, unchecked((int)unchecked(ctx->GetU32(16) << 16)));
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) >> 16)));
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) - ctx->GetS32(4))));
                    // Register 3 becomes 1 when the difference is at least zero; otherwise the
                    // difference is replaced by zero, so 3 minus 5 gives 0 rather than -2.
                    ctx->SetU64(3, unchecked((ulong)((ctx->GetS64(3) < ctx->GetS64(16)) ? 1 : 0)));
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0))));
                    }

                    // The difference is truncated to signed 16 bits again, so 40000 would become
                    // -25536.
                    ctx->SetS32(16, unchecked((int)unchecked(ctx->GetU32(16) << 16)));
                    ctx->SetU64(31, unchecked((ulong)0x003544E0));
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) >> 16)));
                    // The result in register 2 becomes the dividend below, and register 16 is read
                    // again after the call.
                    sub_0047DC18(ctx, ram);
                    // Multiplying by 4 turns the index into a byte offset; the same offset selects
                    // the divisor at base plus 28 and each entry's weight in the loop.
                    ctx->SetS32(16, unchecked((int)unchecked(ctx->GetU32(16) << 2)));
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(16))));
                    ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 28)))));
                    {
                        // The division's quotient goes to LO and its remainder to HI. A zero
                        // divisor leaves the dividend in HI with LO at 1 or -1, and the minimum
                        // value divided by -1 gives LO equal to the dividend with HI at 0. The C#
                        // remainder takes the dividend's sign: -7 by 3 gives -1.
                        long numerator = (long)ctx->GetS32(2);
                        long denominator = (long)ctx->GetS32(3);
                        if (denominator == 0)
                        {
                            ctx->LO = unchecked((ulong)(numerator < 0 ? 1L : -1L));
                            ctx->HI = unchecked((ulong)numerator);
                        }
                        else if (numerator == int.MinValue && denominator == -1)
                        {
                            ctx->LO = unchecked((ulong)(-2147483648L));
                            ctx->HI = 0;
                        }
                        else
                        {
                            ctx->LO = unchecked((ulong)(numerator / denominator));
                            ctx->HI = unchecked((ulong)(numerator % denominator));
                        }
                    }

                    // With a zero divisor, Break is raised with code 7 after LO and HI have
                    // already been written.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, unchecked(0x7));
                    }

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 12)))));
                    // The remainder is the threshold. Example: 17 divided by 10 leaves 7.
                    ctx->SetU64(8, unchecked((ulong)ctx->HI));
                    // A zero count at offset 12 of the table means nothing can be picked.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
                    }
                    else
                    {
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        // The loop ends when a pick is made, or when register 7 reaches the count
                        // at offset 12 of the table. Register 5 steps through the 12-byte entries,
                        // and register 7 counts them.
                        for (; ; )
                        {
                            // The table pointer is read again from offset 4 of the base on each
                            // pass, and the entry array starts at the word at offset 4 of the
                            // table.
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4)))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4)))));
                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(2))));
                            // Each entry's offset 4 points to a word array, and the index offset
                            // in register 16 picks this entry's weight, which is added to the
                            // running total in register 6.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4)))));
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(16))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3)))));
                            ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(2))));
                            // The pick is the first entry whose running total exceeds the
                            // threshold. Example: with weights 3, 5 and 2 and a threshold of 4,
                            // the totals 3 and then 8 select the second entry.
                            ctx->SetU64(3, unchecked((ulong)((ctx->GetS64(8) < ctx->GetS64(6)) ? 1 : 0)));
                            var notReached = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, unchecked((int)unchecked(ctx->GetU32(7) << 2)));
                            if (!notReached)
                            {
                                // The word array at offset 8 of the table is indexed by the entry
                                // count times 4, and the word found there becomes the second
                                // argument.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 8)))));
                                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                                ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                                ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetU64(31, unchecked((ulong)0x0035455C));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2)))));
                                // sub_00352ED8 receives the base in register 4, the picked word in
                                // register 5, and zero in registers 6 and 7.
                                sub_00352ED8(ctx, ram);
                                break;
                            }

                            // The count is read again from offset 12 of the table on every pass.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 12)))));
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 12)));
                            ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) + 1)));
                            var hasNext = ctx->GetS64(7) < ctx->GetS64(2);
                            if (!hasNext)
                            {
                                break;
                            }
                        }

                        // When no running total exceeds the threshold, the loop ends with nothing
                        // called, and both outcomes restore register 16 here.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
                    }
                }
            }

            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            // Register 31 is reloaded from offset 16, where this routine saved it, before the
            // frame is released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));
            RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
        }
    }
}
