/*
 * Takes an object pointer in register 4, copies an 8-byte pair of words into it at offset 112 and
 * clears the word at 120. If sub_00253730 and a later indirect call both return nonzero, it then
 * tries each of up to eight steps whose bit is set in a 16-bit mask. For each step, a
 * table-selected case moves a copy of the pair by -16, 0 or +16 in each word, and sub_001CAF08
 * judges the moved pair. When it returns 4 or 5, the candidate with the smallest sum of squared
 * differences to a reference pair is stored at offset 112, with a one-bit mask naming the step at
 * 120. All values pass between steps through ctx registers and a 176-byte stack frame addressed by
 * register 29.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001CD978(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true the method exits here, before any frame is
        // built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001CD978u, ctx, ram)) return;
        // Register 29 serves as the stack pointer; the frame keeps saved registers at offsets
        // 64–175 and scratch slots below: 0 base pair, 16 reference pair, 32 candidate pair, 48
        // and 52 step amounts.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Registers 16–21 are saved as full 128-bit values and register 31 as 64 bits; every slot
        // is read back at the end, register 16 inside whichever branch is taken.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // Register 0 is used as zero throughout, so adding it is a plain copy; register 16 keeps
        // the incoming object pointer for the whole call because register 4 is overwritten for
        // every callee.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        // Each LoadDoubleLeft/Right pair with addresses 7 apart reads one 8-byte value that need
        // not be aligned; here bytes 196..203 of the object pointed to from offset 80 land in
        // register 3 and are parked at stack offset 0 as the base pair reused by every step.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 203u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 196u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0u);
        // The base pair is written to offsets 112..119 of the object and the word at 120 cleared,
        // so if no step is accepted the object keeps the unmoved pair and a zero mask.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, unchecked((uint)(ctx->GetU64(0))));
        // Before each call register 31 is loaded with a fixed value, matching how this method's
        // own register 31, restored from the frame, is handed to OnReturn at the end.
        ctx->SetU64(31, 1890764u);
        // sub_00253730 gets the same offset-80 pointer that supplied the base pair.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        sub_00253730(ctx, ram);
        // The result is kept in register 18; zero means no further work, and that branch only
        // restores register 16 before the shared epilogue.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        else
        {
            ctx->SetU64(31, 1890784u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236u));
            sub_0019ECD0(ctx, ram);
            // The object returned by sub_0019ECD0 has a first word pointing to a table: its signed
            // halfword at 112 is added to the object address to form register 4, its word at 116
            // is the call target, and register 5 carries 26.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(5, 26);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
            uint indirect_21_8 = ctx->GetU32(6);
            ctx->SetU64(31, 1890808u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirect_21_8, ctx, ram);
            // The condition is captured before register 20 is cleared; a zero result skips the
            // step loop. In the loop register 20 holds the best squared distance so far and
            // register 19 whether any candidate has been stored.
            bool cond_28_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_28_9)
            {
                // Register 21 becomes the signed 16-bit step mask from offset 132 of the object at
                // offset 232 of register 18, register 17 the step index starting at 0, and the
                // reference pair from offset 196 of the object at offset 76 of register 16 goes to
                // stack offset 16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 132u));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
                // Shifting the mask right by the index moves that index's bit to bit 0; the same
                // shift is repeated at the bottom of the loop for the next index.
                ctx->SetS32(2, ctx->GetS32(21) >> (int)(ctx->GetU32(17) & 31u));
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 1u);
                    bool cond_74_16 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 4 is set before the bit test but is used only by the call inside
                    // the branch.
                    ctx->SetS32(4, ctx->GetS32(18) + 132);
                    if (!cond_74_16)
                    {
                        ctx->SetU64(31, 1890876u);
                        ctx->SetS32(5, 1);
                        // sub_00215868 is called with register 18 plus 132 and 1; the signed
                        // halfword at its returned address is added to the step index to choose a
                        // table slot.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u));
                        ctx->SetS32(3, -1);
                        // Each step starts from the unmoved base pair, copied to offset 32, so
                        // candidates never build on earlier moves; the step amounts at 48 and 52
                        // start at zero and register 5 points at 52.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                        ctx->SetS32(5, ctx->GetS32(29) + 52);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, unchecked((uint)(ctx->GetU64(0))));
                        // These lines reduce the slot number to 0..7: the value, plus 7 when
                        // negative, is shifted right by 3 to divide rounding toward zero, and the
                        // remainder is masked with 7. For 10: 10>>3 = 1, 10-8 = 2, 2&7 = 2. For
                        // -3: (-3+7)>>3 = 0, remainder -3, -3&7 = 5.
                        ctx->SetU64(3, unchecked(ctx->GetS64(3) < ctx->GetS64(4) ? 1ul : 0ul));
                        ctx->SetS32(2, ctx->GetS32(4) + 7);
                        if (ctx->GetU64(3) != 0u)
                        {
                            ctx->SetU64(2, ctx->GetU64(4));
                        }
                        ctx->SetS32(6, ctx->GetS32(2) >> 3);
                        ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
                        ctx->SetS32(6, ctx->GetS32(4) - ctx->GetS32(3));
                        ctx->SetU64(3, ctx->GetU64(6) & 7u);
                        // The masked value is at most 7, so this comparison holds and the table
                        // branch is taken.
                        ctx->SetU64(2, unchecked(ctx->GetU64(3) < 8u ? 1ul : 0ul));
                        bool cond_177_25 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, unchecked((uint)(ctx->GetU64(0))));
                        if (!cond_177_25)
                        {
                            // The two constants form a base address; the slot times 4 selects a
                            // 32-bit entry read from ram, and that entry decides where control
                            // goes.
                            ctx->SetS32(2, 4915200);
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + 28016);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                            uint indirect_184_26 = ctx->GetU32(4);
                            // An entry matching one of the eight labels stays inside this method;
                            // any other value goes to JumpIndirect, after which the method returns
                            // without running its own epilogue.
                            switch (indirect_184_26)
                            {
                                case 1890980u: goto case_1890980;
                                case 1890992u: goto case_1890992;
                                case 1891008u: goto case_1891008;
                                case 1891020u: goto case_1891020;
                                case 1891032u: goto case_1891032;
                                case 1891044u: goto case_1891044;
                                case 1891060u: goto case_1891060;
                                case 1891072u: goto case_1891072;
                            }
                            RuntimeDispatcher.JumpIndirect(indirect_184_26, ctx, ram);
                            return;
                            // The cases fall through into one another and end at block_8 or
                            // block_9. Net change to (offset 48, offset 52): 1890980 (+1,-1),
                            // 1890992 (0,-1), 1891008 (+1,+1), 1891020 (+1,0), 1891032 (-1,+1),
                            // 1891044 (0,+1), 1891060 (-1,-1), 1891072 (-1,0).
                            case_1890980:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, unchecked((uint)(ctx->GetU64(2))));
                            }
                            goto case_1890992;

                            case_1890992:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                // A condition built from the constant 1 is always true, so this
                                // goto always jumps.
                                bool cond_216_58 = (1) != 0;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, unchecked((uint)(ctx->GetU64(2))));
                                if (cond_216_58) goto block_9;
                            }
                            goto case_1891008;

                            case_1891008:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, unchecked((uint)(ctx->GetU64(2))));
                            }
                            goto case_1891020;

                            case_1891020:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                bool cond_222_59 = (1) != 0;
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                if (cond_222_59) goto block_8;
                            }
                            goto case_1891032;

                            case_1891032:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, unchecked((uint)(ctx->GetU64(2))));
                            }
                            goto case_1891044;

                            case_1891044:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                bool cond_239_60 = (1) != 0;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, unchecked((uint)(ctx->GetU64(2))));
                                if (cond_239_60) goto block_9;
                            }
                            goto case_1891060;

                            case_1891060:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, unchecked((uint)(ctx->GetU64(2))));
                            }
                            goto case_1891072;

                            case_1891072:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            }
                            // block_8 stores register 2 as the new offset-48 amount; it is entered
                            // from the 1891020 goto or by fall-through from 1891072, both of which
                            // leave that value in register 2.
                            block_8:
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, unchecked((uint)(ctx->GetU64(2))));
                        }
                        // Both step amounts are scaled by 16 and added to the two words of the
                        // candidate at offsets 32 and 36; with amounts (+1,-1) a pair (100, 200)
                        // becomes (116, 184). The scaled amounts are also written back to 48 and
                        // 52.
                        block_9:
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(7, (int)ctx->GetU32(7) << 4);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                        ctx->SetS32(5, ctx->GetS32(29) + 32);
                        ctx->SetU64(31, 1891144u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(7));
                        // sub_001CAF08 receives the object in register 4 and the candidate's
                        // address in register 5.
                        sub_001CAF08(ctx, ram);
                        // Subtracting 4 and comparing unsigned with 2 accepts only results 4 and
                        // 5: 4 gives 0 and 5 gives 1, while 0..3 wrap to large values and 6 or
                        // more give at least 2.
                        ctx->SetS32(2, ctx->GetS32(2) + -4);
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) < 2u ? 1ul : 0ul));
                        bool cond_314_85 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        if (!cond_314_85)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            // The distance is the sum over both words (offsets 16/32 and 20/36) of
                            // the squared difference; LO and HI receive each product's halves, and
                            // only the low 32 bits are kept, so a difference larger than 46340
                            // wraps.
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                            long product_324_88 = unchecked((long)((long)(int)(ctx->GetS32(3))) * (long)((long)(int)(ctx->GetS32(3))));
                            ctx->LO = unchecked((ulong)(unchecked((int)product_324_88)));
                            ctx->HI = unchecked((ulong)(unchecked((int)(product_324_88 >> 32))));
                            ctx->SetS32(3, unchecked((int)product_324_88));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                            long product_326_85 = unchecked((long)((long)(int)(ctx->GetS32(2))) * (long)((long)(int)(ctx->GetS32(2))));
                            ctx->LO = unchecked((ulong)(unchecked((int)product_326_85)));
                            ctx->HI = unchecked((ulong)(unchecked((int)(product_326_85 >> 32))));
                            ctx->SetS32(2, unchecked((int)product_326_85));
                            // The first accepted candidate is always stored; later ones only when
                            // strictly closer than register 20, so a tie keeps the earlier step.
                            // On rejection the index is advanced here and block_20 is entered
                            // directly, skipping the increment below.
                            bool cond_332_90 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            if (!cond_332_90)
                            {
                                ctx->SetU64(2, unchecked(ctx->GetS64(3) < ctx->GetS64(20) ? 1ul : 0ul));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                                    goto block_20;
                                }
                            }
                            // Storing copies the candidate to offsets 112..119 of the object,
                            // writes 1 shifted by the step index to offset 120 (step 3 gives 8),
                            // and records the distance and the found flag.
                            ctx->SetS32(2, 1);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 119u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 112u);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(17) & 31u));
                            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(2));
                            ctx->SetS32(19, 1);
                        }
                    }
                    // Reached for a clear mask bit, a step rejected by sub_001CAF08, or a stored
                    // candidate.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    block_20:
                    ctx->SetU64(2, unchecked(ctx->GetS64(17) < 8 ? 1ul : 0ul));
                    bool cond_369_91 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(21) >> (int)(ctx->GetU32(17) & 31u));
                    if (cond_369_91) break;
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        // Registers 17–21 and 31 are reloaded from the offsets they were saved at, the 176 bytes
        // are released, and register 31 is passed to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
