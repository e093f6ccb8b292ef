/*
 * Grows two float lists held in guest memory to a common length and sets the last entry of each.
 * It does this by running MIPS instructions against a CPU context and byte-addressed RAM. The
 * target length is a signed 16-bit value read through the pointer that sub_00215868 returns. The
 * first list sits at offset 348 of the object passed in $a2 and the second at offset 348 of the
 * object that sub_001B5578 returns. Each list is a begin, end and capacity word at +0, +4 and +8.
 * The first argument and the length are then handed to sub_001B5EF8.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;
public static unsafe partial class RecompiledFunctions
{
    public static void sub_001B6640(Castaway.Core.CpuContext* ctx, byte* ram)
    {
    // When the dispatcher reports that it has handled entry to this address, the body is skipped
    // entirely.
    if (RuntimeDispatcher.CheckEntry(0x001B6640u, ctx, ram)) return;
    // 001b6640 addiu $sp, $sp, -0x90
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
    // 001b6644 sq $s5, 0x20($sp)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
    // 001b6648 move $s5, $a0
    ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    // 001b664c sq $s1, 0x60($sp)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
    // 001b6650 addiu $a0, $a1, 0x84
    ctx->SetS32(4, (int)(ctx->GetS32(5) + 132));
    // 001b6654 move $s1, $a2
    ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
    // 001b6658 sq $s2, 0x50($sp)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
    // 001b665c addiu $a1, $zero, 6
    ctx->SetS32(5, 6);
    // 001b6660 sq $s0, 0x70($sp)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
    // 001b6664 sq $s3, 0x40($sp)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
    // 001b6668 sq $s4, 0x30($sp)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
    // 001b666c sd $ra, 0x10($sp)
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    // 001b6670 jal 0x215868 (stack usage unknown)
    ctx->SetU64(31, 1795704);
    // The old $f20 is saved to sp+128 before the call, so both fill loops may reuse $f20 and the
    // epilogue can still restore it.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));
    sub_00215868(ctx, ram);
    // $s2 holds the target element count for both lists, sign-extended from 16 bits; it must
    // survive every later call because it is a saved register.
    ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(4, (int)(ctx->GetS32(17) + 348));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348));
    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
    // The element count is the (end - begin) byte span divided by 4. For example, begin 0x1000 and
    // end 0x1008 give 2, so a target of 5 takes three passes of the loop below.
    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(18) ? 1 : 0)));
    ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    if (ctx->GetU64(2) != ctx->GetU64(0))
    {
            // The fill value's bit pattern is assembled in $at and moved into $f20 without any
            // conversion.
            ctx->SetS32(1, 1176240128);
            ctx->SetU64(1, ctx->GetU64(1) | 17408);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // $a1 keeps the end pointer read before each pass; the growth call receives it as the
            // insert position.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            while (true)
            {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)));
                    // The fill value is written to the stack on every pass, so the growth call can
                    // read it through the pointer in $a2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                            // This is the fast path while end < capacity. The value is stored at
                            // the old end, and end is advanced by 4 bytes in memory.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 352));
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 352, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(20));
                    }
                    else
                    {
                            // When the list is full, sub_0019BAB0 is called with the list header,
                            // the end position and a pointer to sp+0. It is expected to make room
                            // and append the value. The count is then recomputed from memory.
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1795812);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_0019BAB0(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(18) ? 1 : 0)));
                    // The loop exits as soon as the recomputed count is no longer below the
                    // target. The count is re-read after each append because the growth call may
                    // move begin.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
    }
    ctx->SetS32(2, (int)(ctx->GetS32(18) + -1));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348));
    // $s4 keeps target-1, the index of the last element. It is reused after the second list is
    // grown.
    ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
    ctx->SetS32(1, 1149829120);
    ctx->SetU64(1, ctx->GetU64(1) | 40960);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    // The index is turned into a byte offset; a target of 5 stores the second constant at
    // begin+16, which is the fifth entry.
    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
    ctx->SetU64(31, 1795884);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
    sub_001B5578(ctx, ram);
    // The object returned by sub_001B5578 replaces $s1, so the second fill loop works on that
    // object's list at +348 and +352.
    ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
    ctx->SetS32(4, (int)(ctx->GetS32(17) + 348));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(18) ? 1 : 0)));
    ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    if (ctx->GetU64(2) != ctx->GetU64(0))
    {
            ctx->SetS32(1, 1176240128);
            ctx->SetU64(1, ctx->GetU64(1) | 17408);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // The second loop passes sp+4 as its value slot, so it does not use the first loop's
            // slot at sp+0.
            ctx->SetS32(19, (int)(ctx->GetS32(29) + 4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            while (true)
            {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 352));
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 352, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(20));
                    }
                    else
                    {
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1795996);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                            sub_0019BAB0(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(18) ? 1 : 0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348));
    // The same last-index offset held in $s4 is applied to the second list's begin pointer.
    ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
    ctx->SetS32(1, 1149829120);
    ctx->SetU64(1, ctx->GetU64(1) | 40960);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
    // sub_001B5EF8 receives the original first argument (kept in $s5) and the target count.
    ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
    ctx->SetU64(31, 1796064);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
    sub_001B5EF8(ctx, ram);
    // The saved registers, the return address and $f20 are reloaded from the frame before the
    // 144-byte frame is released.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
    // Control returns through the dispatcher using the restored return address.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
