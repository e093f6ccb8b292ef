/*
 * Walks up to eight 24-byte entries stored from offset 16 of the object in $a0 and, for each
 * filled entry, calls the handler found at +176/+180 of a table linked from that entry's object,
 * forwarding the caller's $a1 and $a2. It first calls sub_001DFA00 on the object twice, with $a1 =
 * 0 and then -99. After every handler it calls sub_001DF9F8, sub_001DFA00 and sub_001DF9F8 again
 * with the entry's first word or the object. A zero from the last of these, reaching eight
 * entries, or an empty next entry ends the walk, and all saved registers are then restored.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x00247FF8 to 0x002480E8</summary>
    public static unsafe void sub_00247FF8(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher check returns immediately, skipping frame setup and
        // teardown alike.
        if (RuntimeDispatcher.CheckEntry(0x00247FF8, ctx, ram)) return;
        // 0x00247FF8: addiu $sp, $sp, -0x80
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
        // 0x00247FFC: sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // 0x00248000: sq $s6, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // 0x00248004: or $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00248008: sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // 0x0024800C: or $s6, $a1, $zero
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00248010: sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // 0x00248014: or $s5, $a2, $zero
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x00248018: sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // 0x0024801C: sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // 0x00248020: or $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00248024: sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // 0x00248028: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0024802C: jal 0x1dfa00
        ctx->SetU64(31, 0x248034ul);
        // $s4 (register 20) is cleared before the call and then counts entries; it is compared
        // with 8 after each pass.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        // Argument registers may be overwritten by the call, so the object is copied back into $a0
        // from $s1 before the -99 call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x248040ul);
        ctx->SetS32(5, -99);
        sub_001DFA00(ctx, ram);
        // When the first entry word at object+16 is 0 there is nothing to walk and the loop is
        // bypassed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)((ctx->GetS32(17) + 16)));
        if (!b) {
        // $s2 = table base, $s3 = byte offset of the current entry from it, $s0 = current entry
        // address; both $s3 and $s0 grow by 24 per pass.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        // The caller's $a1 and $a2, kept in $s6 and $s5, are recopied every pass because calls
        // inside the loop may overwrite them.
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // The word at entry-object+12 points to a table; its signed halfword at +176 is added to
        // the object pointer to form $a0, and its word at +180 is the handler address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180u));
        uint _callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x24807Cul);
        ctx->SetS32(4, (int)((ctx->GetS32(7) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
        ctx->SetU64(31, 0x248084ul);
        // The entry's first word goes to sub_001DF9F8, and its result is passed with the object to
        // sub_001DFA00.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_001DF9F8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x248090ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(31, 0x248098ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // A second sub_001DF9F8 call on the same word decides whether to stop: a zero result ends
        // the loop.
        sub_001DF9F8(ctx, ram);
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, (int)((ctx->GetS32(20) + 1)));
        if (d) {
            break;
        }
        // For example after the first pass $s3 = 24 and $s0 = object+40; after the eighth pass $s4
        // = 8 and the walk stops without reading a ninth entry.
        ctx->SetS32(19, (int)((ctx->GetS32(19) + 24)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 8L ? 1 : 0));
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)((ctx->GetS32(16) + 24)));
        if (e) {
            break;
        }
        // The first word at base + offset is checked, and a zero word ends the walk at the first
        // empty entry.
        ctx->SetS32(2, (int)((ctx->GetS32(18) + ctx->GetS32(19))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
            break;
        }
        // $a3 gets the next entry's object pointer for the following pass.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        }
        // Reload the seven saved registers and $ra from their frame slots before the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
        // The dispatcher is told about the return to the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
