/*
 * Six guest routines run on a CpuContext register file and a flat ram block, using MIPS
 * conventions: arguments arrive in $4–$7, results leave in $2, $29 is the stack pointer, $31 the
 * return address, and callee-saved registers are spilled to the stack and restored before
 * RuntimeDispatcher.OnReturn. Each entry first asks RuntimeDispatcher.CheckEntry and skips its
 * body when that returns true. sub_00394C48 and sub_00394D48 both walk a singly linked node chain
 * reached through two pointer hops from their first argument and linked at offset 0x54. The first
 * calls sub_0038CE30 on nodes that pass a code test; the second makes two per-node indirect calls
 * around sub_00394420. sub_00394E78 drives sub_00394D48 with its flag cleared and then zeroes the
 * owner word, and sub_00394EC0 and sub_00394EB8 are short forwarding and load helpers.
 * sub_00394EE0 builds an object through sub_00394298 and appends it to a global pointer array.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // FUN_00394c48 @ 0x00394c48
    public static void sub_00394C48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is built and
        // OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x00394C48, ctx, ram))
            return;

        // Opens a 0x80-byte frame holding $16–$22 as 16-byte quadwords at 0x10–0x70 and $31 as a
        // doubleword at 0, so the loop can reuse those registers and the jal calls can overwrite
        // $31.
        ctx->SetS32(29, ctx->GetS32(29) + -0x80);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x70), ctx->GetVec(16)); // sq $16, 0x70($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x60), ctx->GetVec(17)); // sq $17, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x50), ctx->GetVec(18)); // sq $18, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x40), ctx->GetVec(19)); // sq $19, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)48U), ctx->GetVec(20)); // sq $20, 0x30($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x20), ctx->GetVec(21)); // sq $21, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x10), ctx->GetVec(22)); // sq $22, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
        // Two pointer hops from the first argument, then the link field at 0x54, give the first
        // node of the chain.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)0))); // lw $2, 0x0($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)0))); // lw $3, 0x0($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)0x54))); // lw $16, 0x54($3)
        // $0 always reads as zero, so this tests for an empty chain; an empty chain goes straight
        // to the epilogue.
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // The codes 13, 18 and 14 and the flag value 1 are held in callee-saved $22, $21, $20 and
        // $19, so under the MIPS convention they survive every call in the loop.
        ctx->SetS32(22, 13);
        if (!listEmpty)
        {
            ctx->SetS32(19, 1);
            ctx->SetS32(21, 18);
            ctx->SetS32(20, 14);
            // $18 is the per-node matched flag; it is cleared here and again at the bottom of each
            // pass.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $18, $0, $0
            do
            {
                // $17 records whether the current test matched, and only sub_003ACE70 returning 0
                // sets it to 1.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $17, $0, $0
                // $31 gets the address after the jal pair; $4 is loaded after it, as in the delay
                // slot, and still holds the node when the call runs.
                ctx->SetU64(31, 0x394c9c); // jal 0x3acd28
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                sub_003ACD28(ctx, ram);
                // First test: sub_003ACD28 must return 13 and then sub_003ACE70 must return 0.
                // sub_003ACD28 is called again for each later test rather than its result being
                // kept.
                if (ctx->GetU64(2) == ctx->GetU64(22))
                {
                    ctx->SetU64(31, 0x394cac); // jal 0x3ace70
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                    sub_003ACE70(ctx, ram);
                    if (ctx->GetU64(2) == 0)
                        ctx->SetU64(17, ctx->GetU64(19));
                }
                // The second test, for code 18, runs only when the first did not match.
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetS32(18, 1);
                }
                else
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $17, $0, $0
                    ctx->SetU64(31, 0x394cc4); // jal 0x3acd28
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                    sub_003ACD28(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(21))
                    {
                        ctx->SetU64(31, 0x394cd4); // jal 0x3ace70
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                        sub_003ACE70(ctx, ram);
                        if (ctx->GetU64(2) == 0)
                            ctx->SetU64(17, ctx->GetU64(19));
                    }
                    if (ctx->GetU64(17) != ctx->GetU64(0))
                        ctx->SetS32(18, 1);
                }
                // The third test, for code 14, runs only when neither earlier test matched. For
                // example, if sub_003ACD28 returns 18 and sub_003ACE70 returns 0, test one fails
                // and test two sets $17 = 1 and $18 = 1. The third test is then skipped and the
                // node goes to sub_0038CE30.
                bool selected = ctx->GetU64(18) != ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $17, $0, $0
                if (!selected)
                {
                    ctx->SetU64(31, 0x394cf0); // jal 0x3acd28
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                    sub_003ACD28(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(20))
                    {
                        ctx->SetU64(31, 0x394d00); // jal 0x3ace70
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                        sub_003ACE70(ctx, ram);
                        if (ctx->GetU64(2) == 0)
                            ctx->SetU64(17, ctx->GetU64(19));
                    }
                    selected = ctx->GetU64(17) != ctx->GetU64(0);
                }
                if (selected)
                {
                    ctx->SetU64(31, 0x394d14); // jal 0x38ce30
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                    sub_0038CE30(ctx, ram);
                }
                // The next link is read only after sub_0038CE30 returns, so the walk follows
                // whatever link the node holds at that point; a zero link ends the loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)0x54))); // lw $16, 0x54($16)
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $18, $0, $0
            } while (ctx->GetU64(16) != ctx->GetU64(0));
        }
        // The epilogue reloads $16–$22 and $31 from the prologue's slots, releases the 0x80 bytes
        // and hands $31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x70))); // lq $16, 0x70($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x60))); // lq $17, 0x60($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x50))); // lq $18, 0x50($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x40))); // lq $19, 0x40($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)48U))); // lq $20, 0x30($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x20))); // lq $21, 0x20($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x10))); // lq $22, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00394d48 @ 0x00394d48
    public static void sub_00394D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394D48, ctx, ram))
            return;

        // The 0xA0-byte frame holds $16–$23, $30 and $31. The first argument is copied to $19
        // early so it outlives the calls in the loop.
        ctx->SetS32(29, ctx->GetS32(29) + -0xa0);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x60), ctx->GetVec(19)); // sq $19, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)48U), ctx->GetVec(22)); // sq $22, 0x30($29)
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $19, $0, $4
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x90), ctx->GetVec(16)); // sq $16, 0x90($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x80), ctx->GetVec(17)); // sq $17, 0x80($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x70), ctx->GetVec(18)); // sq $18, 0x70($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x50), ctx->GetVec(20)); // sq $20, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x40), ctx->GetVec(21)); // sq $21, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x20), ctx->GetVec(23)); // sq $23, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x10), ctx->GetVec(30)); // sq $30, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(int)0))); // lw $2, 0x0($19)
        // A zero owner word means there is no chain, and the whole walk is skipped. The second
        // argument is kept in $22 as a flag either way.
        bool ownerEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $22, $0, $5
        if (!ownerEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)0))); // lw $2, 0x0($2)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)0x54))); // lw $16, 0x54($2)
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            // $21 and $20 both hold 0x4e0000. $5 and $6 are rebuilt from them before each indirect
            // call because the callees may overwrite argument registers.
            ctx->SetS32(21, 0x4e0000);
            if (!listEmpty)
            {
                // $18 becomes the mask 0xFF03FFFF, sign-extended: -0xfd0000 is 0xFF030000 as 32
                // bits and the ori fills the low 16 bits. An and with it therefore clears bits 18
                // to 23 of a word.
                ctx->SetS32(18, -0xfd0000);
                ctx->SetS32(20, 0x4e0000);
                ctx->SetU64(18, ctx->GetU64(18) | (ulong)(long)65535L); // ori $18, $18, 0xffff
                ctx->SetS32(30, 0x4a0000);
                ctx->SetS32(23, 0x530000);
                // The word at node+8 is used as a table: its halfword at +8 is a signed offset
                // added to the node, and its word at +0xc is the target of the first indirect
                // call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)8U))); // lw $3, 0x8($16)
                while (true)
                {
                    ctx->SetS32(5, ctx->GetS32(21) + 0x5048);
                    // The successor is read before any call, so the walk continues from it even if
                    // the calls unlink or change the current node.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)0x54))); // lw $17, 0x54($16)
                    ctx->SetS32(6, ctx->GetS32(20) + 0x4EE0);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)8U))); // lh $4, 0x8($3)
                    ctx->SetS32(7, 1508);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)0xc))); // lw $2, 0xc($3)
                    {
                        var targetAddr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x394dd0); // jalr $2
                        // The node plus the signed offset goes in $4 after the return address is
                        // set, as in the jalr delay slot. For example, node 0x100000 with offset
                        // -8 gives $4 = 0xFFFF8.
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                    }
                    // sub_00394420 gets the first argument in $4 and the current node in $5.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $4, $0, $19
                    ctx->SetU64(31, 0x394ddc); // jal 0x394420
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $0, $16
                    sub_00394420(ctx, ram);
                    {
                        // A zero second argument skips this step. Otherwise the node's first word
                        // loses bits 18–23, so 0x00FC1234 becomes 0x00001234, and is stored back
                        // before sub_00389DB0 runs with $4 = node and $5 = 1.
                        bool keep = ctx->GetU64(22) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $0, $16
                        if (!keep)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)0))); // lw $2, 0x0($16)
                            ctx->SetS32(5, 1);
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18)); // and $2, $2, $18
                            ctx->SetU64(31, 0x394df8); // jal 0x389db0
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)0), (uint)(ctx->GetU64(2))); // sw $2, 0x0($16)
                            sub_00389DB0(ctx, ram);
                        }
                    }
                    // Two globals decide whether sub_003B35D8 runs. The word at offset 4 of the
                    // object pointed to from $30 − 0x208C must be nonzero, and the word at $23 −
                    // 0x66A8 must be zero.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) - 0x208Cu))); // lw $4, -0x208c($30)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)4U))); // lw $2, 0x4($4)
                    bool tableEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) - 0x66A8u))); // lw $2, -0x66a8($23)
                    if (!tableEmpty && ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x394e18); // jal 0x3b35d8
                        sub_003B35D8(ctx, ram);
                    }
                    // node+8 is read again rather than reusing $3, so the second indirect call
                    // uses the table the node holds after the earlier calls. Its offset comes from
                    // the halfword at +0x10 and its target from +0x14.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)8U))); // lw $2, 0x8($16)
                    ctx->SetS32(5, ctx->GetS32(21) + 0x5048);
                    ctx->SetS32(6, ctx->GetS32(20) + 0x4EE0);
                    ctx->SetS32(7, 1522);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)16U))); // lh $4, 0x10($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)20U))); // lw $3, 0x14($2)
                    {
                        var targetAddr = ctx->GetU32(3);
                        ctx->SetU64(31, 0x394e38); // jalr $3
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                    }
                    // The loop advances to the successor saved at the top; a zero ends it,
                    // otherwise the successor's table pointer is preloaded for the next pass.
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $16, $0, $17
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)8U))); // lw $3, 0x8($16)
                }
            }
        }
        // Restores all ten saved registers and releases the 0xA0-byte frame before returning
        // through $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x90))); // lq $16, 0x90($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x80))); // lq $17, 0x80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x70))); // lq $18, 0x70($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x60))); // lq $19, 0x60($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x50))); // lq $20, 0x50($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x40))); // lq $21, 0x40($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)48U))); // lq $22, 0x30($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x20))); // lq $23, 0x20($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x10))); // lq $30, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0xa0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00394e78 @ 0x00394e78
    public static void sub_00394E78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394E78, ctx, ram))
            return;

        // $5 is cleared so sub_00394D48 runs with its flag off. The argument is copied to $16 so
        // it is still available after that call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)16U), ctx->GetVec(16)); // sq $16, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetU64(31, 0x394e90); // jal 0x394d48
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $16, $0, $4
        sub_00394D48(ctx, ram);
        // The owner word is read after the walk. When it is nonzero it goes to sub_00395730 with
        // $5 = 3, and in every case the word is then set to zero, so a repeat call finds no chain
        // and skips both steps.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)0))); // lw $4, 0x0($16)
        {
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x394ea4); // jal 0x395730
                ctx->SetS32(5, 3);
                sub_00395730(ctx, ram);
            }
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)0), (uint)(0)); // sw $0, 0x0($16)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)16U))); // lq $16, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00394eb8 @ 0x00394eb8
    public static void sub_00394EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394EB8, ctx, ram))
            return;

        // A leaf with no frame: it returns the word at the first argument in $2 and leaves $31
        // untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)0))); // lw $2, 0x0($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00394ec0 @ 0x00394ec0
    public static void sub_00394EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394EC0, ctx, ram))
            return;

        // A 16-byte frame holds only $31, which the jal overwrites. The third argument moves to $5
        // while $4 passes through unchanged, and sub_00394420's $2 is left as the result.
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetU64(31, 0x394ed0); // jal 0x394420
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $5, $0, $6
        sub_00394420(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00394ee0 @ 0x00394ee0
    public static void sub_00394EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00394EE0, ctx, ram))
            return;

        // The four arguments move to callee-saved registers, $4 to $18, $5 to $19, $6 to $17 and
        // $7 to $16, so they survive the calls that follow.
        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x40), ctx->GetVec(16)); // sq $16, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x30), ctx->GetVec(17)); // sq $17, 0x30($29)
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0)); // daddu $16, $0, $7
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x20), ctx->GetVec(18)); // sq $18, 0x20($29)
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $17, $0, $6
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x10), ctx->GetVec(19)); // sq $19, 0x10($29)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $18, $0, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $19, $0, $5
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $0, $16
        // sub_0037DEF8 gets three arguments. $4 is the word at 4 of the word at 8 of the word at
        // $7+0x4c, plus 8. $5 is $7, and $6 is the word at 0xc of the object $6 points to.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(int)76U))); // lw $3, 0x4c($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(int)0))); // lw $4, 0x0($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)8U))); // lw $2, 0x8($3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)0xc))); // lw $6, 0xc($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)4U))); // lw $4, 0x4($2)
        ctx->SetU64(31, 0x394f28); // jal 0x37def8
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0037DEF8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $0, $17
        // sub_00394298 is called with the first, third and fourth arguments. Its $2 result is kept
        // in $17 and is also what this routine returns.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $0, $18
        ctx->SetU64(31, 0x394f38); // jal 0x394298
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $6, $0, $16
        sub_00394298(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $17, $0, $2
        // 0x4a0000 − 0x9D8 is compared with the word at result+0xc. Only when they differ does
        // sub_003A26B0 run, with $4 = second argument, $5 = result+0xc and $6 = result.
        ctx->SetS32(2, 0x4a0000);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(int)12U))); // lw $3, 0xc($17)
        ctx->SetS32(2, ctx->GetS32(2) + -0x9D8);
        {
            bool sameType = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(5, ctx->GetS32(17) + (int)12U);
            if (!sameType)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $4, $0, $19
                ctx->SetU64(31, 0x394f5c); // jal 0x3a26b0
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $6, $0, $17
                sub_003A26B0(ctx, ram);
            }
        }
        // The global at 0x530000 − 0x66C8 points to a pair: word 0 is the base of an array of
        // 4-byte entries and word 4 is the count. The result is stored at base + count*4, so base
        // 0x200000 with count 3 writes 0x20000C.
        ctx->SetS32(16, 0x530000);
        ctx->SetS32(5, 0x4e0000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) - 0x66C8u))); // lw $4, -0x66c8($16)
        ctx->SetS32(6, 0x4e0000);
        ctx->SetS32(5, ctx->GetS32(5) + 0x5078);
        ctx->SetS32(6, ctx->GetS32(6) + 0x4EE0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)4U))); // lw $2, 0x4($4)
        ctx->SetS32(7, 1628);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)0))); // lw $3, 0x0($4)
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $2, $2, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)0), (uint)(ctx->GetU32(17))); // sw $17, 0x0($2)
        // The same slot is read back into $8, and its table at +8 drives an indirect call: the
        // halfword at +8 offsets $8 into $4 and the word at +0xc is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) - 0x66C8u))); // lw $3, -0x66c8($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)4U))); // lw $2, 0x4($3)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)0))); // lw $4, 0x0($3)
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $2, $2, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(int)0))); // lw $8, 0x0($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + (uint)(int)8U))); // lw $3, 0x8($8)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)8U))); // lh $4, 0x8($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(int)0xc))); // lw $2, 0xc($3)
        {
            var targetAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x394fb8); // jalr $2
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
        }
        // The count is re-read after the indirect call and stored back plus one, so the new entry
        // is counted only after that call; a count of 3 becomes 4. $2 carries the stored result
        // back to the caller.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) - 0x66C8u))); // lw $4, -0x66c8($16)
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $2, $0, $17
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x40))); // lq $16, 0x40($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)4U))); // lw $3, 0x4($4)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x30))); // lq $17, 0x30($29)
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x20))); // lq $18, 0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)0x10))); // lq $19, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0x0($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(int)4U), (uint)(ctx->GetU32(3))); // sw $3, 0x4($4)
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
