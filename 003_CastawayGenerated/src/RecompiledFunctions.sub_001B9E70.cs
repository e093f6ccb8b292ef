/*
 * Computes two float results and stores them at offsets 132 and 136 of the record whose address
 * arrives in register 4, working on an emulated MIPS register file (ctx) and guest RAM (ram). It
 * saves registers on an 80-byte stack frame, calls sub_001BA7E8, and picks a path on whether
 * register 2 came back zero. The nonzero path builds both results directly from record fields,
 * float tables near 0x00510000 and a factor chosen by a signed halfword. The zero path calls
 * sub_001DFF78 four times with the record as argument, folds each returned integer into scaled and
 * clamped terms, and clamps both stored results. Both paths restore the saved registers and pass
 * the restored return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // MIPS function at 0x1B9E70
    public static void sub_001B9E70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, prologue included, so no stack
        // frame is built or torn down for that call.
        if (RuntimeDispatcher.CheckEntry(0x001B9E70u, ctx, ram)) return;

        // Register numbers follow MIPS use: 29 is the stack pointer, 31 the return address, 16 and
        // 17 are saved registers, 4 the first argument, 2 the return value, and register 0 serves
        // as the zero value.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // Adding register 0 makes this a plain copy; the record pointer is kept in register 16 so
        // it survives every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // The prologue stores at frame offsets 0, 16, 32 and 48 to 72 must match the reads in the
        // epilogue exactly, or the caller gets corrupted registers back.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetFpuBits(21));
        // Before each call, register 31 is set to the guest address that follows the call, as a
        // MIPS jal would.
        ctx->SetU64(31, (ulong)0x001B9E98);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetFpuBits(20));

        sub_001BA7E8( ctx, ram);
        // The test is taken before register 2 is reused on the next line as the base 0x00510000
        // for the table reads.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);

        if (!isZero)
        {
            ctx->SetS32(4, 1);
            // Adding 4294944384u wraps in 32-bit arithmetic, so this loads the pointer stored
            // 22912 bytes below 0x00510000; its halfword at +64, sign-extended, selects the
            // factor.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384u)));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
            bool isOne = ctx->GetU64(3) == ctx->GetU64(4);
            // Register 2 becomes 1 when the halfword is below 2, which after the equality test
            // against 1 means zero or negative.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2 ? 1 : 0));
            // Factor in f4 by halfword value: 1 gives 0.5, below 1 gives 1.0, 2 gives 0.0, 3 gives
            // 0.5, above 3 gives 1.0; for 3, the later equality test compares against the 3 just
            // placed in register 2.
            if (isOne)
            {
                // 1056964608 is the IEEE single-precision bit pattern of 0.5.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->SetS32(3, 5308416);
            }
            else
            {
                bool below2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (below2)
                {
                    // 1065353216 is the bit pattern of 1.0.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(4, ctx->GetU32(1));
                    ctx->SetS32(3, 5308416);
                }
                else
                {
                    bool notTwo = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (!notTwo)
                    {
                        // Register 0 supplies all-zero bits, which read as 0.0.
                        ctx->SetFpuBits(4, ctx->GetU32(0));
                        ctx->SetS32(3, 5308416);
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        ctx->SetS32(3, 5308416);
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        ctx->SetS32(3, 5308416);
                    }
                }
            }

            // The integers at +112 and +108 are converted to float, weighted by the table floats
            // at 0x00510000+1464 and +1460 and summed into +132; values 10 and 4 with weights 0.5
            // and 2.0 give 13.0.
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 112)));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 108)));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(4, 5308416);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1464)));
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1460)));
            // 4294944484u wraps to 22812 bytes below the base; the float at +12 of that pointer,
            // times the factor, is stored at +136.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944484u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetFpuBits(0));
        }
        else
        {
            // f22 starts as the integer at +100 times 0.01; 1008926720 and 55050 are the upper and
            // lower halves of the bit pattern of 0.01.
            ctx->SetFpuBits(22, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 100)));
            ctx->F[22] = Ps2Float.CvtSW((int)ctx->GetFpuBits(22));
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x001B9F58);
            ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);

            sub_001DFF78( ctx, ram);

            // f22 is divided by the returned integer and scaled by the float at 0x00490000+9176;
            // +100 = 50, return 2 and table 4.0 give 0.5 / 2 × 4.0 = 1.0. Register 17 keeps
            // 0x00490000 for a second read of that table.
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 9176)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384u)));
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->F[22] = Ps2Float.Div(ctx->F[22], ctx->F[1]);
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 64)));
            bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            // Same halfword-to-factor selection as the other path, but the factor lands in f1 and
            // register 2 ends at 0x00510000.
            if (isOne)
            {
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, 5308416);
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2 ? 1 : 0));
                bool below2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (below2)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(2, 5308416);
                }
                else
                {
                    bool notTwo = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (!notTwo)
                    {
                        ctx->SetFpuBits(1, ctx->GetU32(0));
                        ctx->SetS32(2, 5308416);
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(2, 5308416);
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(2, 5308416);
                    }
                }
            }

            // f20 is the integer at +96 times 0.01, and f23 keeps 0.01 for the threshold test
            // after the next call.
            ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96)));
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944484u)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[23]);
            ctx->SetU64(31, (ulong)0x001BA004);
            // f21 is the table float at +12 times the factor, the same product the other path
            // stores at +136.
            ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);

            sub_001DFF78( ctx, ram);

            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 9176)));
            // f20 becomes (+96 × 0.01) / returned value × f21 × table 0x00490000+9176.
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
            // CompareLt(f21, f20) is true when f20 exceeds f21, so the move leaves f20 as the
            // smaller of the two.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(20, ctx->GetFpuBits(21));
            }
            // The sum is snapped before it is stored at +136: below 0.01 it becomes 0.0, above
            // 0.99 (1065156608 and 28836 encode 0.99) it becomes 1.0, otherwise it is kept; 0.005
            // stores 0.0 and 0.995 stores 1.0.
            ctx->F[1] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[23]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetS32(1, 1065156608);
                ctx->SetU64(1, ctx->GetU64(1) | 28836);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetFpuBits(1));
                }
                else
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetFpuBits(1));
                }
            }

            ctx->SetU64(31, (ulong)0x001BA090);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001DFF78( ctx, ram);

            // The third returned value is capped at table +1428 and divided by it, so for a
            // positive table value the ratio is at most 1; return 300 with table 200 gives 1.0,
            // then scaled by +1436 and offset by +1432.
            ctx->SetFpuBits(20, ctx->GetU32(2));
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1428)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            }
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 5308416);
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1436)));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1444)));
            ctx->SetS32(2, 5308416);
            // f21 reads back the value just stored at +136 and becomes that value times table
            // +1444 plus table +1440.
            ctx->SetFpuBits(21, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 136)));
            ctx->SetS32(3, 5308416);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1440)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1432)));
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
            ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
            ctx->SetU64(31, (ulong)0x001BA0FC);
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[2]);
            sub_001DFF78( ctx, ram);

            ctx->SetFpuBits(5, ctx->GetU32(2));
            ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1448)));
            // The fourth returned value is clamped to the range from table +1448 up to table +1452
            // before it serves as a divisor; register 2 is reset to 0x00510000 on each branch for
            // the reads below.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(5, ctx->GetFpuBits(0));
                ctx->SetS32(2, 5308416);
            }
            else
            {
                ctx->SetS32(2, 5308416);
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1452)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[5]);
                ctx->SetS32(2, 5308416);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(5, ctx->GetFpuBits(0));
                    ctx->SetS32(2, 5308416);
                }
            }

            // Remaining terms: f3 = int(+108) × table +1456 / f5, f2 = int(+88) / int(+84) × table
            // +1484 + table +1488, and f0 = int(+128) / int(+124) × table +1492 + table +1496.
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 108)));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1456)));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 84)));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88)));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(2, 5308416);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(8, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1484)));
            ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
            ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
            ctx->SetS32(2, 5308416);
            ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
            ctx->SetS32(3, 5308416);
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 128)));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(7, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1488)));
            ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[5]);
            ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1492)));
            // The total is f20 + f21 + f3 + f2 + f0, accumulated in f1.
            ctx->F[1] = Ps2Float.Add(ctx->F[20], ctx->F[21]);
            ctx->SetS32(2, 5308416);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1496)));
            // -1027080192 is the bit pattern of -100.0, the lower bound for +132.
            ctx->SetS32(1, -1027080192);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[8]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[4]);
            bool belowMin = ctx->Cop1Condition;
            // The unclamped total is stored first and overwritten only when it is out of range:
            // below -100 it becomes -100, above 100 (1120403456 encodes 100.0) it becomes 100; 150
            // stores 100 and 42.5 stays.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetFpuBits(1));
            if (belowMin)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetFpuBits(4));
            }
            else
            {
                ctx->SetS32(1, 1120403456);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition) {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetFpuBits(0));
                }
            }
        }

        // The epilogue reloads every saved register from the same frame offsets, releases the 80
        // bytes, and hands the restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetFpuBits(23, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
        ctx->SetFpuBits(22, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetFpuBits(21, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)));
        ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
