/*
 * Walks a fixed list of global words in guest memory. For each word it reaches a table through the
 * object the word points to, makes two indirect calls through entries of that table, and then
 * stores zero into the word. The method works only on the register slots in ctx and the memory in
 * ram. Before the list it passes one guarded global to one or two direct calls and zeroes it, and
 * between the sixth and seventh list entries it calls sub_003AD7F8. Slots 16–23 and 30 are saved
 * in the frame, so the fixed bases kept in them outlive each call; they are restored before slot
 * 31 goes to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Incoming slots 4–7 are overwritten before they are ever read, so no arguments are taken in
    /// them. On exit, slot 2 holds 5439488, the base left from the final store, and slots 16–23, 30
    /// and 31 hold the values they had on entry.
    /// </summary>
    public static unsafe void sub_003AB2C8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry value, the whole body is
        // skipped before any slot or memory is touched, so no frame is allocated and OnReturn is
        // not called here.
        if (RuntimeDispatcher.CheckEntry(3846856, ctx, ram)) return;
        // Allocates a 160-byte frame below slot 29. If slot 29 held X, the frame spans X-160 to
        // X-1: nine 16-byte saves sit at offsets 16 through 144 and one 8-byte save sits at offset
        // 0, using 152 of the 160 bytes.
        var t0 = ctx->GetS32(29) + -160;
        ctx->SetS32(29, t0);
        var t1 = ctx->GetU32(29) + 144;
        // The nine 128-bit stores save the full width of slots 16–23 and 30 at descending offsets
        // 144 down to 16. The epilogue restores them from the same offsets, and that pairing is
        // what lets later code keep base values in these slots across calls.
        Ps2Memory.Write128(ctx, ram, t1, ctx->GetVec(16));
        // Slot 16 receives the base before the guarded read. Because slot 16 is one of the saved
        // slots, it still holds this base after sub_003A2580 returns, and the later reads and
        // stores at the same address rely on that.
        ctx->SetS32(16, 5439488);
        var t2 = ctx->GetU32(29) + 128;
        Ps2Memory.Write128(ctx, ram, t2, ctx->GetVec(17));
        // The guarded global lives at 5439488 - 21500 = 5417988. Its word is loaded into slot 4,
        // where it becomes the first argument if either direct call below is made.
        var t3 = ctx->GetU32(16) - 21500;
        var t4 = Ps2Memory.Read32(ctx, ram, t3);
        ctx->SetS32(4, (int)t4);
        var t5 = ctx->GetU32(29) + 112;
        Ps2Memory.Write128(ctx, ram, t5, ctx->GetVec(18));
        var t6 = ctx->GetU32(29) + 96;
        Ps2Memory.Write128(ctx, ram, t6, ctx->GetVec(19));
        var t7 = ctx->GetU32(29) + 80;
        Ps2Memory.Write128(ctx, ram, t7, ctx->GetVec(20));
        var t8 = ctx->GetU32(29) + 64;
        Ps2Memory.Write128(ctx, ram, t8, ctx->GetVec(21));
        var t9 = ctx->GetU32(29) + 48;
        Ps2Memory.Write128(ctx, ram, t9, ctx->GetVec(22));
        var t10 = ctx->GetU32(29) + 32;
        Ps2Memory.Write128(ctx, ram, t10, ctx->GetVec(23));
        var t11 = ctx->GetU32(29) + 16;
        Ps2Memory.Write128(ctx, ram, t11, ctx->GetVec(30));
        // This is the zero test for the guarded global: slot 4 is compared with slot 0, the MIPS
        // zero register. The test is taken before slot 31 is stored, but it only decides the
        // branch at the if below.
        var t12 = ctx->GetU64(4) == ctx->GetU64(0);
        var t13 = ctx->GetU32(29) + 0;
        // Slot 31 is saved as 64 bits at offset 0 of the frame. Every later call overwrites slot
        // 31 with its own link value, and the saved copy is what is read back just before
        // OnReturn.
        Ps2Memory.Write64(ctx, ram, t13, ctx->GetU64(31));
        // When the guarded word was already zero, both direct calls and both stores are skipped.
        // Either way the word is zero once control reaches the list of globals.
        if (!t12)
        {
            // Each direct or indirect call in this method is preceded by a distinct constant
            // written into slot 31. The callee therefore sees a different link value at each call
            // site.
            ctx->SetU64(31, 3846920UL);
            sub_003A2580(ctx, ram);
            // The word is read again after sub_003A2580 instead of reusing slot 4, because the
            // call may change both the global and slot 4. The reread value decides which of the
            // two branches runs.
            var t14 = ctx->GetU32(16) - 21500;
            var t15 = Ps2Memory.Read32(ctx, ram, t14);
            ctx->SetS32(4, (int)t15);
            // In both outcomes the store that follows writes slot 0 to 5417988, so the global ends
            // at zero. The only difference between the branches is whether sub_003A2478 runs
            // first.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                var t16 = ctx->GetU32(16) - 21500;
                Ps2Memory.Write32(ctx, ram, t16, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 3846940UL);
                // Sets up sub_003A2478 with slot 4 holding the reread nonzero word and slot 5
                // holding the constant 3.
                ctx->SetS32(5, 3);
                sub_003A2478(ctx, ram);
                var t17 = ctx->GetU32(16) - 21500;
                Ps2Memory.Write32(ctx, ram, t17, ctx->GetU32(0));
            }
        }
        // Loads the bases for the list into the saved slots 18–23 and 30. Slots 18 and 19 use
        // 4849664 and the rest use 5439488. Loading them once here works only because these slots
        // keep their values across the indirect calls.
        ctx->SetS32(18, 4849664);
        ctx->SetS32(19, 4849664);
        // First list entry: the word at 4849664 - 2616 = 4847048 is read into slot 5 as the object
        // pointer P. Unlike the guarded global, it is dereferenced directly with no zero branch.
        var t18 = ctx->GetU32(18) - 2616;
        var t19 = Ps2Memory.Read32(ctx, ram, t18);
        ctx->SetS32(5, (int)t19);
        ctx->SetS32(20, 5439488);
        ctx->SetS32(21, 5439488);
        ctx->SetS32(22, 5439488);
        // The table address T is the word stored at P + 8. The first call of every pair uses the
        // entry at T + 96 and T + 100; the second call uses the entry at T + 16 and T + 20.
        var t20 = ctx->GetU32(5) + 8;
        var t21 = Ps2Memory.Read32(ctx, ram, t20);
        ctx->SetS32(2, (int)t21);
        ctx->SetS32(23, 5439488);
        ctx->SetS32(30, 5439488);
        // The halfword at T + 96 is sign-extended and added to P to form slot 4. For example, a
        // halfword of 0xFFF0 gives -16 and slot 4 becomes P - 16, while a halfword of 0 passes P
        // unchanged.
        var t22 = ctx->GetU32(2) + 96;
        var t23 = Ps2Memory.Read16(ctx, ram, t22);
        ctx->SetS32(4, (int)(short)t23);
        // The function address at T + 100 is read into slot 3 and captured before slot 4 is
        // rewritten. At the call, slot 5 still holds the unadjusted P next to the adjusted pointer
        // in slot 4.
        var t24 = ctx->GetU32(2) + 100;
        var t25 = Ps2Memory.Read32(ctx, ram, t24);
        ctx->SetS32(3, (int)t25);
        var t26 = ctx->GetU32(3);
        ctx->SetU64(31, 3846996UL);
        var t27 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t27);
        RuntimeDispatcher.CallIndirect(t26, ctx, ram);
        // The global is read again into slot 8 because slots 2–5 may not survive the indirect
        // call. The second call then rebuilds its own adjusted pointer from this fresh value.
        var t28 = ctx->GetU32(18) - 2616;
        var t29 = Ps2Memory.Read32(ctx, ram, t28);
        ctx->SetS32(8, (int)t29);
        // Slots 16 and 17 are repurposed as fixed addresses: 5177344 + 3968 = 5181312 and 5177344
        // + 3848 = 5181192. Because they are saved slots, they are set once here and copied into
        // slots 5 and 6 before each of the fourteen second calls.
        ctx->SetS32(16, 5177344);
        ctx->SetS32(17, 5177344);
        var t30 = ctx->GetS32(16) + 3968;
        ctx->SetS32(16, t30);
        var t31 = ctx->GetU32(8) + 8;
        var t32 = Ps2Memory.Read32(ctx, ram, t31);
        ctx->SetS32(2, (int)t32);
        var t33 = ctx->GetS32(17) + 3848;
        ctx->SetS32(17, t33);
        // Adding slot 0, the zero register, turns this into a plain copy. Slot 5 becomes 5181312
        // and, on the next line, slot 6 becomes 5181192.
        var t34 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t34);
        var t35 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t35);
        var t36 = ctx->GetU32(2) + 16;
        var t37 = Ps2Memory.Read16(ctx, ram, t36);
        ctx->SetS32(4, (int)(short)t37);
        // Slot 7 takes a per-entry constant as the fourth argument of the second call. Across the
        // list the constants are 825, 828, 836, 840, 850, 855, 861, 864, 867, 870, 873, 876, 880
        // and 884.
        ctx->SetS32(7, 825);
        var t38 = ctx->GetU32(2) + 20;
        var t39 = Ps2Memory.Read32(ctx, ram, t38);
        ctx->SetS32(3, (int)t39);
        var t40 = ctx->GetU32(3);
        ctx->SetU64(31, 3847048UL);
        // The second call's slot 4 is P plus the sign-extended halfword at T + 16. It is built the
        // same way as the first call's pointer, but from a different table entry.
        var t41 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t41);
        RuntimeDispatcher.CallIndirect(t40, ctx, ram);
        // The next global, at 4849664 - 2612 = 4847052, is read before the previous one is
        // cleared. The store of zero to 4847048 therefore happens only after both calls for that
        // entry have returned, so the called code still finds the global set.
        var t42 = ctx->GetU32(19) - 2612;
        var t43 = Ps2Memory.Read32(ctx, ram, t42);
        ctx->SetS32(5, (int)t43);
        var t44 = ctx->GetU32(18) - 2616;
        Ps2Memory.Write32(ctx, ram, t44, ctx->GetU32(0));
        var t45 = ctx->GetU32(5) + 8;
        var t46 = Ps2Memory.Read32(ctx, ram, t45);
        ctx->SetS32(2, (int)t46);
        var t47 = ctx->GetU32(2) + 96;
        var t48 = Ps2Memory.Read16(ctx, ram, t47);
        ctx->SetS32(4, (int)(short)t48);
        var t49 = ctx->GetU32(2) + 100;
        var t50 = Ps2Memory.Read32(ctx, ram, t49);
        ctx->SetS32(3, (int)t50);
        var t51 = ctx->GetU32(3);
        ctx->SetU64(31, 3847076UL);
        var t52 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t52);
        RuntimeDispatcher.CallIndirect(t51, ctx, ram);
        var t53 = ctx->GetU32(19) - 2612;
        var t54 = Ps2Memory.Read32(ctx, ram, t53);
        ctx->SetS32(8, (int)t54);
        var t55 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t55);
        var t56 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t56);
        // Second entry, second call: slots 5 and 6 are again copied from slots 16 and 17, and slot
        // 7 carries 828.
        ctx->SetS32(7, 828);
        var t57 = ctx->GetU32(8) + 8;
        var t58 = Ps2Memory.Read32(ctx, ram, t57);
        ctx->SetS32(2, (int)t58);
        var t59 = ctx->GetU32(2) + 16;
        var t60 = Ps2Memory.Read16(ctx, ram, t59);
        ctx->SetS32(4, (int)(short)t60);
        var t61 = ctx->GetU32(2) + 20;
        var t62 = Ps2Memory.Read32(ctx, ram, t61);
        ctx->SetS32(3, (int)t62);
        var t63 = ctx->GetU32(3);
        ctx->SetU64(31, 3847112UL);
        var t64 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t64);
        RuntimeDispatcher.CallIndirect(t63, ctx, ram);
        // The third global is at 5439488 - 21532 = 5417956, reached through saved slot 20. Its two
        // calls follow the same pattern; only the constant in slot 7 changes, to 836.
        var t65 = ctx->GetU32(20) - 21532;
        var t66 = Ps2Memory.Read32(ctx, ram, t65);
        ctx->SetS32(5, (int)t66);
        var t67 = ctx->GetU32(19) - 2612;
        Ps2Memory.Write32(ctx, ram, t67, ctx->GetU32(0));
        var t68 = ctx->GetU32(5) + 8;
        var t69 = Ps2Memory.Read32(ctx, ram, t68);
        ctx->SetS32(2, (int)t69);
        var t70 = ctx->GetU32(2) + 96;
        var t71 = Ps2Memory.Read16(ctx, ram, t70);
        ctx->SetS32(4, (int)(short)t71);
        var t72 = ctx->GetU32(2) + 100;
        var t73 = Ps2Memory.Read32(ctx, ram, t72);
        ctx->SetS32(3, (int)t73);
        var t74 = ctx->GetU32(3);
        ctx->SetU64(31, 3847140UL);
        var t75 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t75);
        RuntimeDispatcher.CallIndirect(t74, ctx, ram);
        var t76 = ctx->GetU32(20) - 21532;
        var t77 = Ps2Memory.Read32(ctx, ram, t76);
        ctx->SetS32(8, (int)t77);
        var t78 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t78);
        var t79 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t79);
        ctx->SetS32(7, 836);
        var t80 = ctx->GetU32(8) + 8;
        var t81 = Ps2Memory.Read32(ctx, ram, t80);
        ctx->SetS32(2, (int)t81);
        var t82 = ctx->GetU32(2) + 16;
        var t83 = Ps2Memory.Read16(ctx, ram, t82);
        ctx->SetS32(4, (int)(short)t83);
        var t84 = ctx->GetU32(2) + 20;
        var t85 = Ps2Memory.Read32(ctx, ram, t84);
        ctx->SetS32(3, (int)t85);
        var t86 = ctx->GetU32(3);
        ctx->SetU64(31, 3847176UL);
        var t87 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t87);
        RuntimeDispatcher.CallIndirect(t86, ctx, ram);
        // The fourth global is at 5439488 - 21528 = 5417960 through slot 21, and the store just
        // after this read clears the third global.
        var t88 = ctx->GetU32(21) - 21528;
        var t89 = Ps2Memory.Read32(ctx, ram, t88);
        ctx->SetS32(5, (int)t89);
        var t90 = ctx->GetU32(20) - 21532;
        Ps2Memory.Write32(ctx, ram, t90, ctx->GetU32(0));
        var t91 = ctx->GetU32(5) + 8;
        var t92 = Ps2Memory.Read32(ctx, ram, t91);
        ctx->SetS32(2, (int)t92);
        var t93 = ctx->GetU32(2) + 96;
        var t94 = Ps2Memory.Read16(ctx, ram, t93);
        ctx->SetS32(4, (int)(short)t94);
        var t95 = ctx->GetU32(2) + 100;
        var t96 = Ps2Memory.Read32(ctx, ram, t95);
        ctx->SetS32(3, (int)t96);
        var t97 = ctx->GetU32(3);
        ctx->SetU64(31, 3847204UL);
        var t98 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t98);
        RuntimeDispatcher.CallIndirect(t97, ctx, ram);
        var t99 = ctx->GetU32(21) - 21528;
        var t100 = Ps2Memory.Read32(ctx, ram, t99);
        ctx->SetS32(8, (int)t100);
        var t101 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t101);
        var t102 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t102);
        ctx->SetS32(7, 840);
        var t103 = ctx->GetU32(8) + 8;
        var t104 = Ps2Memory.Read32(ctx, ram, t103);
        ctx->SetS32(2, (int)t104);
        var t105 = ctx->GetU32(2) + 16;
        var t106 = Ps2Memory.Read16(ctx, ram, t105);
        ctx->SetS32(4, (int)(short)t106);
        var t107 = ctx->GetU32(2) + 20;
        var t108 = Ps2Memory.Read32(ctx, ram, t107);
        ctx->SetS32(3, (int)t108);
        var t109 = ctx->GetU32(3);
        ctx->SetU64(31, 3847240UL);
        var t110 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t110);
        RuntimeDispatcher.CallIndirect(t109, ctx, ram);
        // The fifth global is at 5439488 - 21512 = 5417976 through slot 22, and the fourth global
        // at 5417960 is cleared right after this read.
        var t111 = ctx->GetU32(22) - 21512;
        var t112 = Ps2Memory.Read32(ctx, ram, t111);
        ctx->SetS32(5, (int)t112);
        var t113 = ctx->GetU32(21) - 21528;
        Ps2Memory.Write32(ctx, ram, t113, ctx->GetU32(0));
        var t114 = ctx->GetU32(5) + 8;
        var t115 = Ps2Memory.Read32(ctx, ram, t114);
        ctx->SetS32(2, (int)t115);
        var t116 = ctx->GetU32(2) + 96;
        var t117 = Ps2Memory.Read16(ctx, ram, t116);
        ctx->SetS32(4, (int)(short)t117);
        var t118 = ctx->GetU32(2) + 100;
        var t119 = Ps2Memory.Read32(ctx, ram, t118);
        ctx->SetS32(3, (int)t119);
        var t120 = ctx->GetU32(3);
        ctx->SetU64(31, 3847268UL);
        var t121 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t121);
        RuntimeDispatcher.CallIndirect(t120, ctx, ram);
        var t122 = ctx->GetU32(22) - 21512;
        var t123 = Ps2Memory.Read32(ctx, ram, t122);
        ctx->SetS32(8, (int)t123);
        var t124 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t124);
        var t125 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t125);
        ctx->SetS32(7, 850);
        var t126 = ctx->GetU32(8) + 8;
        var t127 = Ps2Memory.Read32(ctx, ram, t126);
        ctx->SetS32(2, (int)t127);
        var t128 = ctx->GetU32(2) + 16;
        var t129 = Ps2Memory.Read16(ctx, ram, t128);
        ctx->SetS32(4, (int)(short)t129);
        var t130 = ctx->GetU32(2) + 20;
        var t131 = Ps2Memory.Read32(ctx, ram, t130);
        ctx->SetS32(3, (int)t131);
        var t132 = ctx->GetU32(3);
        ctx->SetU64(31, 3847304UL);
        var t133 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t133);
        RuntimeDispatcher.CallIndirect(t132, ctx, ram);
        // The sixth global is at 5439488 - 21492 = 5417996 through slot 23. Its clear comes later,
        // just before sub_003AD7F8, rather than right after the next read.
        var t134 = ctx->GetU32(23) - 21492;
        var t135 = Ps2Memory.Read32(ctx, ram, t134);
        ctx->SetS32(5, (int)t135);
        var t136 = ctx->GetU32(22) - 21512;
        Ps2Memory.Write32(ctx, ram, t136, ctx->GetU32(0));
        var t137 = ctx->GetU32(5) + 8;
        var t138 = Ps2Memory.Read32(ctx, ram, t137);
        ctx->SetS32(2, (int)t138);
        var t139 = ctx->GetU32(2) + 96;
        var t140 = Ps2Memory.Read16(ctx, ram, t139);
        ctx->SetS32(4, (int)(short)t140);
        var t141 = ctx->GetU32(2) + 100;
        var t142 = Ps2Memory.Read32(ctx, ram, t141);
        ctx->SetS32(3, (int)t142);
        var t143 = ctx->GetU32(3);
        ctx->SetU64(31, 3847332UL);
        var t144 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t144);
        RuntimeDispatcher.CallIndirect(t143, ctx, ram);
        var t145 = ctx->GetU32(23) - 21492;
        var t146 = Ps2Memory.Read32(ctx, ram, t145);
        ctx->SetS32(8, (int)t146);
        ctx->SetS32(7, 855);
        var t147 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t147);
        var t148 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t148);
        var t149 = ctx->GetU32(8) + 8;
        var t150 = Ps2Memory.Read32(ctx, ram, t149);
        ctx->SetS32(2, (int)t150);
        var t151 = ctx->GetU32(2) + 16;
        var t152 = Ps2Memory.Read16(ctx, ram, t151);
        ctx->SetS32(4, (int)(short)t152);
        var t153 = ctx->GetU32(2) + 20;
        var t154 = Ps2Memory.Read32(ctx, ram, t153);
        ctx->SetS32(3, (int)t154);
        var t155 = ctx->GetU32(3);
        ctx->SetU64(31, 3847368UL);
        var t156 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t156);
        RuntimeDispatcher.CallIndirect(t155, ctx, ram);
        // Prepares sub_003AD7F8. Slot 5 gets the word at 5439488 - 21508 = 5417980, slot 6 gets
        // 960, and slot 4 gets the word at 5439488 - 26344 = 5413144.
        ctx->SetS32(3, 5439488);
        ctx->SetS32(2, 5439488);
        var t157 = ctx->GetU32(2) - 21508;
        var t158 = Ps2Memory.Read32(ctx, ram, t157);
        ctx->SetS32(5, (int)t158);
        ctx->SetS32(6, 960);
        var t159 = ctx->GetU32(3) - 26344;
        var t160 = Ps2Memory.Read32(ctx, ram, t159);
        ctx->SetS32(4, (int)t160);
        ctx->SetU64(31, 3847396UL);
        // The sixth global at 5417996 is zeroed after slot 31 is set but before the call, so
        // sub_003AD7F8 already sees it cleared.
        var t161 = ctx->GetU32(23) - 21492;
        Ps2Memory.Write32(ctx, ram, t161, ctx->GetU32(0));
        sub_003AD7F8(ctx, ram);
        // The seventh global is at 5439488 - 21560 = 5417928, reached through saved slot 30, the
        // last of the preloaded bases.
        var t162 = ctx->GetU32(30) - 21560;
        var t163 = Ps2Memory.Read32(ctx, ram, t162);
        ctx->SetS32(5, (int)t163);
        var t164 = ctx->GetU32(5) + 8;
        var t165 = Ps2Memory.Read32(ctx, ram, t164);
        ctx->SetS32(2, (int)t165);
        var t166 = ctx->GetU32(2) + 96;
        var t167 = Ps2Memory.Read16(ctx, ram, t166);
        ctx->SetS32(4, (int)(short)t167);
        var t168 = ctx->GetU32(2) + 100;
        var t169 = Ps2Memory.Read32(ctx, ram, t168);
        ctx->SetS32(3, (int)t169);
        var t170 = ctx->GetU32(3);
        ctx->SetU64(31, 3847420UL);
        var t171 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t171);
        RuntimeDispatcher.CallIndirect(t170, ctx, ram);
        var t172 = ctx->GetU32(30) - 21560;
        var t173 = Ps2Memory.Read32(ctx, ram, t172);
        ctx->SetS32(8, (int)t173);
        var t174 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t174);
        var t175 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t175);
        ctx->SetS32(7, 861);
        var t176 = ctx->GetU32(8) + 8;
        var t177 = Ps2Memory.Read32(ctx, ram, t176);
        ctx->SetS32(2, (int)t177);
        var t178 = ctx->GetU32(2) + 16;
        var t179 = Ps2Memory.Read16(ctx, ram, t178);
        ctx->SetS32(4, (int)(short)t179);
        var t180 = ctx->GetU32(2) + 20;
        var t181 = Ps2Memory.Read32(ctx, ram, t180);
        ctx->SetS32(3, (int)t181);
        var t182 = ctx->GetU32(3);
        ctx->SetU64(31, 3847456UL);
        var t183 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t183);
        RuntimeDispatcher.CallIndirect(t182, ctx, ram);
        // From here on, base 5439488 is loaded into slot 2 again before each use. Slot 2 is
        // overwritten by every table read and is not one of the saved slots, so it cannot carry
        // the base across calls.
        ctx->SetS32(2, 5439488);
        var t184 = ctx->GetU32(30) - 21560;
        Ps2Memory.Write32(ctx, ram, t184, ctx->GetU32(0));
        // The eighth global is at 5439488 - 21556 = 5417932. The next six entries step by 4
        // through 5417936, 5417940, 5417944, 5417948 and 5417952, and each is cleared when its
        // successor is read.
        var t185 = ctx->GetU32(2) - 21556;
        var t186 = Ps2Memory.Read32(ctx, ram, t185);
        ctx->SetS32(5, (int)t186);
        var t187 = ctx->GetU32(5) + 8;
        var t188 = Ps2Memory.Read32(ctx, ram, t187);
        ctx->SetS32(2, (int)t188);
        var t189 = ctx->GetU32(2) + 96;
        var t190 = Ps2Memory.Read16(ctx, ram, t189);
        ctx->SetS32(4, (int)(short)t190);
        var t191 = ctx->GetU32(2) + 100;
        var t192 = Ps2Memory.Read32(ctx, ram, t191);
        ctx->SetS32(3, (int)t192);
        var t193 = ctx->GetU32(3);
        ctx->SetU64(31, 3847488UL);
        var t194 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t194);
        RuntimeDispatcher.CallIndirect(t193, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t195 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t195);
        var t196 = ctx->GetU32(2) - 21556;
        var t197 = Ps2Memory.Read32(ctx, ram, t196);
        ctx->SetS32(8, (int)t197);
        var t198 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t198);
        ctx->SetS32(7, 864);
        var t199 = ctx->GetU32(8) + 8;
        var t200 = Ps2Memory.Read32(ctx, ram, t199);
        ctx->SetS32(2, (int)t200);
        var t201 = ctx->GetU32(2) + 16;
        var t202 = Ps2Memory.Read16(ctx, ram, t201);
        ctx->SetS32(4, (int)(short)t202);
        var t203 = ctx->GetU32(2) + 20;
        var t204 = Ps2Memory.Read32(ctx, ram, t203);
        ctx->SetS32(3, (int)t204);
        var t205 = ctx->GetU32(3);
        ctx->SetU64(31, 3847528UL);
        var t206 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t206);
        RuntimeDispatcher.CallIndirect(t205, ctx, ram);
        ctx->SetS32(2, 5439488);
        // The ninth global is at 5417936; the store that follows clears the eighth global at
        // 5417932.
        var t207 = ctx->GetU32(2) - 21552;
        var t208 = Ps2Memory.Read32(ctx, ram, t207);
        ctx->SetS32(5, (int)t208);
        ctx->SetS32(2, 5439488);
        var t209 = ctx->GetU32(2) - 21556;
        Ps2Memory.Write32(ctx, ram, t209, ctx->GetU32(0));
        var t210 = ctx->GetU32(5) + 8;
        var t211 = Ps2Memory.Read32(ctx, ram, t210);
        ctx->SetS32(2, (int)t211);
        var t212 = ctx->GetU32(2) + 96;
        var t213 = Ps2Memory.Read16(ctx, ram, t212);
        ctx->SetS32(4, (int)(short)t213);
        var t214 = ctx->GetU32(2) + 100;
        var t215 = Ps2Memory.Read32(ctx, ram, t214);
        ctx->SetS32(3, (int)t215);
        var t216 = ctx->GetU32(3);
        ctx->SetU64(31, 3847564UL);
        var t217 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t217);
        RuntimeDispatcher.CallIndirect(t216, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t218 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t218);
        var t219 = ctx->GetU32(2) - 21552;
        var t220 = Ps2Memory.Read32(ctx, ram, t219);
        ctx->SetS32(8, (int)t220);
        var t221 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t221);
        ctx->SetS32(7, 867);
        var t222 = ctx->GetU32(8) + 8;
        var t223 = Ps2Memory.Read32(ctx, ram, t222);
        ctx->SetS32(2, (int)t223);
        var t224 = ctx->GetU32(2) + 16;
        var t225 = Ps2Memory.Read16(ctx, ram, t224);
        ctx->SetS32(4, (int)(short)t225);
        var t226 = ctx->GetU32(2) + 20;
        var t227 = Ps2Memory.Read32(ctx, ram, t226);
        ctx->SetS32(3, (int)t227);
        var t228 = ctx->GetU32(3);
        ctx->SetU64(31, 3847604UL);
        var t229 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t229);
        RuntimeDispatcher.CallIndirect(t228, ctx, ram);
        ctx->SetS32(2, 5439488);
        // The tenth global is at 5439488 - 21548 = 5417940, and the ninth at 5417936 is cleared.
        var t230 = ctx->GetU32(2) - 21548;
        var t231 = Ps2Memory.Read32(ctx, ram, t230);
        ctx->SetS32(5, (int)t231);
        ctx->SetS32(2, 5439488);
        var t232 = ctx->GetU32(2) - 21552;
        Ps2Memory.Write32(ctx, ram, t232, ctx->GetU32(0));
        var t233 = ctx->GetU32(5) + 8;
        var t234 = Ps2Memory.Read32(ctx, ram, t233);
        ctx->SetS32(2, (int)t234);
        var t235 = ctx->GetU32(2) + 96;
        var t236 = Ps2Memory.Read16(ctx, ram, t235);
        ctx->SetS32(4, (int)(short)t236);
        var t237 = ctx->GetU32(2) + 100;
        var t238 = Ps2Memory.Read32(ctx, ram, t237);
        ctx->SetS32(3, (int)t238);
        var t239 = ctx->GetU32(3);
        ctx->SetU64(31, 3847640UL);
        var t240 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t240);
        RuntimeDispatcher.CallIndirect(t239, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t241 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t241);
        var t242 = ctx->GetU32(2) - 21548;
        var t243 = Ps2Memory.Read32(ctx, ram, t242);
        ctx->SetS32(8, (int)t243);
        var t244 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t244);
        ctx->SetS32(7, 870);
        var t245 = ctx->GetU32(8) + 8;
        var t246 = Ps2Memory.Read32(ctx, ram, t245);
        ctx->SetS32(2, (int)t246);
        var t247 = ctx->GetU32(2) + 16;
        var t248 = Ps2Memory.Read16(ctx, ram, t247);
        ctx->SetS32(4, (int)(short)t248);
        var t249 = ctx->GetU32(2) + 20;
        var t250 = Ps2Memory.Read32(ctx, ram, t249);
        ctx->SetS32(3, (int)t250);
        var t251 = ctx->GetU32(3);
        ctx->SetU64(31, 3847680UL);
        var t252 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t252);
        RuntimeDispatcher.CallIndirect(t251, ctx, ram);
        ctx->SetS32(2, 5439488);
        // The eleventh global is at 5439488 - 21544 = 5417944, and the tenth at 5417940 is
        // cleared.
        var t253 = ctx->GetU32(2) - 21544;
        var t254 = Ps2Memory.Read32(ctx, ram, t253);
        ctx->SetS32(5, (int)t254);
        ctx->SetS32(2, 5439488);
        var t255 = ctx->GetU32(2) - 21548;
        Ps2Memory.Write32(ctx, ram, t255, ctx->GetU32(0));
        var t256 = ctx->GetU32(5) + 8;
        var t257 = Ps2Memory.Read32(ctx, ram, t256);
        ctx->SetS32(2, (int)t257);
        var t258 = ctx->GetU32(2) + 96;
        var t259 = Ps2Memory.Read16(ctx, ram, t258);
        ctx->SetS32(4, (int)(short)t259);
        var t260 = ctx->GetU32(2) + 100;
        var t261 = Ps2Memory.Read32(ctx, ram, t260);
        ctx->SetS32(3, (int)t261);
        var t262 = ctx->GetU32(3);
        ctx->SetU64(31, 3847716UL);
        var t263 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t263);
        RuntimeDispatcher.CallIndirect(t262, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t264 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t264);
        var t265 = ctx->GetU32(2) - 21544;
        var t266 = Ps2Memory.Read32(ctx, ram, t265);
        ctx->SetS32(8, (int)t266);
        var t267 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t267);
        ctx->SetS32(7, 873);
        var t268 = ctx->GetU32(8) + 8;
        var t269 = Ps2Memory.Read32(ctx, ram, t268);
        ctx->SetS32(2, (int)t269);
        var t270 = ctx->GetU32(2) + 16;
        var t271 = Ps2Memory.Read16(ctx, ram, t270);
        ctx->SetS32(4, (int)(short)t271);
        var t272 = ctx->GetU32(2) + 20;
        var t273 = Ps2Memory.Read32(ctx, ram, t272);
        ctx->SetS32(3, (int)t273);
        var t274 = ctx->GetU32(3);
        ctx->SetU64(31, 3847756UL);
        var t275 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t275);
        RuntimeDispatcher.CallIndirect(t274, ctx, ram);
        ctx->SetS32(2, 5439488);
        // The twelfth global is at 5439488 - 21540 = 5417948, and the eleventh at 5417944 is
        // cleared.
        var t276 = ctx->GetU32(2) - 21540;
        var t277 = Ps2Memory.Read32(ctx, ram, t276);
        ctx->SetS32(5, (int)t277);
        ctx->SetS32(2, 5439488);
        var t278 = ctx->GetU32(2) - 21544;
        Ps2Memory.Write32(ctx, ram, t278, ctx->GetU32(0));
        var t279 = ctx->GetU32(5) + 8;
        var t280 = Ps2Memory.Read32(ctx, ram, t279);
        ctx->SetS32(2, (int)t280);
        var t281 = ctx->GetU32(2) + 96;
        var t282 = Ps2Memory.Read16(ctx, ram, t281);
        ctx->SetS32(4, (int)(short)t282);
        var t283 = ctx->GetU32(2) + 100;
        var t284 = Ps2Memory.Read32(ctx, ram, t283);
        ctx->SetS32(3, (int)t284);
        var t285 = ctx->GetU32(3);
        ctx->SetU64(31, 3847792UL);
        var t286 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t286);
        RuntimeDispatcher.CallIndirect(t285, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t287 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t287);
        var t288 = ctx->GetU32(2) - 21540;
        var t289 = Ps2Memory.Read32(ctx, ram, t288);
        ctx->SetS32(8, (int)t289);
        var t290 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t290);
        ctx->SetS32(7, 876);
        var t291 = ctx->GetU32(8) + 8;
        var t292 = Ps2Memory.Read32(ctx, ram, t291);
        ctx->SetS32(2, (int)t292);
        var t293 = ctx->GetU32(2) + 16;
        var t294 = Ps2Memory.Read16(ctx, ram, t293);
        ctx->SetS32(4, (int)(short)t294);
        var t295 = ctx->GetU32(2) + 20;
        var t296 = Ps2Memory.Read32(ctx, ram, t295);
        ctx->SetS32(3, (int)t296);
        var t297 = ctx->GetU32(3);
        ctx->SetU64(31, 3847832UL);
        var t298 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t298);
        RuntimeDispatcher.CallIndirect(t297, ctx, ram);
        ctx->SetS32(2, 5439488);
        // The thirteenth global is at 5439488 - 21536 = 5417952, and the twelfth at 5417948 is
        // cleared.
        var t299 = ctx->GetU32(2) - 21536;
        var t300 = Ps2Memory.Read32(ctx, ram, t299);
        ctx->SetS32(5, (int)t300);
        ctx->SetS32(2, 5439488);
        var t301 = ctx->GetU32(2) - 21540;
        Ps2Memory.Write32(ctx, ram, t301, ctx->GetU32(0));
        var t302 = ctx->GetU32(5) + 8;
        var t303 = Ps2Memory.Read32(ctx, ram, t302);
        ctx->SetS32(2, (int)t303);
        var t304 = ctx->GetU32(2) + 96;
        var t305 = Ps2Memory.Read16(ctx, ram, t304);
        ctx->SetS32(4, (int)(short)t305);
        var t306 = ctx->GetU32(2) + 100;
        var t307 = Ps2Memory.Read32(ctx, ram, t306);
        ctx->SetS32(3, (int)t307);
        var t308 = ctx->GetU32(3);
        ctx->SetU64(31, 3847868UL);
        var t309 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t309);
        RuntimeDispatcher.CallIndirect(t308, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t310 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t310);
        var t311 = ctx->GetU32(2) - 21536;
        var t312 = Ps2Memory.Read32(ctx, ram, t311);
        ctx->SetS32(8, (int)t312);
        var t313 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t313);
        ctx->SetS32(7, 880);
        var t314 = ctx->GetU32(8) + 8;
        var t315 = Ps2Memory.Read32(ctx, ram, t314);
        ctx->SetS32(2, (int)t315);
        var t316 = ctx->GetU32(2) + 16;
        var t317 = Ps2Memory.Read16(ctx, ram, t316);
        ctx->SetS32(4, (int)(short)t317);
        var t318 = ctx->GetU32(2) + 20;
        var t319 = Ps2Memory.Read32(ctx, ram, t318);
        ctx->SetS32(3, (int)t319);
        var t320 = ctx->GetU32(3);
        ctx->SetU64(31, 3847908UL);
        var t321 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t321);
        RuntimeDispatcher.CallIndirect(t320, ctx, ram);
        ctx->SetS32(2, 5439488);
        // The last global is at 5439488 - 21496 = 5417992. The thirteenth is cleared here, but
        // clearing this one waits until after the saved slots are restored.
        var t322 = ctx->GetU32(2) - 21496;
        var t323 = Ps2Memory.Read32(ctx, ram, t322);
        ctx->SetS32(5, (int)t323);
        ctx->SetS32(2, 5439488);
        var t324 = ctx->GetU32(2) - 21536;
        Ps2Memory.Write32(ctx, ram, t324, ctx->GetU32(0));
        var t325 = ctx->GetU32(5) + 8;
        var t326 = Ps2Memory.Read32(ctx, ram, t325);
        ctx->SetS32(2, (int)t326);
        var t327 = ctx->GetU32(2) + 96;
        var t328 = Ps2Memory.Read16(ctx, ram, t327);
        ctx->SetS32(4, (int)(short)t328);
        var t329 = ctx->GetU32(2) + 100;
        var t330 = Ps2Memory.Read32(ctx, ram, t329);
        ctx->SetS32(3, (int)t330);
        var t331 = ctx->GetU32(3);
        ctx->SetU64(31, 3847944UL);
        var t332 = ctx->GetS32(5) + ctx->GetS32(4);
        ctx->SetS32(4, t332);
        RuntimeDispatcher.CallIndirect(t331, ctx, ram);
        ctx->SetS32(2, 5439488);
        var t333 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, t333);
        var t334 = ctx->GetU32(2) - 21496;
        var t335 = Ps2Memory.Read32(ctx, ram, t334);
        ctx->SetS32(8, (int)t335);
        var t336 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(6, t336);
        ctx->SetS32(7, 884);
        var t337 = ctx->GetU32(8) + 8;
        var t338 = Ps2Memory.Read32(ctx, ram, t337);
        ctx->SetS32(2, (int)t338);
        var t339 = ctx->GetU32(2) + 16;
        var t340 = Ps2Memory.Read16(ctx, ram, t339);
        ctx->SetS32(4, (int)(short)t340);
        var t341 = ctx->GetU32(2) + 20;
        var t342 = Ps2Memory.Read32(ctx, ram, t341);
        ctx->SetS32(3, (int)t342);
        var t343 = ctx->GetU32(3);
        ctx->SetU64(31, 3847984UL);
        var t344 = ctx->GetS32(8) + ctx->GetS32(4);
        ctx->SetS32(4, t344);
        RuntimeDispatcher.CallIndirect(t343, ctx, ram);
        // Slot 2 is set to the base before the restores and is not among the restored slots. It
        // therefore still addresses the last global at the store below.
        ctx->SetS32(2, 5439488);
        // Restores slots 16–23 and 30 from the same offsets used in the prologue, which undoes the
        // bases and fixed addresses placed in them during the list.
        var t345 = ctx->GetU32(29) + 144;
        var t346 = Ps2Memory.Read128(ctx, ram, t345);
        ctx->SetVec(16, t346);
        var t347 = ctx->GetU32(29) + 128;
        var t348 = Ps2Memory.Read128(ctx, ram, t347);
        ctx->SetVec(17, t348);
        var t349 = ctx->GetU32(29) + 112;
        var t350 = Ps2Memory.Read128(ctx, ram, t349);
        ctx->SetVec(18, t350);
        var t351 = ctx->GetU32(29) + 96;
        var t352 = Ps2Memory.Read128(ctx, ram, t351);
        ctx->SetVec(19, t352);
        var t353 = ctx->GetU32(29) + 80;
        var t354 = Ps2Memory.Read128(ctx, ram, t353);
        ctx->SetVec(20, t354);
        var t355 = ctx->GetU32(29) + 64;
        var t356 = Ps2Memory.Read128(ctx, ram, t355);
        ctx->SetVec(21, t356);
        var t357 = ctx->GetU32(29) + 48;
        var t358 = Ps2Memory.Read128(ctx, ram, t357);
        ctx->SetVec(22, t358);
        var t359 = ctx->GetU32(29) + 32;
        var t360 = Ps2Memory.Read128(ctx, ram, t359);
        ctx->SetVec(23, t360);
        var t361 = ctx->GetU32(29) + 16;
        var t362 = Ps2Memory.Read128(ctx, ram, t361);
        ctx->SetVec(30, t362);
        // Slot 31 is reloaded from offset 0, replacing the last link value written before the
        // final indirect call.
        var t363 = ctx->GetU32(29) + 0;
        var t364 = Ps2Memory.Read64(ctx, ram, t363);
        ctx->SetU64(31, t364);
        // The final store zeroes 5417992 after all fourteen pairs of calls and after the restores,
        // so no call made from here sees it cleared.
        var t365 = ctx->GetU32(2) - 21496;
        Ps2Memory.Write32(ctx, ram, t365, ctx->GetU32(0));
        // Adding 160 back to slot 29 releases the frame and matches the 160 taken on entry.
        var t366 = ctx->GetS32(29) + 160;
        ctx->SetS32(29, t366);
        // OnReturn receives the slot 31 value restored from the frame, which is the value slot 31
        // had when this method was entered.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
