using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001196C8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, the routine returns before it
            // touches the stack frame.
            if (RuntimeDispatcher.CheckEntry(0x1196C8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -208); // addiu r29, r29, -208
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(20)); // sq r20, 128(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetVec(16)); // sq r16, 192(r29)
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0)); // addu r20, r5, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(17)); // sq r17, 176(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(18)); // sq r18, 160(r29)
            ctx->SetS32(17, 3); // addiu r17, r0, 3
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(19)); // sq r19, 144(r29)
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // addu r18, r0, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(21)); // sq r21, 112(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(22)); // sq r22, 96(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(23)); // sq r23, 80(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(30)); // sq r30, 64(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU64(31)); // sd r31, 48(r29)
            // This is the return address for the following call. The caller's r31 is saved at
            // sp+48 and restored before returning.
            ctx->SetU64(31, 1152776ul);
            // The first argument is kept at sp+32 because the calls clobber r4. It is reloaded as
            // the base of both block computations.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU32(4)); // sw r4, 32(r29)
            sub_0047DC18(ctx, ram); // jal 0x0047DC18
            ctx->SetS32(3, 3); // addiu r3, r0, 3
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0)); // addu r16, r29, r0
            // Signed remainder by 3 takes the sign of the dividend, so r19 is in -2..2. It is only
            // 0..2 when the call returns a non-negative value.
            int div_left_3 = ctx->GetS32(2);
            int div_right_3 = ctx->GetS32(3);
            // C# throws on division by zero and on int.MinValue / -1. These branches produce the
            // register results directly instead. With a divisor of 3 neither branch is taken here.
            if (div_right_3 == 0)
            {
                ctx->LO = (ulong)(div_left_3 < 0 ? 1L : -1L);
                ctx->HI = (ulong)div_left_3;
            }
            else if (div_left_3 == int.MinValue && div_right_3 == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000ul;
                ctx->HI = 0ul;
            }
            else
            {
                ctx->LO = (ulong)(div_left_3 / div_right_3);
                ctx->HI = (ulong)(div_left_3 % div_right_3);
            }
            // This mirrors the divide-by-zero trap that follows the division.
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x7u); }// div r0, r2, r3
            ctx->SetU64(19, ctx->HI); // mfhi r19
            int main_loop_0119B0 = 0;
            do
            {
                ctx->SetU64(31, 1152808ul);
                // The counter is bumped before the call and tested after it, so the loop stores
                // exactly eight remainders at sp+0 to sp+28.
                ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu r18, r18, 1
                sub_0047DC18(ctx, ram); // jal 0x0047DC18
                int div_left_0 = ctx->GetS32(2);
                int div_right_0 = ctx->GetS32(17);
                if (div_right_0 == 0)
                {
                    ctx->LO = (ulong)(div_left_0 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)div_left_0;
                }
                else if (div_left_0 == int.MinValue && div_right_0 == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000ul;
                    ctx->HI = 0ul;
                }
                else
                {
                    ctx->LO = (ulong)(div_left_0 / div_right_0);
                    ctx->HI = (ulong)(div_left_0 % div_right_0);
                }
                if (ctx->GetU64(17) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x7u); }// div r0, r2, r17
                ctx->SetU64(2, (ctx->GetU64(18) < 8ul) ? 1ul : 0ul); // sltiu r2, r18, 8
                ctx->SetU64(3, ctx->HI); // mfhi r3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw r3, 0(r16)
                main_loop_0119B0 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(16, ctx->GetS32(16) + 4); // addiu r16, r16, 4
            }
            while (main_loop_0119B0 != 0);
            ctx->SetS32(2, 1); // addiu r2, r0, 1
            // The branch is decided on r19 before r2 is overwritten. Remainder 0 gives r5 = 3 and
            // r7 = 6. Remainder 1 gives r5 = 0 and r7 = 6. Any other remainder gives r5 = 0 and r7
            // = 3.
            bool branchtaken_11942 = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu r2, r0, r0
            bool reached_11957 = false;
            if (!branchtaken_11942)
            {
                bool branchtaken_11946 = ctx->GetU64(19) != ctx->GetU64(0);
                ctx->SetS32(2, 2); // addiu r2, r0, 2
                if (branchtaken_11946)
                {
                    reached_11957 = true;
                }
                else
                {
                    ctx->SetS32(2, 3); // addiu r2, r0, 3
                }
            }
            if (reached_11957)
            {
                // This runs after r2 = 2 from the branch above and overrides it, so the
                // remainder-2 path starts the first half at 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu r2, r0, r0
                ctx->SetS32(7, 3); // addiu r7, r0, 3
            }
            else
            {
                ctx->SetS32(7, 6); // addiu r7, r0, 6
            }
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu r5, r2, r0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu r6, r0, r0
            // r30 = 2*r19, so r30 + r19 later gives 3*r19, the first cell of the fixed pattern.
            ctx->SetS32(30, (int)ctx->GetU32(19) << 1); // sll r30, r19, 1
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu r4, r29, r0
            int main_loop_0119F4 = 0;
            // Entry i of the first four gets r5 + 9*i added. With r5 = 3, an entry holding 1 at i
            // = 2 becomes 1 + 3 + 18 = 22.
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw r2, 0(r4)
                ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu r6, r6, 1
                ctx->SetU64(3, (ctx->GetU64(6) < 4ul) ? 1ul : 0ul); // sltiu r3, r6, 4
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5)); // addu r2, r2, r5
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw r2, 0(r4)
                ctx->SetS32(5, ctx->GetS32(5) + 9); // addiu r5, r5, 9
                main_loop_0119F4 = (ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu r4, r4, 4
            }
            while (main_loop_0119F4 != 0);
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0)); // addu r5, r7, r0
            ctx->SetS32(6, 4); // addiu r6, r0, 4
            ctx->SetS32(4, ctx->GetS32(29) + 16); // addiu r4, r29, 16
            int main_loop_011A1C = 0;
            // The last four entries get r7 + 9*(i - 4) added. For example, r7 = 6 adds 6, 15, 24
            // and 33.
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw r2, 0(r4)
                ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu r6, r6, 1
                ctx->SetU64(3, (ctx->GetU64(6) < 8ul) ? 1ul : 0ul); // sltiu r3, r6, 8
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5)); // addu r2, r2, r5
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw r2, 0(r4)
                ctx->SetS32(5, ctx->GetS32(5) + 9); // addiu r5, r5, 9
                main_loop_011A1C = (ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu r4, r4, 4
            }
            while (main_loop_011A1C != 0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 960u)); // lw r3, 960(r20)
            ctx->SetS32(2, 1); // addiu r2, r0, 1
            // r23 ends up 1 only when the word at offset 960 of the object equals 2. Modes 1, 3
            // and up, and anything below 2 all leave it 0.
            bool branchtaken_11A50 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetS64(3) < 2L) ? 1ul : 0ul); // slti r2, r3, 2
            if (!branchtaken_11A50)
            {
                bool branchtaken_11A54 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0)); // addu r23, r0, r0
                if (!branchtaken_11A54)
                {
                    ctx->SetS32(2, 2); // addiu r2, r0, 2
                    bool branchtaken_11A59 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 3); // addiu r2, r0, 3
                    if (!branchtaken_11A59)
                    {
                        ctx->SetS32(23, 1); // addiu r23, r0, 1
                    }
                }
            }
            else
            {
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0)); // addu r23, r0, r0
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lw r3, 32(r29)
            ctx->SetS32(2, 864); // addiu r2, r0, 864
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // addu r18, r0, r0
            ctx->SetS32(22, 24); // addiu r22, r0, 24
            ctx->LO = ctx->GetU64(3); // mtlo r3
            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0)); // addu r17, r29, r0
            // LO is preloaded with the saved argument, so r21 = argument + r23*864. 864 is 36
            // cells of 24 bytes, so mode 2 selects the second block of 36 cells.
            Madd(ctx, 21, 23, 2); // madd r21, r23, r2
            int main_loop_011A80 = 0;
            do
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r16, 0(r17)
                ctx->SetS32(5, 12); // addiu r5, r0, 12
                ctx->SetS32(6, 4); // addiu r6, r0, 4
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu r7, r0, r0
                long mult_left_00 = ctx->GetS32(16);
                long mult_right_00 = ctx->GetS32(22);
                // LO and HI are kept as the multiply leaves them, even though only the low word is
                // used.
                ctx->LO = (ulong)(int)(mult_left_00 * mult_right_00);
                ctx->HI = (ulong)(int)((mult_left_00 * mult_right_00) >> 32);
                ctx->SetS32(2, (int)(uint)(mult_left_00 * mult_right_00)); // mflo r2
                // The cell address is r21 + 6712 + entry*24. For example, entry 22 with mode 2
                // gives argument + 864 + 6712 + 528.
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21)); // addu r16, r2, r21
                ctx->SetS32(16, ctx->GetS32(16) + 6712); // addiu r16, r16, 6712
                ctx->SetU64(31, 1153100ul);
                // The allocator is given the cell address plus 8, with 12, 4 and 0. It returns the
                // new node in r2.
                ctx->SetS32(4, ctx->GetS32(16) + 8); // addiu r4, r16, 8
                sub_001249B0(ctx, ram); // jal 0x001249B0
                // This appends the new node at the tail of the cell's circular list. The node's
                // word 0 points to the cell, word 4 to the old tail, and word 8 holds the object
                // from r5. The old tail's word 0 and the cell's word 4 then both point to the
                // node. These stores must stay in this order, because word 4 of the cell is read
                // as the old tail before it is replaced.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetU32(20)); // sw r20, 8(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16)); // sw r16, 0(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw r3, 4(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetU32(3)); // sw r3, 4(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw r3, 4(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); // sw r2, 0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)4, ctx->GetU32(2)); // sw r2, 4(r16)
                ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu r18, r18, 1
                ctx->SetU64(2, (ctx->GetU64(18) < 8ul) ? 1ul : 0ul); // sltiu r2, r18, 8
                main_loop_011A80 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu r17, r17, 4
            }
            while (main_loop_011A80 != 0);
            ctx->SetS32(2, ctx->GetS32(30) + ctx->GetS32(19)); // addu r2, r30, r19
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lw r4, 32(r29)
            ctx->SetS32(22, 24); // addiu r22, r0, 24
            ctx->SetS32(3, 864); // addiu r3, r0, 864
            long mult_left_2 = ctx->GetS32(2);
            long mult_right_2 = ctx->GetS32(22);
            ctx->LO = (ulong)(int)(mult_left_2 * mult_right_2);
            ctx->HI = (ulong)(int)((mult_left_2 * mult_right_2) >> 32);
            ctx->SetS32(2, (int)(uint)(mult_left_2 * mult_right_2)); // mflo r2
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); // addu r21, r0, r0
            ctx->LO = ctx->GetU64(4); // mtlo r4
            Madd(ctx, 3, 23, 3); // madd r3, r23, r3
            ctx->SetS32(4, ctx->GetS32(2) + 6712); // addiu r4, r2, 6712
            ctx->SetS32(5, ctx->GetS32(2) + 6768); // addiu r5, r2, 6768
            ctx->SetS32(6, ctx->GetS32(2) + 6760); // addiu r6, r2, 6760
            ctx->SetS32(2, ctx->GetS32(2) + 6720); // addiu r2, r2, 6720
            // Each pointer is base + 6712 + 24*(3*r19) plus a field offset. r19 is cell(k). r18 is
            // cell(k+2)+8. r16 is cell(k+2). r17 is cell(k)+8. For r19 = 1 they start at cells 3
            // and 5.
            ctx->SetS32(19, ctx->GetS32(4) + ctx->GetS32(3)); // addu r19, r4, r3
            ctx->SetS32(18, ctx->GetS32(5) + ctx->GetS32(3)); // addu r18, r5, r3
            ctx->SetS32(16, ctx->GetS32(6) + ctx->GetS32(3)); // addu r16, r6, r3
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3)); // addu r17, r2, r3
            int main_loop_011AE8 = 0;
            do
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu r4, r17, r0
                ctx->SetS32(5, 12); // addiu r5, r0, 12
                ctx->SetS32(6, 4); // addiu r6, r0, 4
                ctx->SetU64(31, 1153228ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu r7, r0, r0
                sub_001249B0(ctx, ram); // jal 0x001249B0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetU32(20)); // sw r20, 8(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19)); // sw r19, 0(r2)
                // r16 is cell(k+2), and -44 reaches cell(k)+4 because 48 - 44 = 4, so this node
                // goes onto cell k's list rather than cell k+2's.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967252u)); // lw r3, -44(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetU32(3)); // sw r3, 4(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967252u)); // lw r3, -44(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); // sw r2, 0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967252u, ctx->GetU32(2)); // sw r2, -44(r16)
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, r0
                ctx->SetS32(5, 12); // addiu r5, r0, 12
                ctx->SetS32(6, 4); // addiu r6, r0, 4
                ctx->SetU64(31, 1153276ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu r7, r0, r0
                sub_001249B0(ctx, ram); // jal 0x001249B0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetU32(20)); // sw r20, 8(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16)); // sw r16, 0(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw r3, 4(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetU32(3)); // sw r3, 4(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lw r3, 4(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); // sw r2, 0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2)); // sw r2, 4(r16)
                // The stride is (24 << 3) + 24 = 216 bytes, which is nine cells. Over the four
                // passes the cells are k, k+9, k+18 and k+27, each paired with two cells further
                // on. For r19 = 1 that gives 3/5, 12/14, 21/23 and 30/32.
                ctx->SetS32(2, (int)ctx->GetU32(22) << 3); // sll r2, r22, 3
                ctx->SetS32(21, ctx->GetS32(21) + 1); // addiu r21, r21, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(22)); // addu r2, r2, r22
                ctx->SetU64(3, (ctx->GetU64(21) < 4ul) ? 1ul : 0ul); // sltiu r3, r21, 4
                ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2)); // addu r19, r19, r2
                ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(2)); // addu r18, r18, r2
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu r16, r16, r2
                main_loop_011AE8 = (ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2)); // addu r17, r17, r2
            }
            while (main_loop_011AE8 != 0);
            // The saved registers are restored from the same offsets they were stored at, then the
            // 208-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192)); // lq r16, 192(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176)); // lq r17, 176(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160)); // lq r18, 160(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144)); // lq r19, 144(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128)); // lq r20, 128(r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112)); // lq r21, 112(r29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96)); // lq r22, 96(r29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80)); // lq r23, 80(r29)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64)); // lq r30, 64(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)48)); // ld r31, 48(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 208); // addiu r29, r29, 208
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
