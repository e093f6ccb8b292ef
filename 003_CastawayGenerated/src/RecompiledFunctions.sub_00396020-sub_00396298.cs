/*
 * sub_00396020 takes three pointer arguments in registers 4, 5 and 6 and walks a chain of nodes,
 * starting at the second argument and stepping through the word at offset 72. For each node it
 * goes through a sequence of entries that sub_003A2BD0 and sub_003A2C38 produce. It keeps the
 * candidate that passes the kind tests, the sub_0037DE08 check and the score checks, and that has
 * the lowest non-negative sub_00395EF0 score. sub_00396298 repacks seven low bits of register 4
 * into a wider mask. Both functions return their result in register 2 and leave through
 * RuntimeDispatcher.OnReturn with register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
	/// <summary>
	/// PS2 Address: 0x00396020 |
	/// Stack Frame: 192 bytes
	/// </summary>
	public static unsafe void sub_00396020 (CpuContext* ctx, byte* ram)
	{
		// The constant is the entry address from the summary. When CheckEntry returns true the
		// function returns at once, before any stack or register change.
		if (RuntimeDispatcher.CheckEntry(3760160U, ctx, ram)) return;
		// Frame layout: scratch words at sp+0 to sp+12, the return address at 16, 128-bit saves
		// from 32 to 160, and f20 at 176.
		ctx->SetS32(29, ctx->GetS32(29) + -192);
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96U), ctx->GetVec(20));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80U), ctx->GetVec(21));
		// Register 0 always reads as zero, so each DADDU with it is a copy. Here r20 gets argument
		// 3 (origin), r21 gets argument 2 (current node) and r30 gets argument 1. All three are
		// restored from the frame before the return.
		ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32U), ctx->GetVec(30));
		ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160U), ctx->GetVec(16));
		ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144U), ctx->GetVec(17));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128U), ctx->GetVec(18));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112U), ctx->GetVec(19));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64U), ctx->GetVec(22));
		Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48U), ctx->GetVec(23));
		Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetU64(31));
		// f20 is saved because the scan uses it as the running best score.
		Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 176U), ctx->GetFpuBits(20));
// State carried across passes: r21 is the current node, r20 is the origin (zero when there is
// none), and r22 is the best candidate of the pass.
while (true)
{
    // When the current node is zero, the loop ends with r2 = 0, and that is the returned value.
    bool hasNode = !(ctx->GetU64(21) == ctx->GetU64(0));
//    /* DADDU */
    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
 if (!hasNode)
    {
//    /* DADDU */
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        break;
    }
//    /* LUI */
    ctx->SetS32(1, 1315831808);
//    /* ORI */
    ctx->SetU64(1, ctx->GetU64(1) | 27432ul);
//    /* MTC1 */
    ctx->SetFpuBits(20, ctx->GetU32(1));
//    /* SW */
    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU64(29) + 0), ctx->GetU32(0));
    // Just above, f20 is reset on every pass to a fixed starting limit, and the words at sp+0 and
    // sp+4 are cleared. They stay zero whenever no origin call fills them.
    bool noTarget = ctx->GetU64(20) == ctx->GetU64(0);
//    /* SW */
    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU64(29) + 4), ctx->GetU32(0));
 if (!noTarget)
    {
//    /* ADDIU */
        ctx->SetS32(4, (int)ctx->GetU64(20) + 12);
//    /* DADDU */
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
//    /* JAL */
        ctx->SetU64(31, 3760284ul);
        // a2 is sp ORed with 4 and a1 is sp. The words at sp+0 and sp+4 are later passed to
        // sub_00395EF0.
        ctx->SetU64(6, ctx->GetU64(29) | 4ul);
        // The call receives the address 12 bytes into the origin.
        sub_00395DD0(ctx, ram);

    }
//    /* LW */
    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 76)));
//    /* JAL */
    ctx->SetU64(31, 3760296ul);
//    /* LW */
    ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(2) + 12)));
    // a0 is the word at offset 12 of the pointer stored at node+76. The returned first entry goes
    // to r18, and a zero result skips the inner scan.
    sub_003A2BD0(ctx, ram);
//    /* DADDU */
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
 if (!(ctx->GetU64(18) == ctx->GetU64(0)))
    {
//    /* ADDIU */
        ctx->SetS32(23, 1);
//    /* LW */
        ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(18) + 4)));
        // Inner scan: r18 is the current entry, r16 is the candidate read from entry+4, and r23
        // holds 1 for the flag copies below.
        while (true)
    {
//    /* LW */
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(16) + 0)));
//    /* SRL */
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
//    /* ADDIU */
        ctx->SetS32(2, (int)ctx->GetS32(2) + -12);
//    /* SLTIU */
        ctx->SetU64(2, ctx->GetU64(2) < 8ul ? 1ul : 0ul);
        // The kind is the top 7 bits of the candidate's first word minus 12, compared unsigned
        // with 8, so only kinds 12 to 19 pass. For example, 0x1A000010 gives 13, which passes, and
        // its bit 4 is set, so a0 becomes 1. Kinds below 12 wrap to large values and fail.
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
//    /* DADDU */
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
 if (!outOfRange)
        {
//    /* SRA */
            ctx->SetS32(2, (int)ctx->GetU32(3) >> 4);
//    /* ANDI */
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
 // Bit 4 of the first word decides whether an in-range candidate is kept.
 if (ctx->GetU64(2) != 0ul)
            {
//    /* DADDU */
                ctx->SetU64(4, ctx->GetU64(23));
            }

        }

 // A rejected candidate still reloads r2 from node+76, because the next-entry call below reads its
 // offset 12.
 if (ctx->GetU64(4) == ctx->GetU64(0))
        {
//    /* LW */
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 76)));
        }
        else
        {
        // loadNext is cleared on paths that have already reloaded r2.
        bool loadNext = true;
        // When the candidate equals the origin, r19 stays 0 and the kind-13 and kind-18 tests are
        // bypassed. Only the kind-14 test can then admit it.
        bool isTarget = ctx->GetU64(20) == ctx->GetU64(16);
//    /* DADDU */
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
 if (!isTarget)
        {
//    /* DADDU */
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
//    /* JAL */
            ctx->SetU64(31, 3760384ul);
//    /* DADDU */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // r17 becomes 1 only when sub_003ACD28 returns 13 and sub_003ACE70 then returns zero.
            sub_003ACD28(ctx, ram);
//    /* ADDIU */
            ctx->SetS32(3, 13);
 if (ctx->GetU64(2) == ctx->GetU64(3))
            {
//    /* JAL */
                ctx->SetU64(31, 3760404ul);
//    /* DADDU */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
 if (ctx->GetU64(2) == 0ul)
                {
//    /* DADDU */
                    ctx->SetU64(17, ctx->GetU64(23));
                }

            }

 if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
//    /* ADDIU */
                ctx->SetS32(19, 1);
            }
            else
            {
//    /* DADDU */
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
//    /* JAL */
                ctx->SetU64(31, 3760428ul);
//    /* DADDU */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // This is the same two-call test, with 18 as the required result.
                sub_003ACD28(ctx, ram);
//    /* ADDIU */
                ctx->SetS32(3, 18);
 if (ctx->GetU64(2) == ctx->GetU64(3))
                {
//    /* JAL */
                    ctx->SetU64(31, 3760448ul);
//    /* DADDU */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
 if (ctx->GetU64(2) == 0ul)
                    {
//    /* DADDU */
                        ctx->SetU64(17, ctx->GetU64(23));
                    }

                }

 if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
//    /* ADDIU */
                    ctx->SetS32(19, 1);
                }

            }
            // A candidate admitted by the 13 or 18 test skips the kind-14 test. a0 is set to the
            // entry for the call at the bottom.
            bool found = !(ctx->GetU64(19) == ctx->GetU64(0));
//    /* DADDU */
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            bool skip = false;
 if (!found)
            {
//    /* DADDU */
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
//    /* JAL */
                ctx->SetU64(31, 3760480ul);
//    /* DADDU */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
//    /* ADDIU */
                ctx->SetS32(3, 14);
 if (ctx->GetU64(2) == ctx->GetU64(3))
                {
//    /* JAL */
                    ctx->SetU64(31, 3760500ul);
//    /* DADDU */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
 if (ctx->GetU64(2) == 0ul)
                    {
//    /* DADDU */
                        ctx->SetU64(17, ctx->GetU64(23));
                    }

                }

                // The candidate is skipped when none of the three tests set r17.
                skip = ctx->GetU64(17) == ctx->GetU64(0);
//    /* DADDU */
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }

 if (!skip)
            {
//    /* ADDIU */
            ctx->SetS32(5, (int)ctx->GetU64(29) + 8);
//    /* JAL */
            ctx->SetU64(31, 3760524ul);
//    /* ADDIU */
            ctx->SetS32(6, (int)ctx->GetU64(29) + 12);
            // sub_00395DD0 is called with the entry in a0 and is passed sp+8 and sp+12. A zero
            // result leaves loadNext set, and the candidate is dropped.
            sub_00395DD0(ctx, ram);
            bool missing = ctx->GetU64(2) == ctx->GetU64(0);
//    /* LUI */
            ctx->SetS32(2, 5439488);
 if (!missing)
            {
//    /* DADDU */
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
//    /* JAL */
                ctx->SetU64(31, 3760544ul);
//    /* LW */
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(2) + -26312)));
                // a0 is the word at a fixed address built from the upper constant and the -26312
                // offset, and a1 is the candidate. A nonzero result rejects the candidate.
                sub_0037DE08(ctx, ram);
 if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
//    /* LW */
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 76)));
                    loadNext = false;
                }
                else
                {
                bool noOrigin = ctx->GetU64(20) == ctx->GetU64(0);
//    /* LW */
                ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(29) + 4)));
 if (noOrigin)
                {
//    /* DADDU */
                    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                    // Without an origin there is no score: the first candidate that reaches here
                    // becomes the best, and the inner scan ends without visiting the remaining
                    // entries.
                    break;
                }
//    /* DADDU */
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
//    /* LW */
                ctx->SetS32(7, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(29) + 8)));
//    /* JAL */
                ctx->SetU64(31, 3760580ul);
//    /* LW */
                ctx->SetS32(8, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(29) + 12)));
//    /* LW */
                ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(29) + 0)));
                // The arguments are r30, followed by the words at sp+0, sp+4, sp+8 and sp+12. The
                // score comes back in f0.
                sub_00395EF0(ctx, ram);
//    /* MOV.S */
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
//    /* MTC1 */
                ctx->SetFpuBits(0, ctx->GetU32(0));
//    /* C.LE.S */
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
 // f0 is set to 0.0 through register 0's bits, so this tests 0 <= score, and negative scores are
 // rejected.
 if (!ctx->Cop1Condition)
                {
//    /* LW */
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 76)));
                    loadNext = false;
                }
                else
                {
//    /* C.LT.S */
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
 // The score must be strictly below f20. When it passes, f20 takes that score, so later candidates
 // must beat it. For example, scores of 5 and then 3 are each accepted in turn, and a later 3 is
 // rejected as not strictly lower.
 if (!ctx->Cop1Condition)
                {
//    /* LW */
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 76)));
                    loadNext = false;
                }
                else
                {
//    /* DADDU */
                    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
//    /* MOV.S */
                    ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                }
                }
                }
            }
            }

        }
 if (loadNext)
        {
//    /* LW */
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 76)));
        }
        }
//    /* DADDU */
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
//    /* JAL */
        ctx->SetU64(31, 3760644ul);
//    /* LW */
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(2) + 12)));
        // a0 is the word at offset 12 of the node+76 pointer, and a1 is the current entry. A zero
        // result ends the scan.
        sub_003A2C38(ctx, ram);
//    /* DADDU */
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
 // The next entry's candidate is read from offset 4, as for the first entry.
 if (ctx->GetU64(18) == ctx->GetU64(0)) break;
//    /* LW */
        ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(18) + 4)));
    }
    }

    bool noBest = ctx->GetU64(22) == ctx->GetU64(0);
//    /* DADDU */
    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
 // When no best was found, the code after this block makes the current node the origin and moves
 // to the node at offset 72. If that node is zero, the loop ends with 0.
 if (!noBest)
    {
//    /* JAL */
        ctx->SetU64(31, 3760672ul);
//    /* DADDU */
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACD28(ctx, ram);
//    /* ADDIU */
        ctx->SetS32(3, 13);
 // r16 becomes 1 only when the best has kind 13 and sub_003ACE70 returns zero.
 if (ctx->GetU64(2) == ctx->GetU64(3))
        {
//    /* JAL */
            ctx->SetU64(31, 3760692ul);
//    /* DADDU */
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_003ACE70(ctx, ram);
//    /* SLTIU */
            ctx->SetU64(16, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        }

        bool notAccepted = ctx->GetU64(16) == ctx->GetU64(0);
//    /* DADDU */
        ctx->SetU64(21, ctx->GetU64(22) + ctx->GetU64(0));
 if (!notAccepted)
        {
//    /* DADDU */
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // An accepted best becomes the current node and the origin is cleared. The next pass
            // therefore skips the origin call and takes the first candidate that passes every
            // check except the score test.
            continue;
        }
//    /* DADDU */
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        // Otherwise the best candidate is the returned value in r2.
        break;
    }

//    /* DADDU */
    ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
//    /* DADDU */
    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
//    /* LW */
    ctx->SetS32(21, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(21) + 72)));
    }
//    /* LQ */
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 160)));
//    /* LQ */
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 144)));
//    /* LQ */
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 128)));
//    /* LQ */
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 112)));
//    /* LQ */
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 96)));
//    /* LQ */
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 80)));
//    /* LQ */
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 64)));
//    /* LQ */
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 48)));
//    /* LQ */
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU64(29) + 32)));
//    /* LD */
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU64(29) + 16)));
//    /* LW */
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU64(29) + 176)));
//    /* JR */
    ctx->SetS32(29, ctx->GetS32(29) + 192);
    // The frame is released before the dispatcher continues at the restored register 31.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
    }
    /// <summary>
    /// PS2 Address: 0x00396298 |
    /// Stack Frame: 0 bytes
    /// </summary>
    public static unsafe void sub_00396298 (CpuContext* ctx, byte* ram)
    {
        // The input is register 4. The output maps bits 0 to 6 to 8192, 16384, 1024, 2048, 65536,
        // 32768 and 4096, and drops every other bit. For example, 0x0C gives 2048 + 1024 = 3072.
        if (RuntimeDispatcher.CheckEntry(3760792U, ctx, ram)) return;
//    /* SLL */
        ctx->SetS32(2, (int)ctx->GetU32(4) << 8);
//    /* ANDI */
        ctx->SetU64(3, ctx->GetU64(4) & 4ul);
//    /* ANDI */
        ctx->SetU64(9, ctx->GetU64(2) & 2048ul);
//    /* ANDI */
        ctx->SetU64(5, ctx->GetU64(4) & 64ul);
//    /* ORI */
        ctx->SetU64(2, ctx->GetU64(9) | 1024ul);
//    /* ANDI */
        ctx->SetU64(6, ctx->GetU64(4) & 1ul);
 // Each step ORs a flag onto r9 and adopts the result only when the tested bit is set, so each
 // flag builds on the value before it.
 if (ctx->GetU64(3) != 0ul)
        {
//    /* DADDU */
            ctx->SetU64(9, ctx->GetU64(2));
        }
//    /* ANDI */
        ctx->SetU64(7, ctx->GetU64(4) & 2ul);
//    /* ORI */
        ctx->SetU64(2, ctx->GetU64(9) | 4096ul);
//    /* ANDI */
        ctx->SetU64(8, ctx->GetU64(4) & 32ul);
 if (ctx->GetU64(5) != 0ul)
        {
//    /* DADDU */
            ctx->SetU64(9, ctx->GetU64(2));
        }
//    /* ANDI */
        ctx->SetU64(4, ctx->GetU64(4) & 16ul);
//    /* ORI */
        ctx->SetU64(2, ctx->GetU64(9) | 8192ul);
 if (ctx->GetU64(6) != 0ul)
        {
//    /* DADDU */
            ctx->SetU64(9, ctx->GetU64(2));
        }
//    /* ORI */
        ctx->SetU64(3, ctx->GetU64(9) | 16384ul);
 if (ctx->GetU64(7) != 0ul)
        {
//    /* DADDU */
            ctx->SetU64(9, ctx->GetU64(3));
        }
//    /* ORI */
        ctx->SetU64(2, ctx->GetU64(9) | 32768ul);
 if (ctx->GetU64(8) != 0ul)
        {
//    /* DADDU */
            ctx->SetU64(9, ctx->GetU64(2));
        }
 // Bit 4 of the input, saved in r4, adds 65536. This overwrites argument register 4, so the
 // caller's a0 is not preserved.
 if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
//    /* LUI */
            ctx->SetS32(2, 65536);
//    /* OR */
            ctx->SetU64(9, ctx->GetU64(9) | ctx->GetU64(2));
        }
//    /* DADDU */
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
//    /* JR */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // The mask is returned in r2. Registers 3 and 5 to 9 are used as scratch.
        return;
    }
}
