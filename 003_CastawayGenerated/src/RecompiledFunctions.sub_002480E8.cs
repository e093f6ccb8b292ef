/*
 * Calls one handler per entry for up to eight 24-byte entries at offset 16 of the object in $a0,
 * passing the caller's $a1, and reports in $v0 which handler call ended the walk. Setup calls
 * sub_001DFA00 on the object with $a1 = 0 and then -99. After each handler only the entry's first
 * word is passed to sub_001DF9F8; if that returns 0, sub_001DFA00 is called with the object and 0
 * and that handler's result is returned. Otherwise the walk ends after eight entries or at an
 * empty entry, and the function returns 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x002480E8 to 0x00248238</summary>
    public static unsafe void sub_002480E8(CpuContext* ctx, byte* ram)
    {
        // A true CheckEntry result returns before the 96-byte frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002480E8, ctx, ram)) return;
        // 0x002480E8: addiu $sp, $sp, -0x60
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -96)));
        // $s2 and the other saved registers ($s0 to $s4, plus $ra) each get a slot in the 96-byte
        // frame and are reloaded from the same slot at L0.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 0x002480F0: sq $s4, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // $s2 keeps the object, and $s4 keeps the caller's $a1, across the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x002480F8: or $s4, $a1, $zero
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x002480FC: sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // 0x00248100: sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 0x00248108: or $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0024810C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00248110: jal 0x1dfa00
        ctx->SetU64(31, 0x248118ul);
        // $s3 is cleared in the delay slot and counts the entries handled, up to 8.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        // The object is reloaded into $a0 for the second setup call, which passes $a1 = -99.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x248124ul);
        ctx->SetS32(5, -99);
        sub_001DFA00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // Unlike its sibling walkers, this one keeps only the entry pointer: $s0 starts at
        // object+16 and moves 24 bytes per pass.
        ctx->SetS32(16, (int)((ctx->GetS32(18) + 16)));
        if (!b) {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // The handler comes from the table whose address is at entry-object+12: a signed halfword
        // at +232 is added to the object to form $a0, and the word at +236 is the handler address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
        uint _callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x248150ul);
        ctx->SetS32(4, (int)((ctx->GetS32(6) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 0x24815Cul);
        // The handler's result is held in $s1, since it is the value returned if the walk stops on
        // this entry.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        // d is true when sub_001DF9F8 returned nonzero; a zero return takes the early-exit branch
        // below.
        bool d = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, (int)((ctx->GetS32(19) + 1)));
        if (!d) {
        // Early exit: sub_001DFA00 is called with the object and $a1 = 0, then $v0 = $s1 and
        // control always jumps to L0, skipping the line that zeroes $v0.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x248170ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        int _brTaken = 1;
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (_brTaken != 0) { goto L0; }
        }
        // When eight entries have been handled, for example after the pass at object+184, the loop
        // ends normally.
        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8L ? 1 : 0));
        bool f = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)((ctx->GetS32(16) + 24)));
        if (f) {
            break;
        }
        // A zero first word at the advanced $s0 marks the end of the filled entries.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            break;
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        }
        // On every path that leaves the loop without the early exit, $v0 is 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L0: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
        // Control returns to the restored $ra through the dispatcher once the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
