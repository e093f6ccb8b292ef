using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions from MIPS CPU.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function: sub_002475A0
    /// Address: 0x002475A0
    /// </summary>
    public static unsafe void sub_002475A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2389408u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // sub_001DFA00 gets the original a0 and a1 = 0. a0 is copied to s0 because the call and
        // the handlers reuse a0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // daddu $s4, $zero, $zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2389456ul);
        // daddu $s3, $zero, $zero
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        // lw $v0, 16($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        // An empty slot 0 skips every handler, and the function returns 0.
        bool bcond = ctx->GetU64(2) == ctx->GetU64(0);
        // daddiu $v1, $s0, 16
        ctx->SetS32(3, ctx->GetS32(16) + 16);
        if (!bcond)
        {
            // daddu $s0, $v1, $zero
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            // daddu $s2, $zero, $zero
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu $s1, $zero, $zero
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu $v0, $s0, $s1
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            bool bcond_2;
            // Each leading non-zero slot, up to eight, holds a pointer. Its word at +12 points to
            // a record whose signed halfword at +64 is added to that pointer to form a0, and whose
            // word at +68 is the handler called. a1 still holds the slot's pointer during the
            // call.
            do
            {
                // daddiu $s3, $s3, 1
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                // lw $a1, 0($v0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // daddiu $s2, $s2, 24
                ctx->SetS32(18, ctx->GetS32(18) + 24);
                // daddiu $s1, $s1, 24
                ctx->SetS32(17, ctx->GetS32(17) + 24);
                // lw $v1, 12($a1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // lh $a0, 64($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                // lw $v0, 68($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                uint t9 = ctx->GetU32(2);
                ctx->SetU64(31, 2389524ul);
                // daddu $a0, $a1, $a0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // Only a non-zero handler result replaces s4. The function therefore returns the
                // last non-zero result, or 0 when every handler returned 0.
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(20, ctx->GetU64(2));
                }
                // slti $v0, $s3, 8
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8L ? 1 : 0));
                // s3 counts handlers called. After the eighth the loop ends without reading past
                // slot 7.
                bool bcond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                // daddu $v0, $s0, $s2
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(18));
                if (bcond_1) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bcond_2 = ctx->GetU64(3) != ctx->GetU64(0);
                // daddu $v0, $s0, $s1
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            } while (bcond_2);
        }
        // The result moves to v0 just before the saved registers are reloaded, and those reloads
        // leave v0 alone.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function: sub_00247658
    /// Address: 0x00247658
    /// </summary>
    public static unsafe void sub_00247658(CpuContext* ctx, byte* ram)
    {
        // 2389592 is 0x00247658, this function's own address. When CheckEntry returns true nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(2389592u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // This is the same walk as sub_002475A0, except each record's halfword at +48 and handler
        // at +52 are used.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // daddu $s4, $zero, $zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2389640ul);
        // daddu $s3, $zero, $zero
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // a0 was copied to s0 first because this call and the handlers reuse a0.
        sub_001DFA00(ctx, ram);
        // lw $v0, 16($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        // An empty slot 0 skips every handler, and the function returns 0.
        bool bcond = ctx->GetU64(2) == ctx->GetU64(0);
        // daddiu $v1, $s0, 16
        ctx->SetS32(3, ctx->GetS32(16) + 16);
        if (!bcond)
        {
            // daddu $s0, $v1, $zero
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            // daddu $s2, $zero, $zero
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu $s1, $zero, $zero
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu $v0, $s0, $s1
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            bool bcond_2;
            do
            {
                // daddiu $s3, $s3, 1
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                // lw $a1, 0($v0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // daddiu $s2, $s2, 24
                ctx->SetS32(18, ctx->GetS32(18) + 24);
                // daddiu $s1, $s1, 24
                ctx->SetS32(17, ctx->GetS32(17) + 24);
                // lw $v1, 12($a1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // lh $a0, 48($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
                // lw $v0, 52($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                uint t9 = ctx->GetU32(2);
                ctx->SetU64(31, 2389708ul);
                // daddu $a0, $a1, $a0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // Only a non-zero handler result replaces s4, so the last non-zero result is
                // returned, or 0 if none.
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(20, ctx->GetU64(2));
                }
                // slti $v0, $s3, 8
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8L ? 1 : 0));
                // The loop ends after eight handlers or at the first slot with a zero word.
                bool bcond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                // daddu $v0, $s0, $s2
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(18));
                if (bcond_1) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bcond_2 = ctx->GetU64(3) != ctx->GetU64(0);
                // daddu $v0, $s0, $s1
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            } while (bcond_2);
        }
        // The result moves to v0 before the reloads, which leave v0 alone.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
