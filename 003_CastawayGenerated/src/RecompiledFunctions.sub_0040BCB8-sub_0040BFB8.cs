/*
 * Five guest routines that work on structures in emulated PS2 memory, passing arguments and
 * results in CpuContext registers the MIPS way ($a0-$a2 in, $v0 out). Each asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, then lowers $sp, spills the callee-saved
 * registers it uses plus $ra, and on exit reloads them and hands $ra to OnReturn. sub_0040BD78
 * takes a node from one list of a pool, pushes it on another and sets up a block for it.
 * sub_0040BCB8 flags a linked record, runs its handlers and clears the owner's two links.
 * sub_0040BE70 empties four child slots through indirect calls, and sub_0040BF28 and sub_0040BFB8
 * walk a four-way tree in which a zero word at +48 marks an inner node.
 */
#nullable disable

using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the owner in $a1 (kept in $s2) and does nothing beyond saving and restoring registers
    /// when the owner's word at +0x8C is zero. Otherwise it flags that record, calls sub_0040BA80,
    /// may call the handler stored at +148 of the object reached through +0xB8, calls sub_0040BB58
    /// unless bit 31 of the record's word at +12 is set, and finally zeroes both +0xB8 and +0x8C.
    /// </summary>
    public static void sub_0040BCB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x0040BCB8u, ctx, ram)) return;
        // Prologue (-0x40)
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Callee-saved registers are spilled as full 128-bit values and $ra as 64 bits, at fixed
        // offsets the epilogue reads back from.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // $s2 = $a1; the owner must survive the calls below, so it lives in a saved register.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $a0 = lw($s2+0x8C)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140)));
        // $v1 is loaded with bit 30 before the branch so it is ready for the OR that sets that bit
        // in the record's word at +12.
        ctx->SetS32(3, 0x40000000);
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)12)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            // Sets bit 30 in the record's word at +12; for example 0x00000005 becomes 0x40000005.
            // The >>30 test further down reads this bit back.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184)));
            // $s1 re-reads +0x8C instead of keeping $a0, which is about to be overwritten by call
            // arguments; $s1 holds the record for the rest of the block.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140)));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x0040BA80
            ctx->SetU64(31, 0x0040BD00u);
            // sub_0040BA80 receives $a0 = the object loaded through the pointer at owner+0xB8 and
            // $a1 = the record.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0040BA80(ctx, ram);
            // $v1 = word at +148 of that object; when it is zero there is no handler and the
            // record's word at +12 is simply loaded for the sign test below.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                // Record+8 is tested first because $v0 is reloaded with the word at +12 before the
                // branch; a zero at +8 skips both the shift test and the handler.
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                if (flagSet)
                {
                    // The arithmetic shift keeps only bits 31 and 30: 0x40000005>>30 = 1,
                    // 0x80000000>>30 = -1, 0x00000005>>30 = 0. Since bit 30 was set above, the
                    // handler runs only if both bits were cleared after that OR.
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 30);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                    }
                    else
                    {
                        // The handler address from object+148 is captured, then called with $a0 =
                        // record+8.
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0040BD2Cu);
                        ctx->SetS32(4, ctx->GetS32(17) + 8);
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The word at +12 is reloaded because the handler may have changed it.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                    }
                }
            }
            // $v0 was set by SetS32 and so is sign-extended; the 64-bit sign test therefore reads
            // bit 31 of the record's word at +12.
            bool negative = ctx->GetS64(2) < 0;
            ctx->SetS32(2, 0x004A0000);
            if (!negative)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // jal 0x0040BB58
                ctx->SetU64(31, 0x0040BD44u);
                // 0x004A0000 + 4294966852 wraps to 0x004A0000 - 444 = 0x0049FE44; the word there
                // becomes $a0 for sub_0040BB58, with the record in $a1.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966852u)));
                sub_0040BB58(ctx, ram);
            }
            // sw $zero, 0xB8($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(0));
            // sw $zero, 0x8C($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140, ctx->GetU32(0));
        }
        // Epilogue (+0x40)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // The restored $ra is handed to the dispatcher as the return address; the other routines
        // here end the same way.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an out-pointer in $a0 and a value in $a1. Returns $v0 = -1 when the pool pointer at
    /// 0x005820A8 is null or its +12 list is empty, otherwise 0. On success it writes the taken
    /// node's slot address to *$a0. The slot holds the block from sub_0040BB08, and is not written
    /// here when that call returned zero.
    /// </summary>
    public static void sub_0040BD78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040BD78u, ctx, ram)) return;
        // Prologue (-0x60)
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // lui $v0, 0x0058
        ctx->SetS32(2, 0x00580000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // addu $s4, $a0, $zero
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // lw $a0, 0x20A8($v0)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8296)));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        bool poolEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool haveEntry = false;
        // A null pool pointer takes the same path as an empty list.
        if (!poolEmpty)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // $v0 = the node's link at +0, which becomes the new head of the +12 list.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                haveEntry = true;
            }
        }
        if (!haveEntry)
        {
            // $s1 = 0 tells the check below to return -1.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The node is popped from +12 and pushed on +16: its +4 is cleared, its +0 points at
            // the old +16 head, and that old head's +4 points back at it, so +0 and +4 serve as
            // forward and back links.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
            // When the +16 list was empty there is no old head to link back.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
            // $s1 = node+16, the slot just past the node's two links; this is the address handed
            // back to the caller.
            ctx->SetS32(17, ctx->GetS32(3) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(3));
            // For example a counter of 2 becomes 3.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        }
        // $v1 is set before the branch for the load at 0x004A0000 - 448 below.
        ctx->SetS32(3, 0x004A0000);
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            // lui $v0, 0x0040
            ctx->SetS32(2, 0x00400000);
            // 0x004A0000 + 4294966848 wraps to 0x0049FE40; the word there is the argument to
            // sub_0040BB08, whose $v0 result is the block set up below.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966848u)));
            ctx->SetU64(31, 0x0040BE0Cu);
            // addiu $s2, $v0, -0x02E0
            ctx->SetS32(18, ctx->GetS32(2) + -736);
            // $s2 (0x00400000 - 736 = 0x003FFD20) sits in a saved register so it survives this
            // call and the two below. It is stored at block+148, the offset from which
            // sub_0040BCB8 loads an indirect call target.
            sub_0040BB08(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool allocFailed = ctx->GetU64(16) == ctx->GetU64(0);
            // $a1 = 0 is set on both paths; on the success path it is the second argument to
            // sub_0047C480.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!allocFailed)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x0047C480
                ctx->SetU64(31, 0x0040BE24u);
                // sub_0047C480 is called with (block, 0, 152).
                ctx->SetS32(6, 152);
                sub_0047C480(ctx, ram);
                // $a1 = the caller's second argument, kept in $s3 since entry; sub_0047C954
                // receives (block+4, that value).
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // jal 0x0047C954
                ctx->SetU64(31, 0x0040BE30u);
                // addiu $a0, $s0, 0x0004
                ctx->SetS32(4, ctx->GetS32(16) + 4);
                sub_0047C954(ctx, ram);
                // sw $s2, 0x0094($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(18));
                // sw $zero, 0x0088($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0));
                // sw $zero, 0x008C($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
                // sw $zero, 0x0090($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
                // sw $s0, 0x0000($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            }
            // *$a0 receives the slot address even when sub_0040BB08 returned zero, and the result
            // is still 0 then, so a zero result does not by itself mean that the slot holds a
            // block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(17));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Epilogue (+0x60)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in $a0 and flags in $a1. It sets the object's +80 word, then for each of the
    /// four child slots at +56, +60, +64 and +68 calls the routine named by the child's own +80
    /// table and zeroes the slot. It then clears +52 and, if bit 0 of the flags is set, passes the
    /// object to sub_003C0480.
    /// </summary>
    public static void sub_0040BE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040BE70u, ctx, ram)) return;
        // Prologue (-0x50)
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 0x00500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // 0x00500000 + 2400 = 0x00500960, written to +80 before the children are visited.
        ctx->SetS32(2, ctx->GetS32(2) + 2400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(18) + 56);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetU32(2));
        do
        {
            // $a2 = the child pointer, which also reaches the called routine as its third
            // argument; $a1 = 3 is set even for empty slots.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(5, 3);
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80)));
                // The child's +80 word points to a table: the signed 16-bit value at +8 is added
                // to the child pointer to form $a0, and the word at +12 is the call target. For
                // example, child 0x00601000 with -16 at +8 gives $a0 = 0x00600FF0.
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                uint tailTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x0040BEC8u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tailTarget, ctx, ram);
            }
            // Each slot is zeroed after its call, and an empty slot is left at zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // $s1 counts 1..4; after the fourth slot the test 4 < 4 is false and the loop ends.
            ctx->SetU64(2, (ctx->GetU64(17) < (ulong)4) ? 1 : (ulong)0);
            // $s0 = addiu($s0, 0x0004)
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // andi $v0, $s3, 0x0001
        ctx->SetU64(2, ctx->GetU64(19) & (uint)1);
        // +52 is cleared whether or not bit 0 is set; the bit only decides the sub_003C0480 call.
        bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
        // sw $zero, 0x0034($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52, ctx->GetU32(0));
        if (!bitClear)
        {
            ctx->SetU64(31, 0x0040BEF0u);
            // addu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal 0x003C0480
            sub_003C0480(ctx, ram);
        }
        // Epilogue (+0x50)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recursive walk on $a0 that descends only when the node's +48 word is zero. It then visits
    /// the four child slots at +56..+68, walking each non-null child first and then calling
    /// sub_003D93C8 twice, with (node+24, child+24, 1) and (node+24, child+36, 1). Nodes with a
    /// nonzero +48 are left unchanged.
    /// </summary>
    public static void sub_0040BF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040BF28u, ctx, ram)) return;
        // Prologue (-0x40)
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $v0 = lw($a0+0x30)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48)));
        // $s0 is reloaded from its spill before the branch; on the walk path it is reassigned and
        // reloaded again at the end, so both exits leave it as it was saved.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(16, ctx->GetS32(4) + 56);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // addiu $s1, $a0, 0x0018
            ctx->SetS32(17, ctx->GetS32(4) + 24);
            do
            {
                // $s2 is incremented at the top, so the < 4 test after the fourth slot ends the
                // loop.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x0040BF6Cu);
                    // jal 0x0040BF28
                    sub_0040BF28(ctx, ram);
                    // The child is reloaded from its slot because the recursive call reused $a0,
                    // while $s0 and $s1 survive since the callee restores them.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0040BF80u);
                    // jal 0x003D93C8
                    ctx->SetS32(5, ctx->GetS32(5) + 24);
                    sub_003D93C8(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0040BF94u);
                    ctx->SetS32(5, ctx->GetS32(5) + 36);
                    sub_003D93C8(ctx, ram);
                }
                ctx->SetU64(2, (ctx->GetU64(18) < (ulong)4) ? 1 : (ulong)0);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        // Epilogue (+0x40)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recursive walk taking a node in $a0, a value in $a1 and a value in $a2. sub_003EBC80 is
    /// called with ($a1, node+24), and a result of exactly 1 stops all further work on that node.
    /// Otherwise a node with nonzero +48 calls sub_0040CBC8($a2, +48 word plus 128), and a node
    /// with zero +48 recurses into each non-null child of its four slots at +56..+68 with the same
    /// $a1 and $a2.
    /// </summary>
    public static void sub_0040BFB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040BFB8u, ctx, ram)) return;
        // Prologue (-0x50)
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $v0 = lw($s0+0x30)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)));
        // A zero at +48 marks an inner node, the same test sub_0040BF28 uses.
        bool isInner = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isInner)
        {
            // addu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal 0x003EBC80
            ctx->SetU64(31, 0x0040BFF0u);
            // addiu $a1, $s0, 0x0018
            ctx->SetS32(5, ctx->GetS32(16) + 24);
            sub_003EBC80(ctx, ram);
            ctx->SetS32(3, 1);
            // Only a result of exactly 1 counts as a match; 0, 2 or -1 all carry on.
            bool matched = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!matched)
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)));
                ctx->SetU64(31, 0x0040C008u);
                // For example a +48 word of 0x00620000 gives $a1 = 0x00620080.
                ctx->SetS32(5, ctx->GetS32(5) + 128);
                sub_0040CBC8(ctx, ram);
            }
        }
        else
        {
            // addu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal 0x003EBC80
            ctx->SetU64(31, 0x0040C01Cu);
            // addiu $a1, $s0, 0x0018
            ctx->SetS32(5, ctx->GetS32(16) + 24);
            sub_003EBC80(ctx, ram);
            ctx->SetS32(3, 1);
            bool matched = ctx->GetU64(2) == ctx->GetU64(3);
            // $s0 = addiu($s0, 0x0038)
            ctx->SetS32(16, ctx->GetS32(16) + 56);
            if (!matched)
            {
                // $s1 counts visited slots while $s0 walks +56, +60, +64 and +68.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                do
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // jal 0x0040BFB8
                        ctx->SetU64(31, 0x0040C044u);
                        // addu $a2, $s3, $zero
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_0040BFB8(ctx, ram);
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    // The counter reads 1..4 after each increment, so exactly four slots are read.
                    ctx->SetU64(2, (ctx->GetU64(17) < (ulong)4) ? 1 : (ulong)0);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
        }
        // Epilogue (+0x50)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
