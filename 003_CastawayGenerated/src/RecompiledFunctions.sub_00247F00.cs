/*
 * Calls one handler per entry for up to eight 24-byte entries starting at offset 16 of the object
 * in $a0, passing the caller's $a1 to each, and returns in $v0 the result of the last handler
 * called, or 0 if none ran. As in its sibling walkers, it first calls sub_001DFA00 on the object
 * with $a1 = 0 and then -99. After each handler, the entry's first word goes to sub_001DF9F8, that
 * result goes to sub_001DFA00, and the word goes to sub_001DF9F8 again. A zero second result, an
 * eighth entry, or a zero next entry ends the walk.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x00247F00 to 0x00247FF8</summary>
    public static unsafe void sub_00247F00(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry makes the method return before touching the stack or
        // registers.
        if (RuntimeDispatcher.CheckEntry(0x00247F00, ctx, ram)) return;
        // 0x00247F00: addiu $sp, $sp, -0x80
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
        // 0x00247F04: sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // 0x00247F08: sq $s6, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // 0x00247F0C: or $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00247F10: or $s6, $a1, $zero
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00247F14: sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // 0x00247F18: sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // 0x00247F1C: sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // 0x00247F20: or $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00247F24: sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // 0x00247F28: or $s5, $zero, $zero
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00247F2C: sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // 0x00247F30: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00247F34: jal 0x1dfa00
        ctx->SetU64(31, 0x247F3Cul);
        // $s4 is zeroed in the call's delay slot and serves as the processed-entry counter, limit
        // 8.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        // The second setup call repeats the first with the object reloaded into $a0 and $a1 set to
        // -99.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x247F48ul);
        ctx->SetS32(5, -99);
        sub_001DFA00(ctx, ram);
        // A zero first word at object+16 means no entries, and the loop is skipped with $s5 still
        // 0, so the function then returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)((ctx->GetS32(17) + 16)));
        if (!b) {
        // $s2 holds the table base, $s3 the running byte offset and $s0 the current entry address;
        // the loop keeps $s0 == $s2 + $s3.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
        // In this walker the entry object pointer is carried in $a2 (register 6) rather than $a3,
        // because no caller value is passed in $a2.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // The handler is found through the word at object+12: a signed halfword adjustment at +168
        // and a handler address at +172, with $a0 = object + adjustment.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
        uint _callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x247F80ul);
        ctx->SetS32(4, (int)((ctx->GetS32(6) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 0x247F8Cul);
        // The handler's $v0 is kept in $s5 so it survives the helper calls that follow; each pass
        // overwrites it, so only the last handler's result is returned.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x247F98ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(31, 0x247FA0ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_001DF9F8(ctx, ram);
        // If the second sub_001DF9F8 result is 0 the loop ends; the counter increment just below
        // still runs first.
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, (int)((ctx->GetS32(20) + 1)));
        if (d) {
            break;
        }
        // Entries are 24 bytes apart; for example the third entry sits at offset 48 from the base,
        // and after the eighth pass the counter equals 8 and the loop stops.
        ctx->SetS32(19, (int)((ctx->GetS32(19) + 24)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 8L ? 1 : 0));
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)((ctx->GetS32(16) + 24)));
        if (e) {
            break;
        }
        // Base plus offset addresses the next entry; a zero first word there stops the walk.
        ctx->SetS32(2, (int)((ctx->GetS32(18) + ctx->GetS32(19))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
            break;
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        }
        // $v0 is set from $s5 before the restore, so the caller sees the last handler result (0 if
        // the loop never ran).
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
        // Returns through the dispatcher at the restored $ra after the 128-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
