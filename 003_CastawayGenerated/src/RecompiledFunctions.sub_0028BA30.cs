/*
 * Runs a guest routine against a CPU context and guest RAM. It uses register 29 as the stack
 * pointer and opens a 112-byte frame that holds registers 16–21 and the return address, taking its
 * arguments from registers 4–7. It first calls sub_00145410 on a word reached through the
 * register-20 object, and a zero result leads to a single sub_003D6A70 call. Otherwise, the
 * register-17 argument selects a path through jump tables in guest memory; each path makes
 * indirect calls through function records and leaves two counts in registers 18 and 19. These are
 * merged into one value, which is stored into an array in the register-20 object and passed with
 * register 18 to sub_003D6A70 before offset 928 is cleared.
 */
#pragma warning disable CS0219, CS0162, CS1720
#pragma warning disable CA1816, CA1861

using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Every result travels through ctx registers and ram rather than a C# return value, and
        /// each nested call is handed the same context and memory.
        /// </summary>
        public static unsafe void sub_0028BA30(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes over this entry, the method returns at once, before the
            // stack frame is opened, so no epilogue is needed on that path.
            if (RuntimeDispatcher.CheckEntry(0x28BA30, ctx, ram)) return;
            // The frame is opened before any saves, and the offsets 16–96 used below must stay
            // inside these 112 bytes, since the epilogue reads them back at the same places.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            // Arguments are copied into callee-saved registers: register 7 goes to 16, register 6
            // to 17, register 4 to 20 and register 5 to 21, so they survive the nested calls.
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 is loaded with the continuation address just before each call, which
            // mirrors the link-register convention that the dispatcher relies on.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 188));
            ctx->SetU64(31, 0x28BA6C);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            sub_00145410(ctx, ram);
            // A zero result from the first sub_00145410 call skips all classification; the same
            // word is then reloaded to repeat the call with fresh state.
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_2;
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 188));
            goto L_3;
        L_2:
            ctx->SetS32(6, 4980736);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // The address is built from a shared base plus an offset, then passed in register 6
            // with buffer register 21 in register 4 and 32 in register 5.
            ctx->SetS32(6, ctx->GetS32(6) + 25840);
            ctx->SetU64(31, 0x28BA88);
            ctx->SetS32(5, 32);
            sub_003D6A70(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            goto L_23;
        L_3:
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28BAA0);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            sub_00145410(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            // The index is register 17 minus 12, and the unsigned test below admits only 0..33; a
            // register 17 value of 5 wraps to a huge number and falls to L_14, as does 46 or
            // above.
            ctx->SetS32(2, ctx->GetS32(17) + -12);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 34) ? 1 : 0));
            bool L28 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (L28) goto L_14;
            // Each table entry is 4 bytes, so with register 17 equal to 14 the index is 2 and the
            // word read is at base+27328+8. That word is a code address matched against the cases.
            ctx->SetS32(3, (int)((int)ctx->GetU32(7) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 27328);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            switch (ctx->GetU32(4))
            {
                case 0x28BAD0: goto L_24;
                case 0x28BAD8: goto L_25;
                case 0x28BAE0: goto L_26;
                case 0x28BAE8: goto L_27;
                case 0x28BAF0: goto L_28;
                case 0x28BAF8: goto L_29;
                case 0x28BB00: goto L_30;
                case 0x28BB08: goto L_31;
                case 0x28BB10: goto L_32;
                case 0x28BB18: goto L_33;
                case 0x28BB20: goto L_4;
                case 0x28BB28: goto L_5;
                case 0x28BB30: goto L_14;
                // An entry that matches no listed address is handed to the dispatcher, and this
                // method returns without running its own epilogue.
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
        // Each label below only leaves a number in register 5, which is still there when the later
        // indirect calls are made, unless a path overwrites it.
        L_14:
            ctx->SetS32(5, 40);
            goto L_34;
        L_24:
            ctx->SetS32(5, 26);
            goto L_34;
        L_25:
            ctx->SetS32(5, 27);
            goto L_34;
        L_26:
            ctx->SetS32(5, 28);
            goto L_34;
        L_27:
            ctx->SetS32(5, 30);
            goto L_34;
        L_28:
            ctx->SetS32(5, 31);
            goto L_34;
        L_29:
            ctx->SetS32(5, 32);
            goto L_34;
        L_30:
            ctx->SetS32(5, 33);
            goto L_34;
        L_31:
            ctx->SetS32(5, 29);
            goto L_34;
        L_32:
            ctx->SetS32(5, 35);
            goto L_34;
        L_33:
            ctx->SetS32(5, 36);
            goto L_34;
        L_4:
            ctx->SetS32(5, 34);
            goto L_34;
        L_5:
            ctx->SetS32(5, 39);
            goto L_34;
        L_34:
            ctx->SetU64(2, (ulong)((ctx->GetU64(7) < 31) ? 1 : 0));
            bool L38 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (L38) goto L_68;
            ctx->SetS32(3, (int)((int)ctx->GetU32(7) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 27472);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            switch (ctx->GetU32(4))
            {
                case 0x28BB58: goto L_35;
                case 0x28BBA8: goto L_37;
                case 0x28BC2C: goto L_57;
                case 0x28BCD4: goto L_68;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
        L_35:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
            var L39 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BB6C);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(L39, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 3);
            // A selector of 3 goes to L_68 with no further calls. Selectors below 3 and those of 6
            // or more go to L_56 with register 3 set to register 19 plus 1. Only 4 and 5 reach the
            // call at offset 248.
            bool L36 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 4) ? 1 : 0));
            if (L36) goto L_68;
            bool L50 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(19) + 1);
            if (L50) goto L_56;
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 6) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_56;
            // The returned object supplies register 19 from its byte at +28, and its record at +32
            // supplies the adjustment and function at +248/+252. The result of that call becomes
            // register 18 at L_67.
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 28));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            goto L_67;
        L_37:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
            var L40 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BBBC);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(L40, ctx, ram);
            // Here register 16 minus 1 indexes a third table, base+27600, which is valid only for
            // selectors 1..6; a selector of 0 wraps and skips to L_68.
            ctx->SetS32(3, ctx->GetS32(16) + -1);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 6) ? 1 : 0));
            bool L41 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (L41) goto L_68;
            ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 27600);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            switch (ctx->GetU32(4))
            {
                case 0x28BBE8: goto L_38;
                case 0x28BC00: goto L_39;
                case 0x28BCD4: goto L_68;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
        L_38:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
            ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 28));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252));
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            goto L_67;
        L_39:
            ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 25));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
            ctx->SetS32(5, ctx->GetS32(19) + -1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216));
            if (ctx->GetU64(19) == 0) ctx->SetU64(5, ctx->GetU64(0));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            var L44 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BC24);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(L44, ctx, ram);
            ctx->SetS32(18, ctx->GetS32(2) + -1);
            goto L_68;
        L_57:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
            var L45 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BC40);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(L45, ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // Selectors of 6 or more stop at L_68, 4 and 5 go to L_61, and 3 takes the two-call
            // path below. Any other selector goes to L_56 with register 3 set to register 19 plus
            // 1.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 6) ? 1 : 0));
            bool L42 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 4) ? 1 : 0));
            if (L42) goto L_68;
            bool L43 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 3);
            if (L43) goto L_61;
            bool L51 = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetS32(3, ctx->GetS32(19) + 1);
            if (L51) goto L_56;
            // Two calls through the entries at +224/+228 and +232/+236 each receive the byte at
            // +25 in register 5. The first result goes to register 16 and the second to register
            // 18.
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 25));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
            var L46 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BC78);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(L46, ctx, ram);
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 25));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
            var L47 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BC94);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(L47, ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 27));
            // The difference, register 18 minus register 16, is clamped at zero. For example, 10
            // and 7 give 3, while 5 and 7 give -2, which becomes 0.
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(16));
            ctx->SetS32(2, -1);
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0));
            if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(0));
            // Register 19 becomes the byte at +27 minus the clamped difference; with a byte of 20
            // and a difference of 3, it becomes 17.
            ctx->SetS32(19, ctx->GetS32(3) - ctx->GetS32(16));
            goto L_68;
        L_61:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // This shared call expects register 2 to hold the function address and register 4 the
        // adjusted object pointer, both set by whichever branch jumped here.
        L_67:
            var L48 = ctx->GetU32(2);
            ctx->SetU64(31, 0x28BCD0);
            RuntimeDispatcher.CallIndirect(L48, ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        L_68:
            ctx->SetS32(3, ctx->GetS32(19) + 1);
        L_56:
            bool L49 = ctx->GetS64(3) <= 0;
            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1 : 0));
            if (L49) goto L_59;
            ctx->SetS32(5, 1);
            // When register 3 is positive, register 5 is 1 if register 18 is below it and register
            // 3 otherwise; for example, 3 with 5 gives 1, and 8 with 5 gives 5. When register 3 is
            // not positive, register 5 takes register 18.
            if (ctx->GetU64(2) == 0) ctx->SetU64(5, ctx->GetU64(3));
            goto L_60;
        L_59:
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        L_60:
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 996));
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(6, 4980736);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // The word at offset 996 of the register-20 object is a 4-byte index, so an index of 2
            // makes the store below land at offset 940.
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
            ctx->SetS32(6, ctx->GetS32(6) + 25832);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
            // The merged value is stored before sub_003D6A70 runs, and it is also passed to that
            // call in register 7, with register 18 in register 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 932, ctx->GetU32(5));
            ctx->SetU64(31, 0x28BD1C);
            ctx->SetS32(5, 32);
            sub_003D6A70(ctx, ram);
            // Offset 928 is cleared only after the call returns, and only on this path, not on the
            // early zero-result path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 928, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // Both exits meet here. Register 16 has already been reloaded on each exit path, so the
        // remaining saved registers and the return address are restored before the frame is
        // closed.
        L_23:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // Control goes back through the dispatcher using the restored return address, not
            // through a C# return to the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0219, CS0162, CS1720
#pragma warning restore CA1816, CA1861
