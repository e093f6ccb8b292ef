// 71 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $a0, an optional pointer in $a1 and a 16-bit value in $a2. It
    /// returns 0 in $v0 when the object's field at +4 is nonzero after the update, and -1 when that
    /// field is zero.
    /// </summary>
    public static unsafe void sub_00263CD0(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263CD0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(6, (int)(((uint)ctx->GetU32(6)) << 16));  // sll $a2, $a2, 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool flag = ctx->GetU64(5) == ctx->GetU64(0);
        // When $a1 is zero nothing is cleared or searched, so the result reflects whatever +4
        // already held.
        if (!flag)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Uses the same layout as the search in sub_00263BC0 but at offset +20: the start
                // pointer comes from the record at $a1+8 and the count from the word before it.
                // The end is start + count * 12, so a count of 2 gives start + 24. Both are passed
                // with the sign-extended $a2 to sub_002641A8, whose result is stored at +4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                ctx->SetS32(2, ctx->GetS32(2) + 20);
                bool flag2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // move $v1, $zero
                if (!flag2)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
                }
                ctx->SetS32(5, 12);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                long multResult = ((long)ctx->GetS32(3) * (long)ctx->GetS32(5));
                ctx->LO = (ulong)(int)(multResult);
                ctx->HI = (ulong)(int)(multResult >> 32);
                ctx->SetS32(5, (int)(multResult));  // mult $v1, $a1
                ctx->SetU64(31, 2506024UL);  // Return address: 0x00263D28
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                sub_002641A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, -1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // $v0 is preset to -1 and replaced by 0 only when +4 is nonzero, so only a zero field
        // yields -1.
        if (ctx->GetU64(3) != 0UL)
        {
            ctx->SetU64(2, ctx->GetU64(0));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
