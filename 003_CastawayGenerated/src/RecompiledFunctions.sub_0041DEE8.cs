/*
 * Writes a block of 16-byte records into a buffer whose write position is kept in the word at
 * offset 1572 of the object passed in register 4, and does nothing but save and restore registers
 * when the count in register 5 is zero. Four floats read through register 7 are scaled, clamped
 * and stored as integers in the block, followed by twice the count of 16-byte rows copied from the
 * address in register 6. Before writing, it calls helpers selected by flag words at offsets 512
 * and 1520. If the buffer lacks room, it calls sub_0041D198 and resets the position words. It ends
 * by appending one more 16-byte record and advancing the position again.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled function at 0041DEE8.
        /// </summary>
        public static unsafe void sub_0041DEE8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the function returns before any register or memory is
            // changed.
            if (RuntimeDispatcher.CheckEntry(0x0041DEE8u, ctx, ram)) return;

            // Register 29 serves as the stack pointer here. The 128-byte frame holds registers 16
            // to 20 as 128-bit values at offsets 48 to 112 and register 31 at offset 32. Offsets 0
            // to 31 are left for eight float words.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            // Registers 16, 18 and 20 keep the arguments from registers 4, 5 and 6 across the
            // calls below. Adding register 0, which is zero under the MIPS convention, makes each
            // of these a plain copy.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            // A zero count in register 18 skips the whole body, so only the saved registers are
            // restored.
            bool cond0 = (ctx->GetU64(18) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            if (!cond0)
            {
                // Four consecutive float words at register 7 are each multiplied by the constant
                // loaded into F0. They are stored twice in the same order: offsets 0 to 12 get
                // clamped by the loop below, and offsets 16 to 28 keep the unclamped values.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, 5832704);
                ctx->SetS32(1, 1124073472);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Register 17 holds twice the count. A count of 10 gives 20, which is the number
                // of 16-byte rows copied later.
                ctx->SetS32(17, (int)((uint)((int)(ctx->GetU32(18))) << 1));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->SetS32(1, 1132396544);
                ctx->SetFpuBits(5, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                ctx->SetS32(3, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(4));
                // F2 becomes the zero lower bound for the clamp loop.
                ctx->SetFpuBits(2, ctx->GetU32(0));

                // Register 3 runs 3, 2, 1, 0 and stops once it reaches -1, so exactly the four
                // words at offsets 0 to 12 are visited. A word for which CompareLe(0, value) is
                // false is replaced by zero bits. Any other word is capped at F5 through Min.
                bool signCheck1;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                    if (ctx->Cop1Condition) ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    signCheck1 = ctx->GetS64(3) >= 0L;
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                }
                while (signCheck1);

                // The word at 5832704 + 20432 + 888 is classified. Values 0, 1 and -1 give kind 0,
                // the value 2 gives kind 1, and anything else gives kind 2. For example, 1 is
                // positive and equals register 2, so the kind stays 0. The value 5 is neither 1
                // nor 2, so it gives kind 2, and -3 is negative but not -1, so it also gives kind
                // 2.
                ctx->SetS32(2, ctx->GetS32(4) + 20432);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 888u)));
                int limitKind1 = 0;
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    bool signCheck2 = ctx->GetS64(3) > 0L;
                    ctx->SetS32(2, 1);
                    if (!signCheck2)
                    {
                        ctx->SetS32(2, -1);
                        limitKind1 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 0 : 2;
                    }
                    else
                    {
                        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 2);
                        if (!isOne) limitKind1 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 2;
                    }
                }
                // Each kind loads a different bit pattern into F1. Kinds 0 and 1 OR low bits into
                // an upper-halfword constant before moving it to the FPU.
                if (limitKind1 == 0)
                {
                    ctx->SetS32(1, 1199505408);
                    ctx->SetU64(1, ctx->GetU64(1) | 65280ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                }
                else if (limitKind1 == 1)
                {
                    ctx->SetS32(1, 1266614272);
                    ctx->SetU64(1, ctx->GetU64(1) | 65535ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                }
                else
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                }
                ctx->SetS32(2, ctx->GetS32(4) + 20432);

                // The same word is read and classified again, this time into F0. No store happens
                // between the two reads, so both passes pick the same kind.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 888u)));
                int limitKind2 = 0;
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    bool signCheck4 = ctx->GetS64(3) > 0L;
                    ctx->SetS32(2, 1);
                    if (!signCheck4)
                    {
                        ctx->SetS32(2, -1);
                        limitKind2 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 0 : 2;
                    }
                    else
                    {
                        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 2);
                        if (!isOne) limitKind2 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 2;
                    }
                }
                if (limitKind2 == 0)
                {
                    ctx->SetS32(1, 1199505408);
                    ctx->SetU64(1, ctx->GetU64(1) | 65280ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                }
                else if (limitKind2 == 1)
                {
                    ctx->SetS32(1, 1266614272);
                    ctx->SetU64(1, ctx->GetU64(1) | 65535ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                }
                else
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                }

                // F12, as it stands on entry, is scaled by F0 and converted to an integer in
                // register 2 ahead of the call. F12 is then set to F1 minus that integer converted
                // back to float.
                ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)(ctx->GetFpuBits(2)));
                ctx->SetFpuBits(12, ctx->GetU32(2));
                ctx->F[12] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(12)));
                ctx->SetU64(31, 4317356ul);
                ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
                sub_003582F0(ctx, ram);
                // Register 19 is the value left in register 2 by sub_003582F0, multiplied by 16.
                ctx->SetS32(19, (int)((uint)((int)(ctx->GetU32(2))) << 4));
                // When bit 32 of the word at offset 512 is set, sub_00420158 is called with the
                // object in register 4 and zero in register 5.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u)));
                ctx->SetU64(2, ctx->GetU64(2) & 32ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 4317384ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00420158(ctx, ram);
                }

                // The word is read again because the call above may change it. Any nonzero value
                // leads to a call to sub_0041FEE8.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u)));
                }
                else
                {
                    ctx->SetU64(31, 4317404ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0041FEE8(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u)));
                }

                // XOR with 3 gives zero only when the word at offset 1520 equals 3. Any other
                // value calls sub_004347B8 with 3 as its second argument.
                ctx->SetU64(2, ctx->GetU64(2) ^ 3ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 4317428ul);
                    ctx->SetS32(5, 3);
                    sub_004347B8(ctx, ram);
                }

                // The room check takes the word at 1572 minus the word at 1568 and adds (count*2 +
                // 4) * 16 bytes. With a count of 10 that adds 384, and writing continues at 1572
                // when the total is below 16337.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                ctx->SetS32(3, ctx->GetS32(17) + 4);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u)));
                ctx->SetS32(3, (int)((uint)((int)(ctx->GetU32(3))) << 4));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(2, ((ctx->GetS64(2) < 16337L) ? 1UL : 0UL));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                }
                else
                {
                    // When there is not enough room, sub_0041D198 runs, and then offsets 1568 and
                    // 1572 both get the same constant, 1576 gets 16368 and 1580 gets 1. The next
                    // room check therefore starts from a difference of zero.
                    ctx->SetU64(31, 4317472ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0041D198(ctx, ram);
                    ctx->SetS32(2, 1879048192);
                    ctx->SetS32(3, 1);
                    ctx->SetS32(4, 16368);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                }

                // The first record's words are: (count*2 + 2) ORed with a constant, zero, zero,
                // and ((count*2 + 2) << 16) ORed with another constant and 32768. Each field write
                // reads offset 1572 again instead of reusing a register.
                ctx->SetS32(5, ctx->GetS32(17) + 2);
                ctx->SetS32(2, 268435456);
                ctx->SetS32(3, 1811939328);
                ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(2));
                ctx->SetS32(6, (int)((uint)((int)(ctx->GetU32(5))) << 16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(3));
                ctx->SetS32(5, (int)((uint)((int)(ctx->GetU32(5))) << 4));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                ctx->SetS32(7, 16);
                ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                // The new position is the old one plus 16 plus (count*2 + 2) * 16. With a count of
                // 10 that is old + 368. It is stored before the payload is filled, and the payload
                // is written through registers 2 and 3 instead.
                ctx->SetS32(2, ctx->GetS32(4) + 16);
                ctx->SetS32(3, ctx->GetS32(4) + 48);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(5));
                // The second record holds the count, zero, register 19 and the value 16 at offsets
                // 0, 4, 8 and 12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                // The third record holds the four clamped floats from stack offsets 0 to 12, each
                // converted to an integer with CvtWS.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetFpuBits(0));
                // Register 8 starts at count*2 and register 9 at the third argument. The loop
                // copies that many 16-byte rows to 48 bytes past the old position and is skipped
                // when register 8 is not positive.
                bool noVectors = ctx->GetS64(8) <= 0L;
                ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                if (!noVectors)
                {
                    bool signCheck5;
                    do
                    {
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(8, ctx->GetS32(8) + -1); ctx->SetS32(9, ctx->GetS32(9) + 16);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(3), ctx->GetVec(2));
                        signCheck5 = ctx->GetS64(8) > 0L;
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    }
                    while (signCheck5);
                }

                // One more record is appended at the updated position: the word 268435456, two
                // zero words, and the word at 4849664 + 16528 shifted right by 3 and ORed with
                // 335544320. The position then moves on by 16.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                ctx->SetS32(2, 4849664);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16528u)));
                ctx->SetS32(3, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                ctx->SetS32(5, 335544320);
                ctx->SetS32(4, (int)((uint)((int)(ctx->GetU32(4))) >> 3));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            }
            // Registers 16 to 20 and 31 are restored from the frame, the 128 bytes are released,
            // and control returns through OnReturn using the restored register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
