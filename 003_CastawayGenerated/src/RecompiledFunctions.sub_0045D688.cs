/*
 * Removes entry n, passed in register 4, from a linked structure kept in three 16-bit tables,
 * called A, B and C here. Their base pointers are read from three adjacent words at 5963776 minus
 * 30268, 30272 and 30276; the large unsigned constants wrap modulo 2^32 to give these
 * subtractions. The value 4096 marks an empty link throughout. The writes follow the pattern of
 * removing a node from a binary tree, with A holding parent links and B and C holding the two
 * child links. Entry goes through RuntimeDispatcher.CheckEntry and exit through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 13 keeps n because register 4 is reused as scratch. Registers 10, 11 and 12 each
    /// hold the base 5963776, and the A, B and C pointers are re-read from it before each use.
    /// </summary>
    public static void sub_0045D688(CpuContext* ctx, byte* ram)
    {
        // 4576904 is this routine's own address, 0x45D688. When CheckEntry returns true the method
        // returns at once, and OnReturn is not called.
        if (RuntimeDispatcher.CheckEntry(4576904u, ctx, ram))
        {
            return;
        }
        // 0045d688	add r5,r4,r0
        ctx->SetS32(2, 5963776);
        // The copy of n in register 13 is needed at the end, where it is compared with a stored
        // link to find which of the parent's slots pointed to n.
        ctx->SetU64(13, ctx->GetU64(4) + ctx->GetU64(0));
        // 0045d68c	lw r3,25860(r2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294937028u)));
        // 0045d690	dsll r2,r5,1
        ctx->SetS32(4, (int)(ctx->GetU32(13)) << 1);
        // 0045d694	add r4,r2,r0
        ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
        // 0045d698	ori r7,r0,4096
        ctx->SetS32(7, 4096);
        // 0045d69c	addu r3,r2,r3
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        // 0045d6a0	lhu r2,0(r3)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
        // 0045d6a4	bne r2,r7,$0045d6c4
        bool tmp1_cond = ctx->GetU64(2) == ctx->GetU64(7);
        // 0045d6a8	lui r2,0x005b
        ctx->SetS32(2, 5963776);
        // When A[n] is 4096 the whole body is skipped, so an entry with no parent link is left
        // unchanged. Byte offsets are n doubled, so entry 5 is read at the A pointer plus 10.
        if (!tmp1_cond)
        {
            // 0045d6ac	lw r5,25856(r2)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294937024u)));
            // 0045d6b0	add r4,r2,r0
            ctx->SetU64(11, ctx->GetU64(2) + ctx->GetU64(0));
            // 0045d6b4	addu r5,r2,r5
            ctx->SetS32(6, ctx->GetS32(4) + ctx->GetS32(5));
            // 0045d6b8	lhu r2,0(r5)
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
            // 0045d6bc	bne r2,r7,$0045d724
            bool tmp2_cond = !(ctx->GetU64(2) == ctx->GetU64(7));
            // 0045d6c0	lui r2,0x005b
            ctx->SetS32(2, 5963776);
            // If B[n] is 4096, C[n] becomes the replacement in register 8 and register 9 keeps n
            // doubled. Otherwise C[n] is tested next, and if it is 4096, B[n] becomes the
            // replacement.
            if (!tmp2_cond)
            {
                // 0045d6c4	lui r3,0x005b
                ctx->SetS32(3, 5963776);
                // 0045d6c8	add r4,r2,r0
                ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
                // 0045d6cc	lw r2,25852(r3)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294937020u)));
                // 0045d6d0	add r6,r3,r0
                ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
                // 0045d6d4	addu r2,r2,r4
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                // 0045d6dc	lhu r8,0(r2)
                ctx->SetZ32(8, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            }
            else
            {
                // 0045d6e0	lw r3,25852(r2)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294937020u)));
                // 0045d6e4	add r6,r2,r0
                ctx->SetU64(12, ctx->GetU64(2) + ctx->GetU64(0));
                // 0045d6e8	addu r3,r2,r3
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                // 0045d6ec	lhu r2,0(r3)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                // 0045d6f0	bne r2,r7,$0045d73c
                bool tmp4_cond = !(ctx->GetU64(2) == ctx->GetU64(7));
                // 0045d6f4	nop
                if (tmp4_cond)
                {
                    // 0045d6f8	lhu r8,0(r3)
                    ctx->SetZ32(8, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    // Both links of n are set here. Starting from C[n] in register 8, its B link
                    // is examined; if that link is 4096, C[n] itself is the replacement and the
                    // search is skipped.
                    ctx->SetS32(2, (int)(ctx->GetU32(8)) << 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                    bool tmp6_cond = ctx->GetU64(3) == ctx->GetU64(7);
                    ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!tmp6_cond)
                    {
                        // Register 4 now holds the B pointer and register 5 holds the 4096
                        // sentinel, so the loop compares against register 5 instead of register 7.
                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetS32(5, 4096);
                        ctx->SetS32(2, (int)(ctx->GetU32(8)) << 1);
                        bool tmp8_cond;
                        // Follows B links from C[n] until it reaches an entry whose B link is
                        // 4096. Register 8 ends as that entry and register 7 as its doubled index.
                        // Example: C[5]=3, B[3]=9 and B[9]=4096 end with register 8 = 9 and
                        // register 7 = 18. The loop has no bound and relies on the chain reaching
                        // 4096.
                        do
                        {
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetZ32(8, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(7, (int)(ctx->GetU32(8)) << 1);
                            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(4));
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                            tmp8_cond = !(ctx->GetU64(3) == ctx->GetU64(5));
                            ctx->SetS32(2, (int)(ctx->GetU32(8)) << 1);
                        } while (tmp8_cond);
                        // Detaches the found entry r8. B[A[r8]] gets C[r8], then A[C[r8]] gets
                        // A[r8], so r8's own C subtree takes its old place.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294937020u)));
                        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294937024u)));
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))));
                        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(5)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294937020u)));
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
                        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(6));
                        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))));
                        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(5)));
                        // C[r8] then takes C[n], and A[C[n]] is set to r8, which hangs n's C
                        // subtree under the replacement.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294937020u)));
                        ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(2));
                        ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(4)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294937020u)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
                        ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3));
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(8)));
                    }
                    // Gives the replacement n's B subtree: B[r8] = B[n] and A[B[n]] = r8. In the
                    // example, B[9] gets B[5] and A[B[5]] becomes 9.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294937024u)));
                    ctx->SetS32(2, (int)(ctx->GetU32(8)) << 1);
                    ctx->SetS32(5, ctx->GetS32(9) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(4)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294937024u)));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
                    ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2)) << 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(8)));
                }
                else
                {
                    // 0045d73c	lhu r8,0(r5)
                    ctx->SetZ32(8, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
                    // 0045d744	add r4,r2,r0
                    ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
                }
            }
            // This tail is shared by every choice of replacement: A[r8] takes A[n]. When both
            // links of n were 4096, register 8 is 4096 and this write lands in slot 4096 of A.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
            ctx->SetS32(3, (int)(ctx->GetU32(8)) << 1);
            ctx->SetS32(5, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(4)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294937024u)));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 1);
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))));
            // The parent's B link is compared with n from register 13 to learn which of the
            // parent's two slots referred to n. The C pointer is loaded before the branch but is
            // used only when the C slot is written.
            bool tmp7_cond = !(ctx->GetU64(2) == ctx->GetU64(13));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294937020u)));
            if (!tmp7_cond)
            {
                // The parent's B slot held n, so it now holds the replacement; register 4 still
                // addresses B[A[n]].
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(8)));
            }
            else
            {
                // Otherwise the parent's C slot, at A[n] doubled plus the C pointer, gets the
                // replacement.
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(8)));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294937028u)));
            ctx->SetS32(3, 4096);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            // Resets n's parent link to 4096, so a repeated call for the same n stops at the first
            // A check.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(3)));
        }
        // Every path that gets past CheckEntry ends here, returning through the dispatcher with
        // register 31 as the return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
