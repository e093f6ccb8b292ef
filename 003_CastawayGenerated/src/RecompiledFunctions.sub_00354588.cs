/*
 * Runs one routine against a CpuContext register file and RAM. It saves registers 16, 17 and 31 in
 * a 112-byte stack frame, keeps the incoming register 4 in register 16, and calls sub_001249A0 on
 * that address plus 264. Only when that call's result in register 2 equals register 0 does it fill
 * the fields at offsets 172, 176 and 180 from a table entry and three sub_0047DC18 results. It
 * then builds a buffer at the stack pointer, passes it through sub_003D6990 and sub_00455140, and
 * hands a word chosen by a remainder to sub_0024A0D8. Every call takes its arguments in registers
 * and is preceded by setting register 31 to the point it resumes at.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00354588(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame setup, so there is
        // nothing on the stack to undo.
        if (RuntimeDispatcher.CheckEntry(3491208u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        (*ctx).SetS32(5, 5);
        // Registers 16, 17 and 31 are saved at offsets 96, 80 and 64 of the new frame and restored
        // from the same offsets before returning, on both paths.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        // Register 31 must be saved because it is overwritten with a resume address before each
        // call below.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3491240uL);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 264);
        // Takes register 4 as the object address plus 264 and register 5 as 5; its result comes
        // back in register 2.
        sub_001249A0(ctx, ram);
        // A result different from register 0 skips all the field updates and only restores
        // register 16 before the common epilogue.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        }
        else
        {
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(6, 4849664);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294965636u));
            (*ctx).SetS32(5, 5767168);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294966808u));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -19712);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(2) << 2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
            // Register 2 holds the stored counter ANDed with (count − 1), plus one, and register 3
            // holds the table entry at the masked value times 4. The AND acts as a wrap-around
            // only when the count is a power of two, e.g. count 8 and counter 13 give entry 5 and
            // a stored counter of 6.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4294966808u, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(4, (int)((*ctx).GetU32(4) << 9));
            (*ctx).SetS32(4, (int)((*ctx).GetU32(4) >>> 9));
            (*ctx).SetS32(8, 1065353216);
            (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(8));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(4));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(8));
            (*ctx).F[0] = Sub((*ctx).F[0], (*ctx).F[4]);
            (*ctx).SetS32(1, 1056964608);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).F[0] = Mul((*ctx).F[0], (*ctx).F[1]);
            (*ctx).F[0] = Add((*ctx).F[0], (*ctx).F[1]);
            (*ctx).SetU64(31, 3491360uL);
            // The entry's low 23 bits are ORed into 1065353216, the IEEE 754 single-precision
            // pattern of 1.0, giving a float in [1, 2). Subtracting 1.0, halving, then adding the
            // halving constant back maps it into [0.5, 1), e.g. mantissa 0x400000 gives 1.5, then
            // 0.5, then 0.75.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetFpuBits(0));
            sub_0047DC18(ctx, ram);
            (*ctx).SetS32(3, 31);
            // HI/LO division with fixed results for a zero divisor and for int.MinValue / −1, so
            // neither case throws. HI gets the C# remainder, which takes the dividend's sign.
            int dividend1 = (*ctx).GetS32(2);
            int divisor1 = (*ctx).GetS32(3);
            if (divisor1 == 0)
            {
                (*ctx).LO = (ulong)((dividend1 < 0) ? 1L : (-1L));
                (*ctx).HI = (ulong)dividend1;
            }
            else if (dividend1 == int.MinValue && divisor1 == -1)
            {
                (*ctx).LO = 18446744071562067968uL;
                (*ctx).HI = 0uL;
            }
            else
            {
                (*ctx).LO = (ulong)(dividend1 / divisor1);
                (*ctx).HI = (ulong)(dividend1 % divisor1);
            }

            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                // Break code 7 is raised after HI and LO are already set when the divisor in
                // register 3 equals register 0.
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }

            (*ctx).SetU64(4, (*ctx).HI);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -64);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(4));
            (*ctx).F[0] = CvtSW((int)(*ctx).GetFpuBits(0));
            (*ctx).SetU64(31, 3491404uL);
            // Stores (result mod 31) − 64 as a float; a result of 100 gives 7 − 64 = −57.0. For a
            // non-negative result the stored value lies in −64..−34.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176u, (*ctx).GetFpuBits(0));
            sub_0047DC18(ctx, ram);
            (*ctx).SetS32(3, 95);
            int dividend2 = (*ctx).GetS32(2);
            int divisor2 = (*ctx).GetS32(3);
            if (divisor2 == 0)
            {
                (*ctx).LO = (ulong)((dividend2 < 0) ? 1L : (-1L));
                (*ctx).HI = (ulong)dividend2;
            }
            else if (dividend2 == int.MinValue && divisor2 == -1)
            {
                (*ctx).LO = 18446744071562067968uL;
                (*ctx).HI = 0uL;
            }
            else
            {
                (*ctx).LO = (ulong)(dividend2 / divisor2);
                (*ctx).HI = (ulong)(dividend2 % divisor2);
            }

            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }

            (*ctx).SetU64(4, (*ctx).HI);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(4));
            (*ctx).F[0] = CvtSW((int)(*ctx).GetFpuBits(0));
            (*ctx).SetU64(31, 3491444uL);
            // The remainder by 95 is stored unchanged as a float, so a non-negative result gives
            // 0..94.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180u, (*ctx).GetFpuBits(0));
            sub_0047DC18(ctx, ram);
            (*ctx).SetS32(3, 2000);
            int dividend3 = (*ctx).GetS32(2);
            int divisor3 = (*ctx).GetS32(3);
            if (divisor3 == 0)
            {
                (*ctx).LO = (ulong)((dividend3 < 0) ? 1L : (-1L));
                (*ctx).HI = (ulong)dividend3;
            }
            else if (dividend3 == int.MinValue && divisor3 == -1)
            {
                (*ctx).LO = 18446744071562067968uL;
                (*ctx).HI = 0uL;
            }
            else
            {
                (*ctx).LO = (ulong)(dividend3 / divisor3);
                (*ctx).HI = (ulong)(dividend3 % divisor3);
            }

            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }

            (*ctx).SetU64(4, (*ctx).HI);
            (*ctx).SetS32(17, (*ctx).GetS32(4) + -400);
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(17) < 1000) ? 1 : 0));
            // Register 17 holds (result mod 2000) − 400, which is −400..1599 for a non-negative
            // result. Values of 1000 or more take this branch; lower values take the else branch,
            // which differs only in the offset loaded into register 5 and the resume address.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(5, 5111808);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3491516uL);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -15008);
                // Register 4 is the stack pointer, so the routine works on a buffer at the base of
                // this frame.
                sub_003D6990(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            }
            else
            {
                (*ctx).SetS32(5, 5111808);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3491496uL);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -15024);
                sub_003D6990(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            }

            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3491532uL);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // Receives that buffer in register 6 and the words at offsets 0 and 20 of the object.
            // Its result replaces register 16 for the rest of the path.
            sub_00455140(ctx, ram);
            (*ctx).SetU64(31, 3491540uL);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_0047DC18(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // A zero first word yields a divisor of 0, which triggers the break below. Otherwise
            // the divisor is the word 4 bytes before the address that first word holds.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
            }

            int dividend4 = (*ctx).GetS32(2);
            int divisor4 = (*ctx).GetS32(3);
            if (divisor4 == 0)
            {
                (*ctx).LO = (ulong)((dividend4 < 0) ? 1L : (-1L));
                (*ctx).HI = (ulong)dividend4;
            }
            else if (dividend4 == int.MinValue && divisor4 == -1)
            {
                (*ctx).LO = 18446744071562067968uL;
                (*ctx).HI = 0uL;
            }
            else
            {
                (*ctx).LO = (ulong)(dividend4 / divisor4);
                (*ctx).HI = (ulong)(dividend4 % divisor4);
            }

            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }

            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944404u));
            (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).HI);
            (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 2));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
            (*ctx).SetU64(31, 3491612uL);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // Register 5 receives the word at index (result mod divisor) in the list addressed by
            // register 16's first word. Register 7 carries the value from register 17, and
            // registers 6 and 8 carry copies of register 0.
            sub_0024A0D8(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        }

        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Register 31 has been reloaded from the frame, so control resumes at the caller's saved
        // return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
