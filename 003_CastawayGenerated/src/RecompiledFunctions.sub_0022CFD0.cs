/*
 * Picks, from a linked list of nodes, the one with the highest score and writes a 16-bit field of
 * that node into the caller's output record. sub_0022CFD0 reads a 16-bit selector through its
 * third argument and uses it to pick one of 16 jump-table entries. A recognised entry sets a pair
 * of constants in registers 21 and 22; any other entry hands control elsewhere. The method then
 * walks the list reached from its first argument and calls sub_0022CFD0_CheckCandidate once for
 * each node. The two share state only through the CPU context: node in 18, node+132 in 16, first
 * argument in 20, best score in FPU 22, best node in 23.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0022CFD0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, nothing below runs for this call.
            if (RuntimeDispatcher.CheckEntry(0x0022CFD0, ctx, ram)) return;

            // Register 29 is the stack pointer here. The 208-byte frame holds the saved registers
            // at 0x10 to 0xc0 and the second argument at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0, ctx->GetVec(16));
            // The first argument is kept in register 20 so it survives the calls below. Register
            // 20 is restored from the frame before returning.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc0, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb8, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb0, ctx->GetFpuBits(20));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            // The compare is unsigned, so a negative selector counts as out of range. For example,
            // -1 sign-extends to all ones, which is not below 0x10.
            ctx->SetU64(2, ctx->GetU64(3) < 0x10 ? 1UL : 0UL);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // The second argument is parked at the frame base because registers 4 and 5 are reused
            // by every call. It is read back just before the result is written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));

            bool found = false;
            if (!outOfRange)
            {
                // The table base is 0x004c0000 - 22512 = 0x004BA810. Selector 5 shifts to byte
                // offset 20, so the word at 0x004BA824 is read.
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -22512);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                bool search = true;
                // Register 21 is later passed as the second argument to both per-node table calls.
                // Register 22 is either -1 or the second argument of an extra sub_00215868 call in
                // the helper.
                switch (target)
                {
                    case 0x0022D038:
                        ctx->SetS32(22, 39);
                        ctx->SetS32(21, 28);
                        break;
                    case 0x0022D044:
                        ctx->SetS32(22, 36);
                        ctx->SetS32(21, 21);
                        break;
                    case 0x0022D050:
                        ctx->SetS32(22, 38);
                        ctx->SetS32(21, 25);
                        break;
                    case 0x0022D05C:
                        ctx->SetS32(22, -1);
                        ctx->SetS32(21, 26);
                        break;
                    case 0x0022D068:
                        ctx->SetS32(22, 33);
                        ctx->SetS32(21, 20);
                        break;
                    case 0x0022D074:
                        ctx->SetS32(22, 37);
                        ctx->SetS32(21, 24);
                        break;
                    case 0x0022D080:
                        ctx->SetS32(22, 61);
                        ctx->SetS32(21, 14);
                        break;
                    case 0x0022D08C:
                        ctx->SetS32(22, 31);
                        ctx->SetS32(21, 18);
                        break;
                    case 0x0022D098:
                        ctx->SetS32(22, 32);
                        ctx->SetS32(21, 19);
                        break;
                    case 0x0022D0A4:
                        ctx->SetS32(22, 15);
                        ctx->SetS32(21, 29);
                        break;
                    case 0x0022D0B0:
                        ctx->SetS32(22, 64);
                        ctx->SetS32(21, 16);
                        break;
                    case 0x0022D0BC:
                        ctx->SetS32(22, -1);
                        ctx->SetS32(21, 32);
                        break;
                    // This entry skips the search, so found stays false and the method returns 0.
                    case 0x0022D304:
                        search = false;
                        break;
                    // For any other target the dispatcher takes over, and this method returns
                    // without restoring its frame or setting a result.
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }

                if (search)
                {
                    // The list head is the word at offset 0x28 of the object pointed to by the
                    // first argument's field at 0xb4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xb4));
                    // The best score starts as zero bits and the best node as zero. A node
                    // replaces them only when its score compares strictly greater.
                    ctx->SetFpuBits(22, ctx->GetU32(0));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x28));
                    bool emptyList = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!emptyList)
                    {
                        // FPU registers 21 and 20 are loaded once for the whole walk. The helper
                        // uses 21 as a floor for the score and as a seed term, and uses 20 as a
                        // multiplier.
                        ctx->SetS32(1, 0x3f800000);
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        // Register 30 holds first argument + 196, so the helper's read at register
                        // 30 + 4 reaches offset 200 of the first argument.
                        ctx->SetS32(30, ctx->GetS32(20) + 196);
                        ctx->SetS32(1, 0x3f000000);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        ctx->SetS32(16, ctx->GetS32(18) + 132);
                        bool more;
                        do
                        {
                            // Each node's link to the next node is at offset 0xb8, and a zero link
                            // ends the walk. Register 16 is recomputed after every step, so the
                            // helper may overwrite it.
                            sub_0022CFD0_CheckCandidate(ctx, ram);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xb8));
                            more = ctx->GetU64(18) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(18) + 132);
                        } while (more);
                    }

                    // Register 23 is still zero if no node passed every check in the helper.
                    if (ctx->GetU64(23) != ctx->GetU64(0))
                    {
                        // The chosen node's field at 0xc0 is read zero-extended here, unlike the
                        // sign-extended reads elsewhere.
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 0xc0));
                        found = true;
                    }
                }
            }

            if (found)
            {
                ctx->SetS32(2, 1);
                // The saved second argument is reloaded, and the chosen field is stored as a
                // halfword at its offset 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4, (ushort)ctx->GetU32(3));
            }
            else
            {
                // Register 2 carries the result: 1 when a node was chosen, 0 otherwise.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Every register saved in the prologue is reloaded from the same frame offset before
            // the frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xa0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xc0));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xb8));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xb0));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // Control goes back through the dispatcher using the return address restored into
            // register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs a series of filters on one node, computes a score for it, and records the node when
        /// that score beats the current best. Returning early at any filter leaves the best node
        /// and score untouched. The return-address values put into register 31 are set before each
        /// call as the call convention expects.
        /// </summary>
        private static void sub_0022CFD0_CheckCandidate(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(5, 25);
            ctx->SetU64(31, 0x0022D0FC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // First filter: a positive signed halfword from sub_00215868 with argument 25 rejects
            // the node. Zero or negative values pass.
            if (ctx->GetS64(3) > 0) return;

            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0022D114);
            ctx->SetS32(5, 8);
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // Second filter: bit 9 of the halfword returned for argument 8 must be clear. For
            // example, 0x0200 rejects the node and 0x01FF passes.
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 9));
            ctx->SetU64(3, ctx->GetU64(3) & 1);
            if (ctx->GetU64(3) != ctx->GetU64(0)) return;

            ctx->SetU64(31, 0x0022D130);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xec));
            sub_0019ECD0(ctx, ram);
            // The pointer returned for the node's field at 0xec is kept in register 17 across the
            // next calls. Its first word points to a table of offsets and handler addresses.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // A signed halfword at table offset 0x70 is added to register 17 to form the first
            // argument. The handler address comes from table offset 0x74.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74));
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, 0x0022D14C);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is loaded with -1 whether or not the handler returned zero. The
            // comparison below then tests whether register 22 holds -1.
            ctx->SetS32(2, -1);
            if (noMatch) return;

            if (ctx->GetU64(22) == ctx->GetU64(2))
            {
                // When register 22 is -1, sub_00215D90 gets the fixed value 50 as its third
                // argument.
                ctx->SetS32(4, ctx->GetS32(20) + 132);
                ctx->SetS32(5, 66);
                ctx->SetS32(6, 50);
                ctx->SetU64(31, 0x0022D170);
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00215D90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0022D180);
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(19, ctx->GetS32(20) + 132);
                // Register 16 is reused to hold this halfword. That is harmless because the list
                // walk resets register 16 for the next node.
                ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(5, 66);
                ctx->SetU64(31, 0x0022D198);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00215D90(ctx, ram);
                // A zero halfword ends the check after sub_00215D90 has already been called with
                // it.
                if (ctx->GetU64(16) == ctx->GetU64(0)) return;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }

            // A second handler from table offsets 0x78/0x7c runs with register 21 as its second
            // argument. A zero result skips the third handler and goes straight to scoring.
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7c));
            handler = ctx->GetU32(2);
            ctx->SetU64(31, 0x0022D1B8);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            bool noState = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (!noState)
            {
                // The third handler's table comes from the first argument's field at 0x50. Its
                // first argument is the first argument plus the offset at 0x50 of that table.
                // Register 8 is cleared, and register 7 holds the previous result.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x50));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xec));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xc));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54));
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                handler = ctx->GetU32(2);
                ctx->SetU64(31, 0x0022D1E4);
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0xc0));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // A zero from the third handler, or later a zero halfword for argument 66, rejects
                // the node.
                if (rejected) return;

                ctx->SetU64(31, 0x0022D1F4);
                ctx->SetS32(5, 66);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) return;
            }

            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0022D20C);
            ctx->SetS32(5, 66);
            sub_00215868(ctx, ram);
            // Scoring uses position-like fields: the node's words at 0xc4 and 0xc8 against the
            // first argument's words at 0xc4 and 200.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xc4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xc4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xc8));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
            // Only the low 32 bits of each square are kept. A difference above 46340 in magnitude
            // wraps, and so can the 32-bit sum.
            long dxSquared = (long)ctx->GetS32(3) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)dxSquared;
            ctx->HI = (ulong)(int)(dxSquared >> 32);
            ctx->SetS32(3, (int)dxSquared);
            ctx->SetS32(1, 0x3b800000);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            ctx->SetFpuBits(4, ctx->GetU32(0));
            long dySquared = (long)ctx->GetS32(4) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)dySquared;
            ctx->HI = (ulong)(int)(dySquared >> 32);
            ctx->SetS32(4, (int)dySquared);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(3, ctx->GetU32(5));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            // For example, differences 3 and 4 give 9 + 16 = 25, which is converted to float and
            // scaled by FPU register 1.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // FPU register 4 holds zero bits. If the scaled sum compares no greater, FPU register
            // 1 stays at those zero bits and the iteration is skipped.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[4]);
            bool withinZero = ctx->Cop1Condition;
            ctx->SetFpuBits(1, ctx->GetFpuBits(4));
            if (!withinZero)
            {
                ctx->SetS32(1, 0x3d4c0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xcccd);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
            }

            ctx->SetS32(2, 0x00490000);
            // The word at 0x00490000 + 0x2324 = 0x00492324 is read as a float factor for the
            // distance term.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2324));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // The score is the halfword from the last sub_00215868 call, converted to float, minus
            // the distance term times that factor.
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[21]);
            // Scores below FPU 21 are raised to a constant with the same bits that were loaded
            // into FPU 21, so FPU 21 acts as a floor.
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, 0x3f800000);
                ctx->SetFpuBits(3, ctx->GetU32(1));
            }

            // The comparison is strict, so on equal scores the node found earlier in the list
            // stays selected.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[3]);
            if (!ctx->Cop1Condition) return;

            ctx->SetFpuBits(22, ctx->GetFpuBits(3));
            ctx->SetU64(23, ctx->GetU64(18) + ctx->GetU64(0));
        }
    }
}
