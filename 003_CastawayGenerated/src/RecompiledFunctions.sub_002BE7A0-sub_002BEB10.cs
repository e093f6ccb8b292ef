/*
 * Reads eight per-slot values of an object through a two-step lookup, tracks how each changes
 * against a stored baseline, and dispatches calls through offset tables, all on an emulated PS2
 * CPU context using MIPS register conventions ($4/$5 arguments, $2 result, $29 stack, $31 return
 * address). sub_002BE8D0 seeds the eight baselines at object offset 288 and clears the eight
 * states at offset 320. sub_002BE7A0 later updates one slot, sets its state and returns a level
 * clamped to 0..10. Both turn a slot index into a code through sub_002BE978's table and pass that
 * code, with the pointer at offset 360, to sub_001DCA68, doing nothing when that pointer is zero.
 * sub_002BE9E8 counts how many of the eight codes make sub_002E9248 return nonzero, and
 * sub_002BEA98 and sub_002BEB10 call a target chosen from a descriptor.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Function: sub_002BE7A0
        /// </summary>
        public static unsafe void sub_002BE7A0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, including frame setup, so
            // no registers are saved, changed or restored.
            if (RuntimeDispatcher.CheckEntry(0x002BE7A0, ctx, ram))
                return;

            // Opens an 80-byte frame holding $16-$18 as 128-bit values, $31 as 64 bits and $f20 as
            // 32 bits; the epilogue reloads each from the same offset before moving $29 back by
            // 80.
            ctx->SetS32(29, ctx->GetS32(29) + -80);

            // sq $16, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));

            // sq $18, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));

            // $16 keeps the object pointer and $18 the slot index across the calls below, because
            // $4 and $5 are overwritten as call arguments.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));

            // swc1 $f20, 64($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));

            // sq $17, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));

            // $17 is the pointer at object offset 360; when it is zero the body is skipped, $5
            // stays 0 and the function returns 0 in $2.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 360));
            bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetU64(31, 0x002BE7D4);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_002BE978 maps the slot index in $5 to a code in $2 (0 for index 8 or more)
                // and overwrites $4, which is why $4 is reloaded from $17 before the next call.
                sub_002BE978(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BE7E0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_001DCA68 gets the offset-360 pointer and the code; its float result in $f0
                // is converted to an integer and kept in $5 as the new slot value.
                sub_001DCA68(ctx, ram);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[00]));
                ctx->SetS32(5, (int)ctx->GetFpuBits(1));
                // index*4 is the byte offset shared by the baseline array at 288 and the state
                // array at 320; index 3 gives 12, so object+300 and object+332.
                ctx->SetS32(4, ((int)ctx->GetU32(18)) << 2);
                ctx->SetS32(2, ctx->GetS32(16) + 288);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // $3 is the new value minus the stored baseline; $2 becomes its absolute value, by
                // negating it when negative, for the threshold test.
                ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(3));
                bool nonNegative = ctx->GetS64(3) >= 0;
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (!nonNegative)
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                // A change whose magnitude is under 4 counts as none: the state word is set to 0
                // and the baseline is left alone, so small drifts keep being measured against the
                // old baseline until one reaches 4.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 4 ? 1 : 0));
                bool isNear = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                if (isNear)
                {
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 320, ctx->GetU32(0));
                }
                else
                {
                    // Otherwise the state records direction, 1 when the value rose and 2 when it
                    // fell, and the baseline is replaced. Example: baseline 100, new 110 gives
                    // difference 10, state 1, baseline 110; new 98 gives -2, state 0, baseline
                    // still 100.
                    bool ahead = ctx->GetS64(3) >= 0;
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(4));
                    if (!ahead)
                    {
                        ctx->SetS32(2, 2);
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
                }
                // The new integer is turned back into a float in $f20, then the constant put in
                // $f0 is added and the result is multiplied by the one built in $f1; that constant
                // is assembled from an upper half OR'd with a lower half, because one immediate
                // cannot hold all 32 bits.
                ctx->SetFpuBits(20, ctx->GetU32(5));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                ctx->SetS32(1, 1120403456);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, 1028390912);
                ctx->SetU64(1, ctx->GetU64(1) | 52429);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[00]);
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[01]);
                // The scaled value goes to sub_0035D708 in $f12, and that call's result in $f0 is
                // subtracted from $f20 to get the difference tested below.
                ctx->SetU64(31, 0x002BE874);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_0035D708(ctx, ram);
                ctx->F[00] = Ps2Float.Sub(ctx->F[20], ctx->F[00]);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // The integer conversion of the scaled value becomes the result, raised by 1 when
                // the constant in $f1 is less than that difference.
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[20]));
                ctx->SetS32(5, (int)ctx->GetFpuBits(2));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[01], ctx->F[00]);
                if (ctx->Cop1Condition)
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                // The result is clamped to 0..10: 11 or more becomes 10, and -1 or less becomes 0;
                // 12 returns 10 and -3 returns 0.
                ctx->SetU64(4, (ulong)(ctx->GetS64(5) < 11 ? 1 : 0));
                ctx->SetS32(3, 10);
                if (ctx->GetU64(4) == 0)
                    ctx->SetU64(5, ctx->GetU64(3));
                ctx->SetS32(2, -1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                if (ctx->GetU64(2) == 0)
                    ctx->SetU64(5, ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // The result moves from $5 into $2 while the saved registers are reloaded; on the
            // zero-pointer path this is 0.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BE8D0
        /// </summary>
        public static unsafe void sub_002BE8D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BE8D0, ctx, ram))
                return;

            // Opens a 96-byte frame for $16-$20 and $31; $19 keeps the object pointer and $20 the
            // pointer read from offset 360.
            ctx->SetS32(29, ctx->GetS32(29) + -96);

            // sq $19, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));

            // sq $16, 80($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));

            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));

            // sq $17, 64($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));

            // sq $18, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));

            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

            // sq $20, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));

            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 360));
            bool isNull = ctx->GetU64(20) == ctx->GetU64(0);
            // $18 counts slots from 0; when the offset-360 pointer is zero, no slot is touched.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                // $17 and $16 walk the state array at 320 and the baseline array at 288 together,
                // advancing 4 bytes per slot.
                ctx->SetS32(17, ctx->GetS32(19) + 320);
                ctx->SetS32(16, ctx->GetS32(19) + 288);
                do {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BE914);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // This is the same index-to-code-to-value chain as sub_002BE7A0, but the value
                    // always becomes the new baseline and the state is cleared to 0, seeding each
                    // slot for later comparisons.
                    sub_002BE978(ctx, ram);
                    // The counter is raised between the two calls, and the loop test reads the
                    // raised value, so the body runs for indices 0 through 7, eight times.
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BE924);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_001DCA68(ctx, ram);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[00]));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 8 ? 1 : 0));
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (ctx->GetU64(2) != 0);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BE960
        /// </summary>
        public static unsafe void sub_002BE960(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BE960, ctx, ram))
                return;

            // Stores 1 into the word at $4+364; $2 is left holding 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 364, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BE970
        /// </summary>
        public static unsafe void sub_002BE970(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BE970, ctx, ram))
                return;

            // Copies the $5 argument into the word at $4+152.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 152, ctx->GetU32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BE978
        /// </summary>
        public static unsafe void sub_002BE978(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BE978, ctx, ram))
                return;

            // The unsigned test rejects index 8 and above and also any negative index, since a
            // sign-extended negative is a huge unsigned number; these return 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 8 ? 1 : 0));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!outOfRange)
            {
                ctx->SetS32(3, ((int)ctx->GetU32(5)) << 2);
                // The base plus -6192 is an eight-word table; adding index*4 picks one entry, so
                // index 2 reads the third word.
                ctx->SetS32(2, ctx->GetS32(2) + -6192);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The loaded word is used as a jump target: each known target sets one code in $2,
                // and an unmatched word goes to JumpIndirect, which ends this function. $4 is
                // overwritten here.
                switch (ctx->GetU32(4))
                {
                    case 0x002BE99C:
                        ctx->SetS32(2, 14);
                        break;
                    case 0x002BE9A4:
                        ctx->SetS32(2, 9);
                        break;
                    case 0x002BE9AC:
                        ctx->SetS32(2, 8);
                        break;
                    case 0x002BE9B4:
                        ctx->SetS32(2, 7);
                        break;
                    case 0x002BE9BC:
                        ctx->SetS32(2, 15);
                        break;
                    case 0x002BE9C4:
                        ctx->SetS32(2, 5);
                        break;
                    case 0x002BE9CC:
                        ctx->SetS32(2, 6);
                        break;
                    case 0x002BE9D4:
                        ctx->SetS32(2, 13);
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BE9E8
        /// </summary>
        public static unsafe void sub_002BE9E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BE9E8, ctx, ram))
                return;

            // Opens a 48-byte frame saving $16, $17 and $31; $16 is the slot index and $17 the
            // running count, both starting at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -48);

            // sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));

            // sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));

            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));

            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            do {
                // This inlines sub_002BE978's bounded lookup, but reads a table 32 bytes further
                // on (eight 4-byte entries past the other) and leaves the code in $4 as
                // sub_002E9248's argument.
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 8 ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!outOfRange)
                {
                    ctx->SetS32(3, ((int)ctx->GetU32(16)) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -6160);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    switch (ctx->GetU32(4))
                    {
                        case 0x002BEA24:
                            ctx->SetS32(4, 14);
                            break;
                        case 0x002BEA2C:
                            ctx->SetS32(4, 9);
                            break;
                        case 0x002BEA34:
                            ctx->SetS32(4, 8);
                            break;
                        case 0x002BEA3C:
                            ctx->SetS32(4, 7);
                            break;
                        case 0x002BEA44:
                            ctx->SetS32(4, 15);
                            break;
                        case 0x002BEA4C:
                            ctx->SetS32(4, 5);
                            break;
                        case 0x002BEA54:
                            ctx->SetS32(4, 6);
                            break;
                        case 0x002BEA5C:
                            ctx->SetS32(4, 13);
                            break;
                        default:
                            // An unmatched table word hands control to JumpIndirect, and this
                            // function returns at once.
                            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                            return;
                    }
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x002BEA70);
                // $16 is raised before the call so the test afterwards sees the next index; with
                // the test at < 8, the body runs for indices 0 through 7.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                sub_002E9248(ctx, ram);
                // $17 goes up by 1 only when sub_002E9248 returned nonzero in $2, so the final
                // count is how many of the eight codes passed; nonzero for three codes returns 3.
                ctx->SetS32(3, ctx->GetS32(17) + 1);
                ctx->SetU64(4, (ulong)(ctx->GetS64(16) < 8 ? 1 : 0));
                if (ctx->GetU64(2) != 0)
                    ctx->SetU64(17, ctx->GetU64(3));
            } while (ctx->GetU64(4) != 0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BEA98
        /// </summary>
        public static unsafe void sub_002BEA98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BEA98, ctx, ram))
                return;

            // Opens a 32-byte frame; $31 is saved at offset 16, and bytes 0..7 are scratch space
            // for the table entry.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // The descriptor in $4 holds a signed halfword offset at +0, a signed halfword index
            // at +2, a base word at +8, and at +4 either a halfword locating a table pointer or a
            // direct target word.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));

            // sd $31, 16($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
            // A negative index picks the direct form: the target is the word at descriptor+4, and
            // the argument is base plus the halfword at +0.
            bool negative = ctx->GetS64(7) < 0;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            if (!negative)
            {
                // The table pointer is read at base plus the halfword at +4; the unaligned
                // doubleword load reads the 8 bytes ending just before table+index*8, so index 1
                // reads table+0..7 and index 2 reads table+8..15.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                ctx->SetS32(3, ((int)ctx->GetU32(7)) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                // The doubleword is spilled to the frame so its parts can be read separately: the
                // word at sp+4 is the call target, and the signed halfword at sp+0 is added to the
                // halfword at descriptor+0.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            // The sign test from the start is reused, so the argument offset always matches the
            // form used to pick the target.
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            // The target is captured before $4 becomes base plus the combined offset, the callee's
            // first argument; $5 passes through unchanged, while $6 and $7 still hold the
            // descriptor pointer and index.
            uint vptr301 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BEB00);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(vptr301, ctx, ram);
            // Whatever the callee left in $2 is returned as is.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: sub_002BEB10
        /// </summary>
        public static unsafe void sub_002BEB10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BEB10, ctx, ram))
                return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // This is the same lookup and call as sub_002BEA98, but with the descriptor in $7, the
            // index in $8 and the base in $9, so $5 and $6 both reach the callee unchanged.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));

            // sd $31, 16($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
            bool negative = ctx->GetS64(8) < 0;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
                ctx->SetS32(3, ((int)ctx->GetU32(8)) << 3);
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // As in sub_002BEA98, this reads the 8 bytes at table+index*8-8; the halfword at
                // sp+0 is an extra offset and the word at sp+4 the target.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0));
            if (!negative)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            // $3 is the call target; $4 becomes base plus the combined offset just before the
            // call, and the callee's $2 is returned.
            uint vptr302 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BEB78);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(vptr302, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
