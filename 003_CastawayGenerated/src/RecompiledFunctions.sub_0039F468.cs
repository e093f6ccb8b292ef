/*
 * Picks and returns in $v0 an object chosen by a kind number. If $a1 is nonzero, it first looks up
 * an entry through sub_0039B228. The kind is read at offset 4 of that entry. Kinds 1 to 8 select
 * an address from an eight-word table at 0x4E9490, and that address chooses one of eight handlers.
 * A zero $a1, a zero lookup result or any other kind returns 0. Six handlers build one shared
 * object each on first use and cache it in a fixed word. Two reuse an object from a free list or
 * get a new one. Before returning, the method restores $s0–$s2, $ra and $sp from its 0x50-byte
 * frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// $a0 is copied into $s0 and kept there until a handler overwrites it, so the 0x39F8A8 handler
    /// can still read the caller's object. The frame holds $ra at 0x10 and $s2, $s1 and $s0 at
    /// 0x20, 0x30 and 0x40. Bytes 0x00–0x0F are left free as scratch for the 0x39FA18 handler.
    /// </summary>
    public static unsafe void sub_0039F468(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once, before any frame or register
        // change.
        if (RuntimeDispatcher.CheckEntry(0x0039F468u, ctx, ram)) return;

        // $sp = $sp + -0x50
        ctx->SetS32(0x1d, ctx->GetS32(0x1d) + -0x50);
        // sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(0x1d) + 0x40u, ctx->GetVec(0x10));
        // sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(0x1d) + 0x30u, ctx->GetVec(0x11));
        // addu $s0, $a0, $zero
        ctx->SetU64(0x10, ctx->GetU64(0x4) + ctx->GetU64(0x0));
        // sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(0x1d) + 0x20u, ctx->GetVec(0x12));
        // beq $a1, $zero
        var cmpLeft_t0 = ctx->GetU64(0x5);
        // Both compare values are captured before the $ra store so the test uses $a1 as it was.
        // The store runs on both paths.
        var cmpRight_t0 = ctx->GetU64(0x0);
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(0x1d) + 0x10u, ctx->GetU64(0x1f));
        // A nonzero $a1 takes the lookup path. A zero $a1 skips the lookup and forces $v0 to 0,
        // which makes the next test return 0.
        if (cmpLeft_t0 != cmpRight_t0) {
        // lw $a0, 0x0($a2)
        ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x6)));
        // lhu $a1, 0x2($a0)
        ctx->SetZ32(0x5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x4) + 0x2u));
        // jal $0039B228
        ctx->SetU64(0x1f, 0x0039f494ul);
        // This add belongs to the jal's delay slot, so it runs before the call. sub_0039B228
        // therefore receives the word loaded from $a2 plus 8 in $a0, and the halfword at offset 2
        // of that same word's target in $a1.
        ctx->SetS32(0x4, ctx->GetS32(0x4) + 8);
        // sub_0039B228 returns its entry pointer, or 0, in $v0.
        sub_0039B228(ctx, ram);
        } else {
        // addu $v0, $zero, $zero
        ctx->SetU64(0x2, ctx->GetU64(0x0) + ctx->GetU64(0x0));
        }
        // beq $v0, $zero
        var cmpLeft_t1 = ctx->GetU64(0x2);
        var cmpRight_t1 = ctx->GetU64(0x0);
        // A zero entry pointer ends the method with $v0 = 0. No handler runs.
        if (cmpLeft_t1 == cmpRight_t1) {
        // addu $v0, $zero, $zero
        ctx->SetU64(0x2, ctx->GetU64(0x0) + ctx->GetU64(0x0));
        } else {
        // lw $v0, 0x4($v0)
        ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0x4u));
        // addiu $a0, $v0, -0x1
        ctx->SetS32(0x4, ctx->GetS32(0x2) + -1);
        // sltiu $v1, $a0, 0x8
        ctx->SetU64(0x3, (ulong)(ctx->GetU64(0x4) < (ulong)8ul ? 1 : 0));
        // lui $v0, 0x4f
        ctx->SetS32(0x2, 5177344);
        // beq $v1, $zero
        var cmpLeft_t2 = ctx->GetU64(0x3);
        // $v1 holds 1 when kind minus 1, compared unsigned, is below 8. Kind 0 gives -1, which is
        // huge as unsigned and fails the test. Kind 9 gives 8, which also fails. Both fall to the
        // else path and return 0.
        var cmpRight_t2 = ctx->GetU64(0x0);
        // The table slot is (kind - 1) * 4 + 0x4E9490, with 0x4E9490 = 0x4F0000 - 0x6B70. For
        // example, kind 3 gives 2 << 2 = 8, so the handler address is read from 0x4E9498.
        if (cmpLeft_t2 != cmpRight_t2) {
        // sll $v1, $a0, 0x2
        ctx->SetS32(0x3, (int)ctx->GetU32(0x4) << 2);
        // addiu $v0, $v0, -0x6b70
        ctx->SetS32(0x2, ctx->GetS32(0x2) + -27504);
        // addu $v1, $v1, $v0
        ctx->SetS32(0x3, ctx->GetS32(0x3) + ctx->GetS32(0x2));
        // lw $a0, 0x0($v1)
        ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3)));
        // The word read from the table is the address of the handler to run. It is matched against
        // the eight handler addresses below.
        var jumpTarget = ctx->GetU32(0x4);
        // Every matched case ends with break and reaches the shared restore with its result in
        // $v0. An address not listed goes to the default branch.
        switch (jumpTarget) {
        // This is a cached-singleton handler. It reads the cache word at 0x49EB00 (0x4A0000 -
        // 0x1500). If the word is nonzero, that object is returned. Otherwise it builds the
        // object, stores it in the cache word, then calls a routine through a function record.
        // Handlers 0x39F598, 0x39F65C, 0x39F720, 0x39F7E4 and 0x39F954 repeat these steps with
        // only their cache word, $s1 constant and $a3 value changed.
        case 0x0039F4D4u: {
            ctx->SetS32(0x12, 4849664);
            // $s2 keeps 0x4A0000 across the calls below so the cache word can be written and
            // reread afterward.
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb00u));
            var cmpLeft_t3 = ctx->GetU64(0x2);
            var cmpRight_t3 = ctx->GetU64(0x0);
            // $a1 = 40 is set before the test but only used as the second argument to sub_003ACFC8
            // on the build path.
            ctx->SetS32(0x5, 40);
            // A nonzero cache word means the object already exists. Breaking leaves that pointer
            // in $v0 as the result.
            if (cmpLeft_t3 != cmpRight_t3) break;
            ctx->SetS32(0x2, 5439488);
            ctx->SetU64(0x1f, 0x0039f4f0ul);
            // The first argument is the word stored at 0x5366E4 (0x530000 - 0x691C).
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff991cu));
            // The pointer returned by sub_003ACFC8 becomes the new object, held in $s0 for the
            // rest of the handler.
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            // $s1 becomes 0x39FCF0 (0x3A0000 - 0x310). It is stored at object+0x24 further down.
            ctx->SetS32(0x11, 3801088);
            ctx->SetS32(0x11, ctx->GetS32(0x11) + -784);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039f508ul);
            ctx->SetS32(0x5, 9);
            // sub_003ACB48 is called with the new object and 9.
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5177344);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + 12);
            ctx->SetS32(0x3, ctx->GetS32(0x3) + 4928);
            ctx->SetS32(0x5, 8);
            ctx->SetU64(0x1f, 0x0039f520ul);
            // Object+8 briefly holds 0x4F1340 while sub_003A2418 runs. It is replaced by 0x4E15D0
            // further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            // sub_003A2418 gets the address object+12 and the value 8.
            sub_003A2418(ctx, ram);
            // Storing a zero byte at +0x20 clears bits 0–7 of the word there, since the low byte
            // comes first in memory.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x10) + 0x20u, (byte)ctx->GetU32(0x0));
            ctx->SetS32(0x5, -257);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
            ctx->SetS32(0x2, -16580608);
            ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x20u));
            ctx->SetS32(0x6, -513);
            // The mask is 0xFF030000 | 0xFFFF = 0xFF03FFFF. ANDing the header word with it clears
            // bits 18–23.
            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffful);
            ctx->SetS32(0x8, 5111808);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x5));
            ctx->SetS32(0x8, ctx->GetS32(0x8) + 5584);
            // After the byte store above, these two ANDs (-257, then -513) also clear bits 8 and
            // 9. The word at +0x20 ends with bits 0–9 all zero.
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x6));
            ctx->SetU64(0x4, ctx->GetU64(0x4) & ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x20u, ctx->GetU32(0x3));
            ctx->SetS32(0x2, 262144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x24u, ctx->GetU32(0x11));
            // ORing in 0x40000 sets bit 18. The six-bit field at bits 18–23 of the header word
            // therefore holds 1.
            ctx->SetU64(0x4, ctx->GetU64(0x4) | ctx->GetU64(0x2));
            // 0x4E15D0 (0x4E0000 + 0x15D0) is written at +8. It is also read below to find the
            // function to call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x8));
            ctx->SetS32(0x5, 5177344);
            // The object is published in the cache word before the indirect call. Code reached
            // from that call then sees it as existing.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb00u, ctx->GetU32(0x10));
            ctx->SetS32(0x6, 5177344);
            // The header word with its bits 18–23 set to 1 is written back to offset 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x4));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27640);
            ctx->SetS32(0x6, ctx->GetS32(0x6) + -28696);
            // The arguments are $a1 = 0x4E9408, $a2 = 0x4E8FE8 and this handler's own number in
            // $a3. The number is 1013 here; the other cached handlers use 1017, 1021, 1025, 1029
            // and 1038.
            ctx->SetS32(0x7, 1013);
            // A signed 16-bit offset is read from the record at 0x4E15D8. It is added to the
            // object pointer to form $a0.
            ctx->SetS32(0x4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x8) + 0x8u));
            // The function address comes from the record's word at +0xC.
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x8) + 0xcu));
            var _t1 = ctx->GetU32(0x2);
            ctx->SetU64(0x1f, 0x0039f590ul);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + ctx->GetS32(0x4));
            // The call's own $v0 result is discarded.
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            // Rereading the cache word restores the object pointer into $v0, since the indirect
            // call may have changed $v0.
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb00u));
            break;
        }
        // This is the same singleton pattern with cache word 0x49EB04, $s1 = 0x3A00A8 and $a3 =
        // 1017.
        case 0x0039F598u: {
            ctx->SetS32(0x12, 4849664);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb04u));
            var cmpLeft_t4 = ctx->GetU64(0x2);
            var cmpRight_t4 = ctx->GetU64(0x0);
            ctx->SetS32(0x5, 40);
            if (cmpLeft_t4 != cmpRight_t4) break;
            ctx->SetS32(0x2, 5439488);
            ctx->SetU64(0x1f, 0x0039f5b4ul);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff991cu));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            ctx->SetS32(0x11, 3801088);
            ctx->SetS32(0x11, ctx->GetS32(0x11) + 168);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039f5ccul);
            ctx->SetS32(0x5, 9);
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5177344);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + 12);
            ctx->SetS32(0x3, ctx->GetS32(0x3) + 4928);
            ctx->SetS32(0x5, 8);
            ctx->SetU64(0x1f, 0x0039f5e4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            sub_003A2418(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x10) + 0x20u, (byte)ctx->GetU32(0x0));
            ctx->SetS32(0x5, -257);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
            ctx->SetS32(0x2, -16580608);
            ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x20u));
            ctx->SetS32(0x6, -513);
            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffful);
            ctx->SetS32(0x8, 5111808);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x5));
            ctx->SetS32(0x8, ctx->GetS32(0x8) + 5584);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x6));
            ctx->SetU64(0x4, ctx->GetU64(0x4) & ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x20u, ctx->GetU32(0x3));
            ctx->SetS32(0x2, 262144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x24u, ctx->GetU32(0x11));
            ctx->SetU64(0x4, ctx->GetU64(0x4) | ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x8));
            ctx->SetS32(0x5, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb04u, ctx->GetU32(0x10));
            ctx->SetS32(0x6, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x4));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27640);
            ctx->SetS32(0x6, ctx->GetS32(0x6) + -28696);
            ctx->SetS32(0x7, 1017);
            ctx->SetS32(0x4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x8) + 0x8u));
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x8) + 0xcu));
            var _t2 = ctx->GetU32(0x2);
            ctx->SetU64(0x1f, 0x0039f654ul);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb04u));
            break;
        }
        // This is the same singleton pattern with cache word 0x49EB08, $s1 = 0x3A03E8 and $a3 =
        // 1021.
        case 0x0039F65Cu: {
            ctx->SetS32(0x12, 4849664);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb08u));
            var cmpLeft_t5 = ctx->GetU64(0x2);
            var cmpRight_t5 = ctx->GetU64(0x0);
            ctx->SetS32(0x5, 40);
            if (cmpLeft_t5 != cmpRight_t5) break;
            ctx->SetS32(0x2, 5439488);
            ctx->SetU64(0x1f, 0x0039f678ul);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff991cu));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            ctx->SetS32(0x11, 3801088);
            ctx->SetS32(0x11, ctx->GetS32(0x11) + 1000);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039f690ul);
            ctx->SetS32(0x5, 9);
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5177344);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + 12);
            ctx->SetS32(0x3, ctx->GetS32(0x3) + 4928);
            ctx->SetS32(0x5, 8);
            ctx->SetU64(0x1f, 0x0039f6a8ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            sub_003A2418(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x10) + 0x20u, (byte)ctx->GetU32(0x0));
            ctx->SetS32(0x5, -257);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
            ctx->SetS32(0x2, -16580608);
            ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x20u));
            ctx->SetS32(0x6, -513);
            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffful);
            ctx->SetS32(0x8, 5111808);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x5));
            ctx->SetS32(0x8, ctx->GetS32(0x8) + 5584);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x6));
            ctx->SetU64(0x4, ctx->GetU64(0x4) & ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x20u, ctx->GetU32(0x3));
            ctx->SetS32(0x2, 262144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x24u, ctx->GetU32(0x11));
            ctx->SetU64(0x4, ctx->GetU64(0x4) | ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x8));
            ctx->SetS32(0x5, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb08u, ctx->GetU32(0x10));
            ctx->SetS32(0x6, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x4));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27640);
            ctx->SetS32(0x6, ctx->GetS32(0x6) + -28696);
            ctx->SetS32(0x7, 1021);
            ctx->SetS32(0x4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x8) + 0x8u));
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x8) + 0xcu));
            var _t3 = ctx->GetU32(0x2);
            ctx->SetU64(0x1f, 0x0039f718ul);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb08u));
            break;
        }
        // This is the same singleton pattern with cache word 0x49EB0C, $s1 = 0x3A0998 and $a3 =
        // 1025.
        case 0x0039F720u: {
            ctx->SetS32(0x12, 4849664);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb0cu));
            var cmpLeft_t6 = ctx->GetU64(0x2);
            var cmpRight_t6 = ctx->GetU64(0x0);
            ctx->SetS32(0x5, 40);
            if (cmpLeft_t6 != cmpRight_t6) break;
            ctx->SetS32(0x2, 5439488);
            ctx->SetU64(0x1f, 0x0039f73cul);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff991cu));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            ctx->SetS32(0x11, 3801088);
            ctx->SetS32(0x11, ctx->GetS32(0x11) + 2456);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039f754ul);
            ctx->SetS32(0x5, 9);
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5177344);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + 12);
            ctx->SetS32(0x3, ctx->GetS32(0x3) + 4928);
            ctx->SetS32(0x5, 8);
            ctx->SetU64(0x1f, 0x0039f76cul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            sub_003A2418(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x10) + 0x20u, (byte)ctx->GetU32(0x0));
            ctx->SetS32(0x5, -257);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
            ctx->SetS32(0x2, -16580608);
            ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x20u));
            ctx->SetS32(0x6, -513);
            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffful);
            ctx->SetS32(0x8, 5111808);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x5));
            ctx->SetS32(0x8, ctx->GetS32(0x8) + 5584);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x6));
            ctx->SetU64(0x4, ctx->GetU64(0x4) & ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x20u, ctx->GetU32(0x3));
            ctx->SetS32(0x2, 262144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x24u, ctx->GetU32(0x11));
            ctx->SetU64(0x4, ctx->GetU64(0x4) | ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x8));
            ctx->SetS32(0x5, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb0cu, ctx->GetU32(0x10));
            ctx->SetS32(0x6, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x4));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27640);
            ctx->SetS32(0x6, ctx->GetS32(0x6) + -28696);
            ctx->SetS32(0x7, 1025);
            ctx->SetS32(0x4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x8) + 0x8u));
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x8) + 0xcu));
            var _t4 = ctx->GetU32(0x2);
            ctx->SetU64(0x1f, 0x0039f7dcul);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb0cu));
            break;
        }
        // This is the same singleton pattern with cache word 0x49EB10, $s1 = 0x3A0A78 and $a3 =
        // 1029.
        case 0x0039F7E4u: {
            ctx->SetS32(0x12, 4849664);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb10u));
            var cmpLeft_t7 = ctx->GetU64(0x2);
            var cmpRight_t7 = ctx->GetU64(0x0);
            ctx->SetS32(0x5, 40);
            if (cmpLeft_t7 != cmpRight_t7) break;
            ctx->SetS32(0x2, 5439488);
            ctx->SetU64(0x1f, 0x0039f800ul);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff991cu));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            ctx->SetS32(0x11, 3801088);
            ctx->SetS32(0x11, ctx->GetS32(0x11) + 2680);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039f818ul);
            ctx->SetS32(0x5, 9);
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5177344);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + 12);
            ctx->SetS32(0x3, ctx->GetS32(0x3) + 4928);
            ctx->SetS32(0x5, 8);
            ctx->SetU64(0x1f, 0x0039f830ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            sub_003A2418(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x10) + 0x20u, (byte)ctx->GetU32(0x0));
            ctx->SetS32(0x5, -257);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
            ctx->SetS32(0x2, -16580608);
            ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x20u));
            ctx->SetS32(0x6, -513);
            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffful);
            ctx->SetS32(0x8, 5111808);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x5));
            ctx->SetS32(0x8, ctx->GetS32(0x8) + 5584);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x6));
            ctx->SetU64(0x4, ctx->GetU64(0x4) & ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x20u, ctx->GetU32(0x3));
            ctx->SetS32(0x2, 262144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x24u, ctx->GetU32(0x11));
            ctx->SetU64(0x4, ctx->GetU64(0x4) | ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x8));
            ctx->SetS32(0x5, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb10u, ctx->GetU32(0x10));
            ctx->SetS32(0x6, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x4));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27640);
            ctx->SetS32(0x6, ctx->GetS32(0x6) + -28696);
            ctx->SetS32(0x7, 1029);
            ctx->SetS32(0x4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x8) + 0x8u));
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x8) + 0xcu));
            var _t5 = ctx->GetU32(0x2);
            ctx->SetU64(0x1f, 0x0039f8a0ul);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb10u));
            break;
        }
        // This handler reuses an object from the list whose head is stored at 0x49F61C (0x4A0000 -
        // 0x9E4). If the list is empty, it builds a new object. Either way, the caller's object
        // decides a 0-or-1 flag that ends up at offset 0xC of the result.
        case 0x0039F8A8u: {
            // $s0 still holds the caller's $a0 here. Its word at +0x24 is tested on the next
            // lines.
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x24u));
            ctx->SetS32(0x7, 4849664);
            ctx->SetS32(0x10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x7) + 0xfffff61cu));
            var cmpLeft_t8 = ctx->GetU64(0x10);
            var cmpRight_t8 = ctx->GetU64(0x0);
            // $s1 = 1 when that word is nonzero, as unsigned 0 < x, and 0 when it is zero.
            ctx->SetU64(0x11, (ulong)(ctx->GetU64(0x0) < ctx->GetU64(0x2) ? 1 : 0));
            // A nonzero head means an object can be taken from the list.
            if (cmpLeft_t8 != cmpRight_t8) {
                ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
                ctx->SetS32(0x3, 4849664);
                // The next link is the word at +0xC. It becomes the new list head, which removes
                // the object from the list.
                ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0xcu));
                // $a1 points to a record found through the word at 0x49DF74. The record holds a
                // limit at +0, a count at +4 and an array base at +8.
                ctx->SetS32(0x5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3) + 0xffffdf74u));
                // Bit 2 is set in the reused object's word at offset 0.
                ctx->SetU64(0x6, ctx->GetU64(0x2) | 0x4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x7) + 0xfffff61cu, ctx->GetU32(0x4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x6));
                ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5) + 0x4u));
                ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5)));
                // The count is compared with the limit, both signed. The object is added to the
                // array only while count < limit.
                ctx->SetU64(0x2, (ulong)(ctx->GetS64(0x4) < ctx->GetS64(0x2) ? 1 : 0));
                if (ctx->GetU64(0x2) != ctx->GetU64(0x0)) {
                    ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5) + 0x8u));
                    // The object is stored at base + count * 4 and the count goes up by one. For
                    // example, count 3 writes at base + 12 and stores 4.
                    ctx->SetS32(0x3, (int)ctx->GetU32(0x4) << 2);
                    ctx->SetS32(0x4, ctx->GetS32(0x4) + 1);
                    ctx->SetS32(0x3, ctx->GetS32(0x3) + ctx->GetS32(0x2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x3), ctx->GetU32(0x10));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x5) + 0x4u, ctx->GetU32(0x4));
                } else {
                    // When the array is full, bit 2 is cleared again, so the word at offset 0 ends
                    // with bit 2 clear.
                    ctx->SetS32(0x2, -5);
                    ctx->SetU64(0x2, ctx->GetU64(0x6) & ctx->GetU64(0x2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x2));
                }
                // The flag overwrites +0xC only after the old link has been moved to the list
                // head.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0xcu, ctx->GetU32(0x11));
                ctx->SetU64(0x2, ctx->GetU64(0x10) + ctx->GetU64(0x0));
                break;
            }
            // On an empty list, a new object comes from sub_003AD6B8. It is called with the word
            // at 0x5366E8 and 16.
            ctx->SetS32(0x2, 5439488);
            ctx->SetS32(0x5, 16);
            ctx->SetU64(0x1f, 0x0039f92cul);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff9918u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            // sub_003ACB48 is called on the new object with 5.
            ctx->SetS32(0x5, 5);
            ctx->SetU64(0x1f, 0x0039f93cul);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5242880);
            // A new object gets the same 0-or-1 flag at +0xC as a reused one.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0xcu, ctx->GetU32(0x11));
            ctx->SetS32(0x3, ctx->GetS32(0x3) + -32320);
            ctx->SetU64(0x2, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            // 0x4F81C0 (0x500000 - 0x7E40) is written at +8. This path neither sets bit 2 nor adds
            // the object to the array.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            break;
        }
        // This is the same singleton pattern with cache word 0x49EB14, $s1 = 0x3A0B58 and $a3 =
        // 1038.
        case 0x0039F954u: {
            ctx->SetS32(0x12, 4849664);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb14u));
            var cmpLeft_t9 = ctx->GetU64(0x2);
            var cmpRight_t9 = ctx->GetU64(0x0);
            ctx->SetS32(0x5, 40);
            if (cmpLeft_t9 != cmpRight_t9) break;
            ctx->SetS32(0x2, 5439488);
            ctx->SetU64(0x1f, 0x0039f970ul);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff991cu));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(0x10, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            ctx->SetS32(0x11, 3801088);
            ctx->SetS32(0x11, ctx->GetS32(0x11) + 2904);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039f988ul);
            ctx->SetS32(0x5, 9);
            sub_003ACB48(ctx, ram);
            ctx->SetS32(0x3, 5177344);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + 12);
            ctx->SetS32(0x3, ctx->GetS32(0x3) + 4928);
            ctx->SetS32(0x5, 8);
            ctx->SetU64(0x1f, 0x0039f9a0ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x3));
            sub_003A2418(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x10) + 0x20u, (byte)ctx->GetU32(0x0));
            ctx->SetS32(0x5, -257);
            ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
            ctx->SetS32(0x2, -16580608);
            ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x20u));
            ctx->SetS32(0x6, -513);
            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffful);
            ctx->SetS32(0x8, 5111808);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x5));
            ctx->SetS32(0x8, ctx->GetS32(0x8) + 5584);
            ctx->SetU64(0x3, ctx->GetU64(0x3) & ctx->GetU64(0x6));
            ctx->SetU64(0x4, ctx->GetU64(0x4) & ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x20u, ctx->GetU32(0x3));
            ctx->SetS32(0x2, 262144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x24u, ctx->GetU32(0x11));
            ctx->SetU64(0x4, ctx->GetU64(0x4) | ctx->GetU64(0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10) + 0x8u, ctx->GetU32(0x8));
            ctx->SetS32(0x5, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb14u, ctx->GetU32(0x10));
            ctx->SetS32(0x6, 5177344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x4));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27640);
            ctx->SetS32(0x6, ctx->GetS32(0x6) + -28696);
            ctx->SetS32(0x7, 1038);
            ctx->SetS32(0x4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x8) + 0x8u));
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x8) + 0xcu));
            var _t6 = ctx->GetU32(0x2);
            ctx->SetU64(0x1f, 0x0039fa10ul);
            ctx->SetS32(0x4, ctx->GetS32(0x10) + ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
            ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12) + 0xffffeb14u));
            break;
        }
        // This handler reuses an object from the list whose head is at 0x49F640 (0x4A0000 -
        // 0x9C0), or gets a new one. Either way, it then runs three calls on the object's +12
        // member with a scratch buffer at $sp.
        case 0x0039FA18u: {
            ctx->SetS32(0x7, 4849664);
            ctx->SetS32(0x10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x7) + 0xfffff640u));
            var cmpLeft_t10 = ctx->GetU64(0x10);
            var cmpRight_t10 = ctx->GetU64(0x0);
            ctx->SetS32(0x3, 4849664);
            if (cmpLeft_t10 != cmpRight_t10) {
                ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)));
                // Here the next link is read from +0x10, not +0xC as in the 0x39F8A8 handler. The
                // same bit-2 flagging and array append follow.
                ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x10u));
                ctx->SetS32(0x5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3) + 0xffffdf74u));
                ctx->SetU64(0x6, ctx->GetU64(0x2) | 0x4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x7) + 0xfffff640u, ctx->GetU32(0x4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x6));
                ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5) + 0x4u));
                ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5)));
                ctx->SetU64(0x2, (ulong)(ctx->GetS64(0x4) < ctx->GetS64(0x2) ? 1 : 0));
                if (ctx->GetU64(0x2) != ctx->GetU64(0x0)) {
                    ctx->SetS32(0x2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5) + 0x8u));
                    ctx->SetS32(0x3, (int)ctx->GetU32(0x4) << 2);
                    ctx->SetS32(0x4, ctx->GetS32(0x4) + 1);
                    ctx->SetS32(0x3, ctx->GetS32(0x3) + ctx->GetS32(0x2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x3), ctx->GetU32(0x10));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x5) + 0x4u, ctx->GetU32(0x4));
                } else {
                    ctx->SetS32(0x2, -5);
                    ctx->SetU64(0x2, ctx->GetU64(0x6) & ctx->GetU64(0x2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x10), ctx->GetU32(0x2));
                }
                // $s1 temporarily holds the member address, object+12, for the two calls below.
                ctx->SetS32(0x11, ctx->GetS32(0x10) + 12);
                ctx->SetU64(0x1f, 0x0039fa84ul);
                ctx->SetU64(0x4, ctx->GetU64(0x11) + ctx->GetU64(0x0));
                sub_00364250(ctx, ram);
                // sub_003B3B98 is called with the member and 0 only when sub_00364250 returned 0
                // for it.
                if (ctx->GetU64(0x2) == ctx->GetU64(0x0)) {
                    ctx->SetU64(0x4, ctx->GetU64(0x11) + ctx->GetU64(0x0));
                    ctx->SetU64(0x1f, 0x0039fa98ul);
                    ctx->SetU64(0x5, ctx->GetU64(0x0) + ctx->GetU64(0x0));
                    sub_003B3B98(ctx, ram);
                }
                // $s1 is reset to the object itself, which is the value returned at the end of
                // this handler.
                ctx->SetU64(0x11, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            } else {
                ctx->SetS32(0x2, 5439488);
                // A new 20-byte request goes to sub_003AD6B8, using the same first argument as the
                // 0x39F8A8 handler.
                ctx->SetS32(0x5, 20);
                ctx->SetU64(0x1f, 0x0039fab0ul);
                ctx->SetS32(0x4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0xffff9918u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(0x1f, 0x0039fab8ul);
                ctx->SetU64(0x4, ctx->GetU64(0x2) + ctx->GetU64(0x0));
                sub_003A4BC0(ctx, ram);
                // The result kept is the value returned by sub_003A4BC0, not the pointer from
                // sub_003AD6B8.
                ctx->SetU64(0x11, ctx->GetU64(0x2) + ctx->GetU64(0x0));
            }
            // The shared tail uses the 16 bytes at $sp+0x00..0x0F as a scratch buffer. This region
            // sits below the saved $ra at 0x10, so it overwrites no saved register.
            ctx->SetS32(0x5, 5177344);
            ctx->SetU64(0x4, ctx->GetU64(0x1d) + ctx->GetU64(0x0));
            ctx->SetS32(0x5, ctx->GetS32(0x5) + -27544);
            ctx->SetU64(0x1f, 0x0039fad0ul);
            ctx->SetS32(0x10, ctx->GetS32(0x11) + 12);
            // sub_00364288 fills the scratch buffer from 0x4E9468 (0x4F0000 - 0x6B98).
            sub_00364288(ctx, ram);
            ctx->SetU64(0x5, ctx->GetU64(0x1d) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039fadcul);
            ctx->SetU64(0x4, ctx->GetU64(0x10) + ctx->GetU64(0x0));
            // sub_00364340 receives the member, object+12, held in $s0, and the scratch buffer.
            sub_00364340(ctx, ram);
            ctx->SetU64(0x4, ctx->GetU64(0x1d) + ctx->GetU64(0x0));
            ctx->SetU64(0x1f, 0x0039fae8ul);
            ctx->SetS32(0x5, 2);
            // sub_003642D0 is then called on the scratch buffer with 2.
            sub_003642D0(ctx, ram);
            // The object saved in $s1 across the three calls is returned in $v0.
            ctx->SetU64(0x2, ctx->GetU64(0x11) + ctx->GetU64(0x0));
            break;
        }
        default:
            // For an address not handled above, control passes to JumpIndirect and this method
            // returns at once. The restore of $s0–$s2, $ra and $sp is not run on this path.
            RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
            return;
        }
        } else {
        // addu $v0, $zero, $zero
        ctx->SetU64(0x2, ctx->GetU64(0x0) + ctx->GetU64(0x0));
        }
        }
        // lq $s0, 0x40($sp)
        ctx->SetVec(0x10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0x40u));
        // lq $s1, 0x30($sp)
        ctx->SetVec(0x11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0x30u));
        // lq $s2, 0x20($sp)
        ctx->SetVec(0x12, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0x20u));
        // ld $ra, 0x10($sp)
        ctx->SetU64(0x1f, Ps2Memory.Read64(ctx, ram, ctx->GetU32(0x1d) + 0x10u));
        // addiu $sp, $sp, 0x50
        ctx->SetS32(0x1d, ctx->GetS32(0x1d) + 0x50);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
    }
}
