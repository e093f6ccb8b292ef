/*
 * Three routines run on an emulated MIPS register file (ctx) and flat memory (ram). Each follows
 * the same frame pattern: it moves $29 down to reserve stack space, spills $16, $17 and the return
 * address $31, does its work, reloads them and hands $31 to RuntimeDispatcher.OnReturn. Arguments
 * arrive in $4 and $5, and results come back in $2. sub_00287978 dispatches through a word table
 * to handlers that include sub_00287AA8 and sub_00287BD8, and sub_00287AA8 dispatches again
 * through a second table. A table value that matches none of the expected code addresses is handed
 * to RuntimeDispatcher.JumpIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Keeps its two arguments in $16 and $17 so they survive later calls. If sub_001249A0
        /// returns zero it only restores registers; otherwise it dispatches on a state word and
        /// then makes an indirect call through a record reached from offset 132.
        /// </summary>
        public static unsafe void sub_00287978(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, the method returns before
            // touching $29 or any saved register.
            if (RuntimeDispatcher.CheckEntry(0x00287978U, ctx, ram)) return;
            // Reserves a 48-byte frame with $16 at offset 32, $17 at 16 and $31 at 0; the tail
            // reads the same slots back before adding 48.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
            // Adding register 0, which always reads as zero, is a plain copy; $4 and $5 are
            // overwritten by later calls, so the arguments are parked in $16 and $17.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(16) + 196);
            // Before each direct call, $31 is loaded with the address following that call, as in a
            // jump-and-link; the callee saves it and passes it to OnReturn, as this method does
            // with its own.
            ctx->SetU64(31, 0x0028799CUL);
            ctx->SetS32(5, 10);
            sub_001249A0(ctx, ram);
            // A zero result skips all work: only $16 is reloaded here, and the shared tail reloads
            // $17 and $31.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
            }
            else
            {
                ctx->SetU64(31, 0x002879ACUL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_003E0188 receives the second argument, and its result is moved into $5; the
                // cases below only rewrite $4 and $31, so each handler gets that result as its
                // second argument.
                sub_003E0188(ctx, ram);
                // The word at offset 1036 of the object is the selector, and only values below 16,
                // compared unsigned, index the table.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1036U))); // lw $3, 0x040C($16)
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(3) < 16UL) ? 1UL : 0UL);
                // The range result is captured before $2 is reused for the upper half of the table
                // address; an out-of-range selector skips the table and goes straight to the
                // indirect call.
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 76 << 16);
                if (!outOfRange)
                {
                    // Entries are 4-byte words. The index is shifted left by 2 and added to
                    // 0x004C0000 + 24736 = 0x004C60A0, so selector 3 reads the word at 0x004C60AC.
                    ctx->SetS32(3, (int)((uint)(ctx->GetU64(3)) << ((int)(2))));
                    ctx->SetS32(2, ctx->GetS32(2) + 24736);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                    uint target = ctx->GetU32(4);
                    // Expected entry values are the addresses of this routine's call sites, and
                    // each one maps to its handler with $4 = $16.
                    switch (target)
                    {
                        case 0x002879D8:
                            ctx->SetU64(31, 0x002879E0UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00293BC0(ctx, ram);
                            break;
                        case 0x002879E8:
                            ctx->SetU64(31, 0x002879F0UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00287AA8(ctx, ram);
                            break;
                        case 0x002879F8:
                            ctx->SetU64(31, 0x00287A00UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00293C68(ctx, ram);
                            break;
                        case 0x00287A08:
                            ctx->SetU64(31, 0x00287A10UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00293CE8(ctx, ram);
                            break;
                        case 0x00287A18:
                            ctx->SetU64(31, 0x00287A20UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00287BD8(ctx, ram);
                            break;
                        case 0x00287A28:
                            ctx->SetU64(31, 0x00287A30UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00287D50(ctx, ram);
                            break;
                        case 0x00287A38:
                            ctx->SetU64(31, 0x00287A40UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00287EE8(ctx, ram);
                            break;
                        case 0x00287A48:
                            ctx->SetU64(31, 0x00287A50UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00293DC0(ctx, ram);
                            break;
                        case 0x00287A58:
                            ctx->SetU64(31, 0x00287A60UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00293DF0(ctx, ram);
                            break;
                        case 0x00287A68:
                            ctx->SetU64(31, 0x00287A70UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00293E30(ctx, ram);
                            break;
                        case 0x00287A78:
                            ctx->SetU64(31, 0x00287A80UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00287FE8(ctx, ram);
                            break;
                        // An entry equal to the join address calls nothing and continues to the
                        // indirect call below.
                        case 0x00287A80:
                            break;
                        default:
                            // After an unrecognised target the method returns at once, without
                            // reloading $16, $17 or $31 or releasing its frame.
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                }
                // The word at offset 132 of the object points to a record. The signed halfword at
                // 152 in that record is added to the object address to form $4, and the word at
                // 156 is the call target.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132U))); // lw $2, 0x0084($16)
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 152U)))); // lh $4, 0x0098($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 156U))); // lw $3, 0x009C($2)
                ctx->SetU64(31, 0x00287A94UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The target is only known at run time, so it goes through the dispatcher; for
                // example, a halfword of -8 makes $4 equal $16 - 8.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
            }
            // This tail is shared by both outcomes of the sub_001249A0 test: it reloads $17 and
            // $31, releases the frame and reports the return address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// $5 selects an action for the object in $4, which is kept in $17. Values -1 through 4
        /// index a six-entry table after adding one. Anything else, like the entry resolving to
        /// 0x00287B70, goes to a check of a state word.
        /// </summary>
        public static unsafe void sub_00287AA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00287AA8U, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // The index is $5 + 1, so $5 = -1 gives 0 and $5 = 4 gives 5. $5 = 5 gives 6, and $5 =
            // -2 gives a value that is huge when read unsigned, so both fail the < 6 test.
            ctx->SetS32(3, ctx->GetS32(5) + 1);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
            ctx->SetU64(2, (ctx->GetU64(3) < 6UL) ? 1UL : 0UL);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            // checkState starts equal to outOfRange, so an index of 6 or more reaches the state
            // check without reading the table.
            bool checkState = outOfRange;
            if (!outOfRange)
            {
                ctx->SetS32(2, 76 << 16);
                // The table base is 0x004C0000 + 24832 = 0x004C6100 with 4 bytes per entry, so
                // index 2 reads the word at 0x004C6108.
                ctx->SetS32(3, (int)((uint)(ctx->GetU64(3)) << ((int)(2))));
                ctx->SetS32(2, ctx->GetS32(2) + 24832);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                    // Two entries share one call to sub_0028B1B0 with the object, a zero third
                    // argument, and a second argument of 2 for 0x00287AE4 or 6 for 0x00287AF0.
                    case 0x00287AE4:
                    case 0x00287AF0:
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, target == 0x00287AE4U ? 2 : 6);
                        ctx->SetU64(31, 0x00287B00UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0028B1B0(ctx, ram);
                        // Each completed case reloads $16 from slot 32 itself, because the common
                        // tail reloads only $17 and $31.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                        break;
                    case 0x00287B08:
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00287B14UL);
                        ctx->SetS32(5, 1);
                        sub_00294458(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                        break;
                    // Makes two calls on the object in turn: sub_00294280 with 14 and 0, then
                    // sub_0028BD48 with the object alone.
                    case 0x00287B1C:
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, 14);
                        ctx->SetU64(31, 0x00287B2CUL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00294280(ctx, ram);
                        ctx->SetU64(31, 0x00287B34UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0028BD48(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                        break;
                    case 0x00287B3C:
                        // This case uses $16 as scratch, building 0x004C0000 + 23432 = 0x004C5B88,
                        // while $4 gets 0x004C0000 + 23384 = 0x004C5B58 for sub_0027BD60.
                        ctx->SetS32(16, 76 << 16);
                        ctx->SetS32(4, 76 << 16);
                        ctx->SetS32(16, ctx->GetS32(16) + 23432);
                        ctx->SetU64(31, 0x00287B50UL);
                        ctx->SetS32(4, ctx->GetS32(4) + 23384);
                        sub_0027BD60(ctx, ram);
                        // $16 is callee-saved under the MIPS convention, so it still holds
                        // 0x004C5B88 after sub_0027BD60; that address and the call's result become
                        // the two arguments of sub_0027BDE0.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00287B5CUL);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_0027BDE0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00287B68UL);
                        ctx->SetS32(5, 1);
                        sub_0028CA80(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                        break;
                    // This entry does no work of its own and joins the out-of-range path in the
                    // state check below.
                    case 0x00287B70:
                        checkState = true;
                        break;
                    default:
                        // An unknown table value goes to JumpIndirect, and the method returns
                        // without running its tail.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            if (checkState)
            {
                // For the state check, the word at offset 136 of the object is a pointer, and the
                // word at offset 44 of its target is compared with 8 and then with 7.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136U)));
                ctx->SetS32(3, 8);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44U)));
                // $2 is loaded with 7 after the comparison with 8, so it serves as the comparand
                // only on the not-eight path.
                bool notEight = !(ctx->GetU64(4) == (ctx->GetU64(3)));
                ctx->SetS32(2, 7);
                if (!notEight)
                {
                    // For state 8, sub_0028CA80 gets the object and 0; the table case that also
                    // calls sub_0028CA80 passes 1 instead.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00287B90UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0028CA80(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                }
                else
                {
                    bool notSeven = !(ctx->GetU64(4) == (ctx->GetU64(2)));
                    // $4 is set to the object before the branch, so the path for states other than
                    // 7 and 8 already has its argument.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!notSeven)
                    {
                        // For state 7, sub_002944B8 runs on the object first, followed by the same
                        // sub_00294018 call with 1 that every other state gets alone.
                        ctx->SetU64(31, 0x00287BA8UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002944B8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00287BB4UL);
                        ctx->SetS32(5, 1);
                        sub_00294018(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00287BC4UL);
                        ctx->SetS32(5, 1);
                        sub_00294018(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
                    }
                }
            }
            // $16 was already reloaded on every path that reaches here, so only $17 and $31 come
            // back from the frame before the 48 bytes are released.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Keeps the object in $17 and branches on $5: exactly -1 runs a longer sequence using
        /// results of sub_00145908 and sub_00145410, and any other value runs a shorter one. Both
        /// send three-word stack records through sub_00142DD8 and then sub_00141A48, and both
        /// finish with sub_00294018 on the object with 1.
        /// </summary>
        public static unsafe void sub_00287BD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00287BD8U, ctx, ram)) return;
            // The 64-byte frame holds a three-word scratch record at offsets 0 to 8, whose address
            // is passed in $5 or $4, plus $31 at 16, $17 at 32 and $16 at 48.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, -1);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // $2 was set to -1 just above to serve as the comparand.
            bool notMinusOne = !(ctx->GetU64(5) == (ctx->GetU64(2)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetU64(31));
            if (!notMinusOne)
            {
                // The word at offset 184 of the object is also the first argument of every
                // sub_00142DD8 call below. Here, through the word at its offset 20, it leads to a
                // record whose word at 196 is passed to sub_00145908 together with 26.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U))); // lw $3, 0x00B8($17)
                ctx->SetS32(5, 26);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U))); // lw $2, 0x0014($3)
                ctx->SetU64(31, 0x00287C08UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 196U))); // lw $4, 0x00C4($2)
                sub_00145908(ctx, ram);
                // sub_00145908 returns a pointer in $2; the word at offset 4 of that pointer gets
                // bit value 2 set and is written back, with other bits unchanged.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4U))); // lw $3, 0x0004($2)
                ctx->SetS32(4, 7);
                // $16 becomes 0x004C0000 + 31920 = 0x004C7CB0, and the first record is 7,
                // 0x004C7CB0, 8.
                ctx->SetS32(16, 76 << 16);
                ctx->SetS32(6, 8);
                ctx->SetU64(3, ctx->GetU64(3) | 2UL);
                ctx->SetS32(16, ctx->GetS32(16) + 31920);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4U), (ctx->GetU32(3))); // sw $3, 0x0004($2)
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(4))); // sw $4, 0x0000($29)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U))); // lw $4, 0x00B8($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                ctx->SetU64(31, 0x00287C3CUL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8U), (ctx->GetU32(6))); // sw $6, 0x0008($29)
                sub_00142DD8(ctx, ram);
                // The record's second word is written again before sub_00141A48 receives the
                // record with 2, so it holds $16's address whatever sub_00142DD8 left there.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00287C4CUL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
                // The word at offset 188 leads to a word passed to sub_00145410. Through the word
                // at offset 816 of the result, a record supplies a signed halfword at 16, added to
                // that result, and a call target at 20.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188U))); // lw $2, 0x00BC($17)
                ctx->SetU64(31, 0x00287C58UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                sub_00145410(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 816U)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16U))));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20U)));
                ctx->SetU64(31, 0x00287C6CUL);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                // The second record is 1, then 0x004C0000 + 31888 = 0x004C7C90, then the value the
                // indirect call left in $2.
                ctx->SetS32(16, 76 << 16);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U))); // lw $4, 0x00B8($17)
                ctx->SetS32(3, 1);
                ctx->SetS32(16, ctx->GetS32(16) + 31888);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8U), (ctx->GetU32(2))); // sw $2, 0x0008($29)
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(3))); // sw $3, 0x0000($29)
                ctx->SetU64(31, 0x00287C90UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                sub_00142DD8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x00287CA0UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                sub_00141A48(ctx, ram);
                // This uses the same indirect pattern as sub_00287978: offset 132 of the object,
                // the signed halfword at 152 added to the object address, and the target word at
                // 156.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132U))); // lw $2, 0x0084($17)
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 152U)))); // lh $4, 0x0098($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 156U))); // lw $3, 0x009C($2)
                ctx->SetU64(31, 0x00287CB4UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00287CC0UL);
                ctx->SetS32(5, 1);
                sub_00294018(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
            }
            else
            {
                // For any other $5, the first record carries 3 and 0x004C0000 + 31856 = 0x004C7C70
                // in its first two words.
                ctx->SetS32(16, 76 << 16);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U))); // lw $4, 0x00B8($17)
                ctx->SetS32(16, ctx->GetS32(16) + 31856);
                ctx->SetS32(2, 3);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(2))); // sw $2, 0x0000($29)
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00287CE8UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                sub_00142DD8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00287CF8UL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
                // The 7, 0x004C7CB0, 8 record that the -1 branch sends first is sent here second.
                ctx->SetS32(16, 76 << 16);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U))); // lw $4, 0x00B8($17)
                ctx->SetS32(16, ctx->GetS32(16) + 31920);
                ctx->SetS32(2, 8);
                ctx->SetS32(3, 7);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8U), (ctx->GetU32(2))); // sw $2, 0x0008($29)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(3))); // sw $3, 0x0000($29)
                ctx->SetU64(31, 0x00287D20UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                sub_00142DD8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x00287D30UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), (ctx->GetU32(16))); // sw $16, 0x0004($29)
                sub_00141A48(ctx, ram);
                // Both branches end with sub_00294018 on the object with 1 before the tail.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00287D3CUL);
                ctx->SetS32(5, 1);
                sub_00294018(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
            }
            // The tail reloads $17 from 32 and $31 from 16; $16 was already reloaded from 48 in
            // each branch.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16U)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
