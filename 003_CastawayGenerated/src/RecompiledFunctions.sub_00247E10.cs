/*
 * Runs a handler for each of up to eight 24-byte entries stored from offset 16 of the object
 * passed in $a0, passing the caller's $a1 and $a2 on to each handler. Before the walk it calls
 * sub_001DFA00 twice on the object, first with $a1 = 0 and then with $a1 = -99. After each handler
 * call, the entry's first word goes to sub_001DF9F8, its result goes to sub_001DFA00, and the word
 * goes to sub_001DF9F8 again. The walk ends when that second result is 0, when eight entries are
 * done, or when the next entry's first word is 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x00247E10 to 0x00247F00</summary>
    public static unsafe void sub_00247E10(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the method returns at once, before any frame is built, so the
        // epilogue and OnReturn are skipped too.
        if (RuntimeDispatcher.CheckEntry(0x00247E10, ctx, ram)) return;
        // 0x00247E10: addiu $sp, $sp, -0x80
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
        // 0x00247E14: sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // 0x00247E18: sq $s6, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // 0x00247E1C: or $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00247E20: sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // 0x00247E24: or $s6, $a1, $zero
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00247E28: sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // 0x00247E2C: or $s5, $a2, $zero
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x00247E30: sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // 0x00247E34: sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // 0x00247E38: or $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00247E3C: sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // 0x00247E40: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00247E44: jal 0x1dfa00
        ctx->SetU64(31, 0x247E4Cul);
        // $s4 (register 20) is cleared in the call's delay slot, so it is already 0 when the call
        // runs; it counts processed entries and is tested against 8 below.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        // $a0 is reloaded from $s1 because argument registers are not kept across a call; this
        // second call gets the same object with $a1 = -99.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x247E58ul);
        ctx->SetS32(5, -99);
        sub_001DFA00(ctx, ram);
        // The word at object+16 is entry 0's first word; when it is 0 the whole loop is skipped
        // and the function goes straight to the epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)((ctx->GetS32(17) + 16)));
        if (!b) {
        // Loop state: $s2 is the table base (object+16), $s3 the byte offset of the current entry,
        // and $s0 the current entry address, so $s0 stays equal to $s2 + $s3.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // The word at entry-object+12 points to a table whose halfword at +160 is a signed
        // adjustment and whose word at +164 is the handler address; $a0 becomes object +
        // adjustment. $a1 and $a2 are recopied from $s6 and $s5 each pass because the previous
        // calls may overwrite them.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
        uint _callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x247E94ul);
        ctx->SetS32(4, (int)((ctx->GetS32(7) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
        ctx->SetU64(31, 0x247E9Cul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The entry's first word is passed to sub_001DF9F8; its $v0 result becomes $a1 for
        // sub_001DFA00, with the object again in $a0.
        sub_001DF9F8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x247EA8ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(31, 0x247EB0ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_001DF9F8(ctx, ram);
        // A zero result from the second sub_001DF9F8 call ends the loop, and the counter has
        // already been bumped by then.
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, (int)((ctx->GetS32(20) + 1)));
        if (d) {
            break;
        }
        // Step to the next 24-byte entry; entry i lives at object + 16 + 24*i, so the last one
        // reachable is i = 7 at object+184, after which $s4 reaches 8 and the loop exits.
        ctx->SetS32(19, (int)((ctx->GetS32(19) + 24)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 8L ? 1 : 0));
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)((ctx->GetS32(16) + 24)));
        if (e) {
            break;
        }
        // $s2 + $s3 is the same address as the advanced $s0; a zero first word there marks the end
        // of the filled entries.
        ctx->SetS32(2, (int)((ctx->GetS32(18) + ctx->GetS32(19))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
            break;
        }
        // $a3 is reloaded for the next pass, since the handler and helper calls may change it.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        }
        // Every callee-saved register is reloaded from the slot it was stored in, then $ra, then
        // the 128-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
        // Control returns through the dispatcher with the restored $ra instead of a plain jump.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
