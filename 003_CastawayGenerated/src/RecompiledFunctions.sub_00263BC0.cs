// 95 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $a0, an optional second pointer in $a1 and a 16-bit value in $a2.
    /// It resets the object's fields at +4 and +8 and calls a handler from the object's table. If
    /// that handler returns nonzero in $v0, it repeats the reset and the call once more. It returns
    /// the last handler result in $v0.
    /// </summary>
    public static unsafe void sub_00263BC0(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263BC0u, ctx, ram)) return;
        // Reserves a 64-byte frame: $s0 goes to sp+48, $s1 to sp+32, $s2 to sp+16 and $ra to sp+0,
        // and each is reloaded from the same slot before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(6, (int)(((uint)ctx->GetU32(6)) << 16));  // sll $a2, $a2, 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // With the shift above, this sign-extends the low 16 bits of $a2 into $s2, so 0xFFFF
        // becomes -1; $s2 survives the calls and supplies $a2 for sub_001E5FF0.
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        // Both fields are zeroed before the search, so +8 stays 0 whenever $a1 is zero or the word
        // at $a1+8 is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        bool flag = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        if (!flag)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Reads the word at +16 of the record found through $a1+8; it serves as the start
                // pointer passed to sub_001E5FF0 (the load below reads the same word) and, when
                // nonzero, as the base whose word at -4 holds the element count.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                bool flag2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // move $v1, $zero
                if (!flag2)
                {
                    // The offset 4294967292u wraps to -4 in 32-bit arithmetic, reading the word
                    // just before the start pointer; when the start pointer is zero the count
                    // stays 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
                }
                ctx->SetS32(5, 12);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                long multResult = ((long)ctx->GetS32(3) * (long)ctx->GetS32(5));
                ctx->LO = (ulong)(int)(multResult);
                ctx->HI = (ulong)(int)(multResult >> 32);
                ctx->SetS32(5, (int)(multResult));  // mult $v1, $a1
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2505768UL);  // Return address: 0x00263C28
                // End pointer = start + count * 12, e.g. start 0x1000 with count 3 gives 0x1000 +
                // 36 = 0x1024; sub_001E5FF0 receives the start in $a0, the end in $a1 and the
                // sign-extended value in $a2.
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                sub_001E5FF0(ctx, ram);
                // Whatever sub_001E5FF0 returns in $v0 becomes the object's field at +8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        // The object's first word points to a table: the signed halfword at +256 is added to the
        // object pointer to form $a0, and the word at +260 is the call target; $a1 = 0 and $a2 = 1
        // are its other arguments.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260));
        uint indirectTarget = ctx->GetU32(2);
        ctx->SetU64(31, 2505800UL);  // Return address: 0x00263C48
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        // A zero result ends after one pass; a nonzero result repeats the reset, search and call
        // exactly once more, and that second result is returned without being tested.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // $s0 is restored separately in each branch because the else branch still needs the
            // object pointer for its second indirect call.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            bool flag3 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            if (!flag3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                    bool flag4 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // move $v1, $zero
                    if (!flag4)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
                    }
                    ctx->SetS32(5, 12);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    long multResult2 = ((long)ctx->GetS32(3) * (long)ctx->GetS32(5));
                    ctx->LO = (ulong)(int)(multResult2);
                    ctx->HI = (ulong)(int)(multResult2 >> 32);
                    ctx->SetS32(5, (int)(multResult2));  // mult $v1, $a1
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 2505876UL);  // Return address: 0x00263C94
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                    sub_001E5FF0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260));
            uint indirectTarget2 = ctx->GetU32(2);
            ctx->SetU64(31, 2505908UL);  // Return address: 0x00263CB4
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget2, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
