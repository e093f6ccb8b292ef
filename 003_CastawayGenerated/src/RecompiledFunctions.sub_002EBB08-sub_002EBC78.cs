/*
 * Runs two routines over a register machine held in a CpuContext, with memory reached through
 * Ps2Memory on the ram buffer. Register 29 serves as the stack pointer, register 31 as the return
 * address and register 0 as zero, so adding it is a plain copy. Each method first asks
 * RuntimeDispatcher.CheckEntry whether to run. It then opens a stack frame, saves the registers it
 * reuses, calls other routines through the shared context, restores the frame and ends with
 * OnReturn. The first method releases the parts of a structure given in register 4. The second
 * method compares register 5 against fixed addresses through sub_0047C808 and picks one of several
 * actions on a structure, using register 6 as input.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a structure pointer in register 4 and a flag word in register 5. It marks the
        /// structure at offset 132 and releases its fields, but only if the word at offset 0 is
        /// nonzero. It then makes four fixed calls and may call sub_003C0480 on the structure.
        /// </summary>
        public static void sub_002EBB08(CpuContext* ctx, byte* ram)
        {
            // 3062536 is 0x2EBB08, the hex suffix of this method's name; when CheckEntry returns
            // true the method exits before any register or memory is touched.
            if (RuntimeDispatcher.CheckEntry(3062536u, ctx, ram))
                return;
            // Opens a 48-byte frame: registers 16 and 17 go to sp+32 and sp+16 and the return
            // address to sp+0, and the restore at the end must read the same offsets.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            // Finishes the two-step constant 5046272 + 25408 = 5071680, which is written to offset
            // 132 before any release work starts.
            ctx->SetS32(2, (int)ctx->GetS32(2) + 25408);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            // Registers 16 and 17 keep the structure pointer and the flag word across every call
            // below, because they are saved and restored here.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));
            bool /* branch */ jalCond0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!jalCond0)
            {
                // The first three calls each get a word from offsets 4, 8 and 12 as argument 0 and
                // the address of the field at offsets 40, 56 and 72 as argument 1; register 31 is
                // set to the address just after each call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                ctx->SetU64(31, 3062592UL);
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetU64(31, 3062604UL);
                ctx->SetS32(5, ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                ctx->SetU64(31, 3062616UL);
                ctx->SetS32(5, ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);
                // Sets register 4 to 1 when either the word at offset 96 or the one at offset 88
                // is nonzero, and to 0 otherwise, so words 0 and 7 still give 1.
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                bool jalCond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!jalCond1)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88U));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        goto BB_0;
                }
                ctx->SetS32(4, 1);
                BB_0:;
                bool /* branch */ jalCond2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetS32(16) + 104);
                if (!jalCond2)
                {
                    ctx->SetU64(31, 3062668UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U));
                    sub_002807D8(ctx, ram);
                    // Register 3 is set again after the call so the next test reads from offset
                    // 104 whatever the call left in it.
                    ctx->SetS32(3, (int)ctx->GetS32(16) + 104);
                }
                // The same two-word test for the block at offset 104 (words at 112 and 104); a set
                // flag calls sub_0027C518 with the word at offset 20 and this field address.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                bool jalCond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!jalCond3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104U));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        goto BB_1;
                }
                ctx->SetS32(4, 1);
                BB_1:;
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
                }
                else
                {
                    ctx->SetU64(31, 3062720UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
                }
                // The next four steps form a chain: each nonzero word at offsets 24, 28, 32 and 36
                // is passed as argument 0, with the word at offset 124 as argument 1, to its own
                // routine; a zero word just skips that call.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
                }
                else
                {
                    ctx->SetU64(31, 3062740UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                }
                else
                {
                    ctx->SetU64(31, 3062760UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
                }
                else
                {
                    ctx->SetU64(31, 3062780UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
                }
                bool /* branch */ jalCond4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (jalCond4)
                    goto BB_2;
                ctx->SetU64(31, 3062800UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_0027B058(ctx, ram);
            }
            ctx->SetS32(2, 5308416);
            BB_2:;
            ctx->SetS32(5, 48);
            ctx->SetU64(31, 3062816UL);
            // Argument 0 is the word at 5308416 + 20256 = 5328672 and argument 1 is 48.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256U));
            sub_00277398(ctx, ram);
            ctx->SetU64(31, 3062824UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136U));
            sub_00279AB8(ctx, ram);
            ctx->SetU64(31, 3062832UL);
            // The value sub_002800F0 returns in register 2 becomes argument 0 of sub_002803B0,
            // with the field address at offset 128 and 5046272 + 18728 = 5065000 as the other two
            // arguments.
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)ctx->GetS32(6) + 18728);
            ctx->SetU64(31, 3062852UL);
            ctx->SetS32(5, (int)ctx->GetS32(16) + 128);
            sub_002803B0(ctx, ram);
            // Writes 4980736 - 2192 = 4978544 over the value stored at offset 132 on entry.
            ctx->SetS32(2, 4980736);
            // Only bit 0 of the flag word from register 5 decides the final call with the
            // structure pointer: a flag of 3 makes the call, a flag of 2 does not.
            ctx->SetU64(3, ctx->GetU64(17) & 1UL);
            ctx->SetS32(2, (int)ctx->GetS32(2) + -2192);
            bool jalCond5 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(2));
            if (!jalCond5)
            {
                ctx->SetU64(31, 3062880UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Restores registers 16, 17 and 31 from the frame and drops the 48 bytes before
            // handing the return address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a structure in register 4, a value in register 5 and a further input in register
        /// 6. It tests the value against five fixed addresses with sub_0047C808; the first test
        /// that gives the result its branch waits for picks the action, and the remaining cases
        /// return with nothing done.
        /// </summary>
        public static void sub_002EBC78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3062904u, ctx, ram))
                return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, 3062948UL);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 18456);
            // Each test passes a fixed address as argument 0 and register 5 as argument 1; here it
            // is 5046272 + 18456 = 5064728, and a zero result takes this first branch.
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                // A nonzero word at offset 144 returns at once; register 16 is restored here
                // because BB_10 skips that reload.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144U));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                goto BB_10;
                }
                            // The index at offset 140 is copied to 4849664 + 4294942072, which
                            // wraps modulo 2^32 to 4849664 - 25224 = 4824440. It also selects a
                            // 16-byte entry at 5064472 whose word at +12 is read, so index 2 reads
                            // 5064516.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140U));
                            ctx->SetS32(3, 5046272);
                            ctx->SetS32(3, (int)ctx->GetS32(3) + 18200);
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(4, (int)ctx->GetU32(5) << 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294942072U, ctx->GetU32(5));
                            ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12U));
                            // The unsigned test against 8 bounds the jump table that follows;
                            // values of 8 or more go to BB_11. Offset 148 is cleared on both
                            // paths.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8UL ? 1 : 0));
                            bool jalCond0 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148U, ctx->GetU32(0));
                            if (!jalCond0)
                            {
                                ctx->SetS32(2, 5046272);
                                // The target is read from 5065072 + 4 × value and matched against
                                // fixed addresses inside this method; any other target is handed
                                // to JumpIndirect and the method returns straight away.
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                ctx->SetS32(2, (int)ctx->GetS32(2) + 18800);
                                ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                                switch (ctx->GetU32(4))
                                {
                                    case 3063040:
                                        goto BB_1;
                                    case 3063060:
                                        goto BB_2;
                                    case 3063080:
                                        goto BB_3;
                                    case 3063100:
                                        goto BB_4;
                                    case 3063120:
                                        goto BB_5;
                                    case 3063140:
                                        goto BB_6;
                                    case 3063160:
                                        goto BB_7;
                                    case 3063192:
                                        goto BB_11;
                                    default:
                                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                        return;
                                }
                                // Each of the seven cases calls sub_003C03B0 with 956, moves the
                                // result into argument 0 and sets argument 1 to a code: 18 for the
                                // first case, then 20 through 25.
                                BB_1:;
                                ctx->SetU64(31, 3063048UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                // These conditions are constant true, so each case jumps to BB_8
                                // instead of falling into the next one.
                                bool /* branch */ jalCond1 = true;
                                ctx->SetS32(5, 18);
                                if (jalCond1)
                                    goto BB_8;
                                BB_2:;
                                ctx->SetU64(31, 3063068UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                bool /* branch */ jalCond2 = true;
                                ctx->SetS32(5, 20);
                                if (jalCond2)
                                    goto BB_8;
                                BB_3:;
                                ctx->SetU64(31, 3063088UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                bool /* branch */ jalCond3 = true;
                                ctx->SetS32(5, 21);
                                if (jalCond3)
                                    goto BB_8;
                                BB_4:;
                                ctx->SetU64(31, 3063108UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                bool /* branch */ jalCond4 = true;
                                ctx->SetS32(5, 22);
                                if (jalCond4)
                                    goto BB_8;
                                BB_5:;
                                ctx->SetU64(31, 3063128UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                bool /* branch */ jalCond5 = true;
                                ctx->SetS32(5, 23);
                                if (jalCond5)
                                    goto BB_8;
                                BB_6:;
                                ctx->SetU64(31, 3063148UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                bool /* branch */ jalCond6 = true;
                                ctx->SetS32(5, 24);
                                if (jalCond6)
                                    goto BB_8;
                                BB_7:;
                                ctx->SetU64(31, 3063168UL);
                                ctx->SetS32(4, 956);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, 25);
                                BB_8:;
                                ctx->SetU64(31, 3063184UL);
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_002EFAC0(ctx, ram);
                                bool /* branch */ jalCond7 = true;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144U, ctx->GetU32(2));
                                if (jalCond7)
                                    goto BB_9;
                            }
                            BB_11:;
                            // From here register 16 holds the base 4784128 and no longer the
                            // structure. The word at 4784128 + 10540 = 4794668 is built only when
                            // it is zero: sub_003C03B0 is called with 140, its result goes to
                            // sub_00273678, and that result is stored back.
                            ctx->SetS32(16, 4784128);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                            bool jalCond8 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, 939786240);
                            if (jalCond8)
                            {
                                ctx->SetU64(31, 3063216UL);
                                ctx->SetS32(4, 140);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, 3063224UL);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
                                ctx->SetS32(5, 939786240);
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                            ctx->SetU64(31, 3063244UL);
                            // The low 16 bits of 939786240 are zero and 8607 fits in them, so the
                            // OR equals the sum 939794847.
                            ctx->SetU64(5, ctx->GetU64(5) | 8607UL);
                            sub_002737C8(ctx, ram);
                            bool /* branch */ jalCond9 = true;
            // Register 16 is restored before the jump because BB_10 does not reload it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            if (jalCond9)
                goto BB_10;
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3063264UL);
            // The second test address is 5064736; this branch is reached only when the first test
            // gave a nonzero result.
            ctx->SetS32(4, (int)ctx->GetS32(4) + 18464);
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                ctx->SetS32(3, 5308416);
                            // Reads 5308416 + 19564 = 5327980 and compares it unsigned against 2.
                            // For 0 or 1, 44 is stored. For anything else, including a
                            // sign-extended negative word, the halfword at 4794536 is cleared,
                            // sub_002A0268 runs with argument 0 set to zero, and 10 is stored.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19564U));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 2UL) ? 1 : 0));
                            bool jalCond0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 44);
                            if (jalCond0)
                            {
                ctx->SetS32(2, 4784128);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3063308UL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10408U, (ushort)(ctx->GetU32(0) & 0xFFFF));
                sub_002A0268(ctx, ram);
                ctx->SetS32(3, 10);
                            }
            ctx->SetS32(2, 4784128);
                            bool /* branch */ jalCond1 = true;
            // The chosen value, 44 or 10, goes to 4784128 + 10504 = 4794632.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504U, ctx->GetU32(3));
            if (jalCond1)
                goto BB_9;
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3063336UL);
            // The third test address is 5064680; a zero result here skips every remaining step and
            // returns through BB_9.
            ctx->SetS32(4, (int)ctx->GetS32(4) + 18408);
            sub_0047C808(ctx, ram);
            bool jalCond10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!jalCond10)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3063356UL);
                // The fourth test address is 5064712; a zero result calls sub_003D6C98 with
                // register 18, 5065024, sp and sp|4 (sp+4 when bit 2 of sp is clear). Both output
                // words are cleared first, so a slot the call leaves alone reads 0.
                ctx->SetS32(4, (int)ctx->GetS32(4) + 18440);
                sub_0047C808(ctx, ram);
                bool jalCond0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                            if (jalCond0)
                            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetS32(5) + 18752);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3063396UL);
                ctx->SetU64(7, ctx->GetU64(29) | 4UL);
                            sub_003D6C98(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetS32(2, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140U, ctx->GetU32(3));
                bool /* branch */ jalCond2 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294942072U, ctx->GetU32(3));
                if (jalCond2)
                    goto BB_9;
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3063428UL);
            // The fifth test address is 5065032; a nonzero result returns without writing
            // anything.
            ctx->SetS32(4, (int)ctx->GetS32(4) + 18760);
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                goto BB_10;
            }
            // Calls sub_003D6C98 with register 18, 5065056 and the address of offset 148. It then
            // adds one to that word, so a value of 3 left by the call becomes 4.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)ctx->GetS32(5) + 18784);
            ctx->SetU64(31, 3063456UL);
            ctx->SetS32(6, (int)ctx->GetS32(16) + 148);
            sub_003D6C98(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                        ctx->SetS32(3, (int)ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148U, ctx->GetU32(3));
            }
            // BB_9 reloads register 16; BB_10 restores registers 17, 18 and 31, drops the 80-byte
            // frame and returns through OnReturn.
            BB_9:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            BB_10:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
