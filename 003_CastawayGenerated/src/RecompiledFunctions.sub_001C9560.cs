using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // func_001C9560  bytes 0x001C9560..0x001C9640
    public static unsafe void sub_001C9560(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the body is skipped before any stack change.
        if (RuntimeDispatcher.CheckEntry(0x001C9560u, ctx, ram)) return;

        // 0x001c9560: $sp = $sp + -0x40
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        // 0x001c9564: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0x001c9568: $s1 = $a0 | $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001c956c: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0x001c9570: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0x001c9574: jal 0x00248ad0
        ctx->SetU64(31, 1873276ul);
        // 0x001c9578: $a0 = $sp | $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248AD0(ctx, ram);
        // 0x001c957c: $v0 = lb [$sp]
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
        // 0x001c9580: bgez $v0, 0x001c95a0
        bool cond_701 = ctx->GetS64(2) >= 0L;
        // 0x001c9588: $s0 = $sp | $zero
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        if (!cond_701)
        {
            // 0x001c9584: $a0 = $sp | $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x001c958c: jal 0x00248de8
            ctx->SetU64(31, 1873300ul);
            // 0x001c9590: $a1 = $zero | $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // A negative first byte leads to a call with 0 in $a1, the lower bound.
            sub_00248DE8(ctx, ram);
            // 0x001c9594: $v0 = lbu [$s0 + 0x1]
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
        }
        else
        {
            // 0x001c959c: $v1 = lw [$s1 + 0x10]
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            // 0x001c95a8: $v0 = $v0 < $v1
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1ul : 0ul);
            // 0x001c95ac: beqz $v0, 0x001c95cc
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 0x001c95a4: $v0 = lbu [$s0 + 0x1]
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
            }
            else
            {
                // 0x001c95b0: $v1 = $v1 + -0x1
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                // 0x001c95b4: jal 0x00248de8
                ctx->SetU64(31, 1873336ul);
                // 0x001c95bc: $a0 = $sp | $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // A value at or above the limit at offset 0x10 is passed on as limit minus 1 in
                // $a1. For example, limit 5 gives 4.
                sub_00248DE8(ctx, ram);
                // 0x001c95c0: $v0 = lbu [$s0 + 0x1]
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
            }
        }
        // 0x001c95c4: $v0 = $v0 << 24
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
        // 0x001c95c8: $v0 = $v0 >> 24
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        // The shift pair sign-extends the byte at offset 1, so 0xFF becomes -1 and takes the
        // zero-bound path.
        if (!(ctx->GetS64(2) < 0L))
        {
            // 0x001c95cc: $v1 = lw [$s1 + 0x14]
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            // $v0 = $v0 < $v1
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1ul : 0ul);
            bool cond_702 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!cond_702)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // $ra gets the jal address plus 8, past the delay slot, so 1873400 is 0x001C95F8.
                ctx->SetU64(31, 1873400ul);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                sub_00248DF8(ctx, ram);
                // $a0 is reloaded after each call because a callee need not preserve argument
                // registers.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
        }
        else
        {
            // 0x001c9598: $a0 = $s0 | $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1873368ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00248DF8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 1873412ul);
        // From here $s1 holds the pointer loaded from offset 24, not the caller's $a0 structure.
        // The limits at 0x10 and 0x14 have had their last use.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1873424ul);
        // The result moves to $s0 so it survives the next call.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        // Word address = table base from offset 12 of the new $s1 + index × 4.
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Adding the value sub_00248DC0 left in $v0 gives the address of the byte used as the
        // lookup index.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, 1873460ul);
        // The byte is zero-extended, so the index is 0..255 and is never negative in the signed
        // count test.
        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        sub_00248BE0(ctx, ram);
        // 0x001c95d8: $v2 = 0x00500e00
        ctx->SetS32(2, 5308416);
        // 0x001c95dc: $v1 = lw [$v2 + 0x4ee4]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20148u));
        // 0x001c95e4: $v0 = lw [$v1]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0x001c95e8: beqz $v0, 0x001c95f8
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // A null array counts as empty, so the index test below fails and 0 is returned.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The element count is the word 4 bytes below the array start. 4294967292u is -4
            // wrapped to 32 bits.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        // 0x001c95fc: $v0 = $v1 < $v0
        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
        // 0x001c9600: beqz $v0, 0x001c9608
        bool cond_704 = ctx->GetU64(2) == ctx->GetU64(0);
        // Entries are 4-byte pointers, so index 3 gives byte offset 12.
        ctx->SetS32(4, (int)(ctx->GetU32(16) << 2));
        if (!cond_704)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 0x001c960c: $a0 = $zero + 0x9
            ctx->SetS32(5, 9);
            // 0x001c9614: $v0 = $v0 + $a0
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // 0x001c9608: $v0 = lw [$v1 + 0x10]
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            // 0x001c9618: beq $v1, $v0, 0x001c9608
            bool cond_705 = ctx->GetU64(4) == ctx->GetU64(5);
            // 0x001c9610: $a1 = $zero + 0x2
            ctx->SetS32(2, 2);
            // $v0 ends as 1 only when the word at offset 16 of the entry is 9 or 2. Any other
            // value leaves 0.
            bool cond_706 = false;
            if (!cond_705)
            {
                cond_706 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            if (!cond_706)
            {
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restoring from the entry slots matters because $s0 and $s1 were both overwritten above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x001c961c: $s1 = lq [$sp + 0x20]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x001c9620: $ra = ld [$sp + 0x10]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x001c9624: $sp = $sp + 0x40
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
