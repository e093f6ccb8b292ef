/*
 * Two routines run guest functions on a register context and a flat RAM buffer: numbered registers
 * go through ctx, and memory goes through Ps2Memory. sub_002B4B90 asks a helper for a value and
 * adds one to it to index a ten-entry jump table. It then returns a code from 0 to 8, chosen from
 * flag bits of an object that a further helper looks up. sub_002B4CF0 takes an object pointer in
 * register 4 and a selector in register 5. It sets fields of that object for the selector and
 * calls follow-up routines, returning their result, 1, or 0 for unknown selectors. Both routines
 * use the same 48-byte frame: registers 16 and 17 are saved as 128-bit values at offsets 32 and
 * 16, register 31 at 0, and all are restored before OnReturn.
 */
#pragma warning disable 1591
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        public static unsafe void sub_002B4B90(Castaway.Core.CpuContext* ctx, byte* ram) {
            // CheckEntry gets this routine's guest entry address; when it returns true the body is
            // skipped before any frame is built, so nothing needs restoring.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2837392u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            // Register 29 has just dropped by 48 bytes; the restore at L5 must read these same
            // offsets.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
            // The return address is saved because every call below overwrites register 31.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 2837416);
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Before each call, register 31 is set to the address following that call site, here
            // entry plus 24. Register 17 is zeroed as the default result, and the returned
            // register 2 is kept in 16 across the next call.
            sub_00177FC8(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2837432);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Called with the value from sub_00177FC8 in register 4 and zero in register 5.
            sub_00177EC8(ctx, ram);
            (*ctx).SetS32(3, (*ctx).GetS32(2) + 1);
            (*ctx).SetU64(2, (((*ctx).GetU64(3) < 10) ? 1UL : 0UL));
            // The unsigned compare covers both ends in one test. A result of -1 gives index 0 and
            // 8 gives 9, while -2 becomes a huge unsigned value and, like 9 or more, exits through
            // L4 with 0.
            bool cond_4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5046272);
            // Register 2 takes the table base's upper part even when the branch leaves, since L4
            // overwrites it.
            if (cond_4) goto L4;
            (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -10144);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (((*ctx).GetS32(2) << 0)));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // The entry read is the word at (5046272 - 10144) + index * 4, so index 3 reads offset
            // 12; that word is a guest code address matched against five known targets.
            uint switch_key_2 = (uint)((*ctx).GetU32(4));
            if (switch_key_2 <= (uint)2837536) {
                if (switch_key_2 == (uint)2837472) goto L0;
                if (switch_key_2 == (uint)2837536) goto L1;
            } else {
                if (switch_key_2 == (uint)2837600) goto L2;
                if (switch_key_2 == (uint)2837664) goto L3;
                if (switch_key_2 == (uint)2837720) goto L4;
            }
            // A word matching none of the five targets is handed to JumpIndirect, and this routine
            // returns immediately after.
            Castaway.Core.RuntimeDispatcher.JumpIndirect(switch_key_2, ctx, ram);
            return;
        // L0, L1 and L2 share a pattern. Each looks up an object with sub_00177F18 (register 4
        // from 16, register 5 zero, register 6 -1) and returns 0 if it gets 0. Otherwise it tests
        // two bits of a flag field and returns the higher of a pair of codes when either bit is
        // set.
        L0:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2837488);
            (*ctx).SetS32(6, -1);
            sub_00177F18(ctx, ram);
            // Here the flag word is at offset 496, and bits 0 and 4 are tested.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto LFALSE_3;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L5;
        LFALSE_3:
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 496));
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1);
            bool cond_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(17, 3);
            // Register 17 already holds 3, so when bits 0 and 4 are both clear, the copy into
            // register 2 leaves 3 as the result.
            if (!cond_5) goto LFALSE_5;
            (*ctx).SetS32(2, (int)((uint)((*ctx).GetS32(3)) >> 4));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
            bool cond_6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (cond_6) goto L5;
            goto LFALSE_5;
        // Reached when bit 0 or bit 4 is set; the jump to L4 then returns 4.
        LFALSE_5:
            (*ctx).SetS32(17, 4);
            if ((1) != 0) goto L4;
        L1:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2837552);
            (*ctx).SetS32(6, -1);
            sub_00177F18(ctx, ram);
            // Same as L0, but with the word at offset 436 and codes 7 (both bits clear) or 8
            // (either set).
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto LFALSE_6;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L5;
        LFALSE_6:
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 436));
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1);
            bool cond_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(17, 7);
            if (!cond_7) goto LFALSE_8;
            (*ctx).SetS32(2, (int)((uint)((*ctx).GetS32(3)) >> 4));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
            bool cond_8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (cond_8) goto L5;
            goto LFALSE_8;
        LFALSE_8:
            (*ctx).SetS32(17, 8);
            if ((1) != 0) goto L4;
        L2:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2837616);
            (*ctx).SetS32(6, -1);
            sub_00177F18(ctx, ram);
            // This case reads one byte at offset 396, zero-extended, and tests bits 0 and 1,
            // returning 5 when both are clear and 6 otherwise.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto LFALSE_9;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L5;
        LFALSE_9:
            (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 396));
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1);
            bool cond_9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(17, 5);
            if (!cond_9) goto LFALSE_10;
            (*ctx).SetS32(2, (int)((uint)((uint)((*ctx).GetS32(3))) >> 1));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
            bool cond_10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (cond_10) goto L5;
            goto LFALSE_10;
        LFALSE_10:
            (*ctx).SetS32(17, 6);
            if ((1) != 0) goto L4;
        L3:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2837680);
            (*ctx).SetS32(6, -1);
            sub_00177F18(ctx, ram);
            // The lookup result is copied to register 4 before the zero test so it is ready as the
            // argument to sub_00178E28.
            bool cond_11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if (!cond_11) goto LFALSE_11;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L5;
        LFALSE_11:
            (*ctx).SetU64(31, 2837704);
            (*ctx).SetS32(17, 1);
            // Register 17 is set to 1 first; the result of sub_00178E28 is then passed on to
            // sub_00178B50.
            sub_00178E28(ctx, ram);
            (*ctx).SetU64(31, 2837712);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00178B50(ctx, ram);
            (*ctx).SetS32(3, 2);
            // A nonzero result from sub_00178B50 raises the code to 2 through register 3; zero
            // leaves 1.
            if ((*ctx).GetU64(2) != 0) goto LFALSE_12;
            goto L4;
        LFALSE_12:
            (*ctx).SetU64(17, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            goto L4;
        // The pending code in register 17 becomes the return value in register 2.
        L4:
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // The loads use register 29 before it is raised by 48, so this order must stay.
        L5:
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // The result stays in register 2 for the caller; OnReturn receives the restored return
            // address.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        public static unsafe void sub_002B4CF0(Castaway.Core.CpuContext* ctx, byte* ram) {
            // Same entry check as above, with this routine's entry address.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2837744u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetS32(2, 300);
            // Register 2 is preloaded with 300, the first selector compared; register 16 keeps the
            // object pointer from register 4 for the whole routine.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(4, 4849664);
            // Offsets 176 and 180 are cleared before dispatch, so an unknown selector leaves both
            // zero.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(0));
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 820));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(0));
            bool cond_18 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            // The object's old offset-820 word goes to a global at 4849664 - 26544, since the
            // large unsigned constant wraps the 32-bit add. Cases 100, 300 and 400 reload offset
            // 820 from the words at -26540, -26536 and -26532.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294940752U, (*ctx).GetU32(3));
            // The selector in register 5 goes through a signed binary search: 100 to L0, 102 to
            // L1, 200 to L3, 201 to L10, 300 to LFALSE_17, 301 to L11, 400 to L12, 401 to L13, 700
            // to L2. Any other value reaches L15 with register 17 still 0.
            if (cond_18) goto LFALSE_17;
            (*ctx).SetU64(2, (((*ctx).GetS64(5) < 301) ? 1UL : 0UL));
            bool cond_19 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 102);
            if (cond_19) goto LFALSE_19;
            bool cond_20 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (((*ctx).GetS64(5) < 103) ? 1UL : 0UL));
            if (cond_20) goto L1;
            bool cond_21 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 100);
            if (cond_21) goto LFALSE_21;
            bool cond_22 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(3, 4849664);
            // Register 3 is set to 4849664 before the jump because L0 reads its global from that
            // base.
            if (cond_22) goto L0;
            goto L15;
        LFALSE_21:
            (*ctx).SetS32(2, 200);
            bool cond_23 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 201);
            if (cond_23) goto L3;
            bool cond_24 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Register 4 is set to the object before the test so L10 can go straight to the shared
            // call at L14.
            if (cond_24) goto L10;
            goto L15;
        LFALSE_19:
            (*ctx).SetS32(2, 400);
            bool cond_25 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (((*ctx).GetS64(5) < 401) ? 1UL : 0UL));
            if (cond_25) goto L12;
            bool cond_26 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 301);
            if (cond_26) goto LFALSE_26;
            bool cond_27 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            if (cond_27) goto L11;
            goto L15;
        LFALSE_26:
            (*ctx).SetS32(2, 401);
            bool cond_28 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 700);
            if (cond_28) goto L13;
            bool cond_29 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 5046272);
            // Register 2 enters L2 holding 5046272, the base from which L2 subtracts 4480.
            if (cond_29) goto L2;
            goto L15;
        // Selectors 100, 300 and 400 share a pattern: load a global word into offset 820, store an
        // address at 176 and a number at 180 (19, 5 or 4). Each then calls sub_002C01F0 with the
        // object and keeps the result as the return code.
        L0:
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940756U));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4864);
            (*ctx).SetS32(3, 19);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 820, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2837968);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(3));
            sub_002C01F0(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if ((1) != 0) goto L15;
        // Selector 102 sets the same 176 and 180 values as 100 but leaves 820 alone and calls
        // sub_002B2380 through L14 with register 5 = 1.
        L1:
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, 19);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4864);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(3));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(2));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1);
            if ((1) != 0) goto L14;
        // Selectors 700 (L2) and 200 (L3) differ only in the address stored at 176 and the jump
        // table used. Both set 180 to 1, clear 820 and 184, and call sub_003C0540 with the old
        // offset-196 word when it is nonzero.
        L2:
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4480);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(3));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 820, (*ctx).GetU32(0));
            bool cond_30 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184, (*ctx).GetU32(0));
            if (cond_30) goto LFALSE_29;
            (*ctx).SetU64(31, 2838048);
            sub_003C0540(ctx, ram);
        // Offset 184 is read back after the possible call; it selects a 20-byte record in the
        // array whose address was just stored at 176.
        LFALSE_29:
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184));
            (*ctx).SetS32(4, 20);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 176));
            {
                // The product is split into LO and HI as a guest multiply sets them, but only the
                // low 32 bits are used; index 2 gives byte offset 40.
                long prod_31 = (long)((*ctx).GetS32(2)) * (long)((*ctx).GetS32(4));
                (*ctx).LO = (ulong)(long)((int)prod_31);
                (*ctx).HI = (ulong)(long)((int)(prod_31 >> 32));
                (*ctx).SetS32(2, (int)prod_31);
            }
            // Offsets 196 and 200 are cleared only after the old 196 value has been consumed.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 196, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 200, (*ctx).GetU32(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + ((*ctx).GetS32(2) << 0));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetU64(2, (((*ctx).GetU64(3) < 6) ? 1UL : 0UL));
            // The record's first word is a kind that must be below 6 unsigned; otherwise the
            // handler step is skipped and L9 runs.
            bool cond_32 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5046272);
            if (cond_32) goto L9;
            (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -10096);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (((*ctx).GetS32(2) << 0)));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // The table at 5046272 - 10096 holds one guest address per kind, each matched to L4
            // through L9; an unmatched address goes to JumpIndirect.
            uint switch_key_33 = (uint)((*ctx).GetU32(4));
            if (switch_key_33 <= (uint)2838268) {
                if (switch_key_33 == (uint)2838228) goto L4;
                if (switch_key_33 == (uint)2838248) goto L5;
                if (switch_key_33 == (uint)2838268) goto L6;
            } else {
                if (switch_key_33 == (uint)2838284) goto L7;
                if (switch_key_33 == (uint)2838300) goto L8;
                if (switch_key_33 == (uint)2838308) goto L9;
            }
            Castaway.Core.RuntimeDispatcher.JumpIndirect(switch_key_33, ctx, ram);
            return;
        L3:
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4440);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(3));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 820, (*ctx).GetU32(0));
            bool cond_34 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184, (*ctx).GetU32(0));
            if (cond_34) goto LFALSE_33;
            (*ctx).SetU64(31, 2838160);
            sub_003C0540(ctx, ram);
        LFALSE_33:
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184));
            (*ctx).SetS32(4, 20);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 176));
            {
                long prod_35 = (long)((*ctx).GetS32(2)) * (long)((*ctx).GetS32(4));
                (*ctx).LO = (ulong)(long)((int)prod_35);
                (*ctx).HI = (ulong)(long)((int)(prod_35 >> 32));
                (*ctx).SetS32(2, (int)prod_35);
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 196, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 200, (*ctx).GetU32(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + ((*ctx).GetS32(2) << 0));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetU64(2, (((*ctx).GetU64(3) < 6) ? 1UL : 0UL));
            bool cond_36 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5046272);
            if (cond_36) goto L9;
            (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -10064);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (((*ctx).GetS32(2) << 0)));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // This dispatch uses the table at 5046272 - 10064 but has the same six targets.
            uint switch_key_37 = (uint)((*ctx).GetU32(4));
            if (switch_key_37 <= (uint)2838268) {
                if (switch_key_37 == (uint)2838228) goto L4;
                if (switch_key_37 == (uint)2838248) goto L5;
                if (switch_key_37 == (uint)2838268) goto L6;
            } else {
                if (switch_key_37 == (uint)2838284) goto L7;
                if (switch_key_37 == (uint)2838300) goto L8;
                if (switch_key_37 == (uint)2838308) goto L9;
            }
            Castaway.Core.RuntimeDispatcher.JumpIndirect(switch_key_37, ctx, ram);
            return;
        // L4 and L5 call sub_002B11B0 with the object and a mode of 1 or 5; L6, L7 and L8 each
        // call a different routine with only the object.
        L4:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2838240);
            (*ctx).SetS32(5, 1);
            sub_002B11B0(ctx, ram);
            goto L9;
        L5:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2838260);
            (*ctx).SetS32(5, 5);
            sub_002B11B0(ctx, ram);
            goto L9;
        L6:
            (*ctx).SetU64(31, 2838276);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_002B1488(ctx, ram);
            goto L9;
        L7:
            (*ctx).SetU64(31, 2838292);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_002B1630(ctx, ram);
            goto L9;
        // The return address set here equals the L9 table target, so this call returns to where L9
        // begins, the same place the fall-through reaches.
        L8:
            (*ctx).SetU64(31, 2838308);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_002B1840(ctx, ram);
        // Register 17 becomes 1 before these calls, so this path returns 1 whatever the calls
        // leave in register 2. Offset 832 is set to 1 between the first two calls.
        L9:
            (*ctx).SetU64(31, 2838316);
            (*ctx).SetS32(17, 1);
            sub_002E8CD0(ctx, ram);
            (*ctx).SetS32(2, 1);
            (*ctx).SetU64(31, 2838328);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 832, (*ctx).GetU32(2));
            sub_002E92C8(ctx, ram);
            (*ctx).SetS32(4, 5046272);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -18312);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2838356);
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Called with 5046272 - 18312 in register 4 and zero in registers 5 to 8.
            sub_00279D38(ctx, ram);
            goto L15;
        // Selectors 201, 301 and 401 only pick register 5 = 2, 3 or 4 and share the sub_002B2380
        // call at L14; the dummy test is always true.
        L10:
            int dummy_38 = 1;
            (*ctx).SetS32(5, 2);
            if (dummy_38 != 0) goto L14;
        // Selector 300: the global at -26536 goes to 820, 5046272 - 4288 to 176 and 5 to 180.
        LFALSE_17:
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940760U));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4288);
            (*ctx).SetS32(3, 5);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 820, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2838412);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(3));
            sub_002C01F0(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if ((1) != 0) goto L15;
        L11:
            int dummy_39 = 1;
            (*ctx).SetS32(5, 3);
            if (dummy_39 != 0) goto L14;
        // Selector 400: the global at -26532 goes to 820, 5046272 - 4080 to 176 and 4 to 180.
        L12:
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940764U));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4080);
            (*ctx).SetS32(3, 4);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 176, (*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 820, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2838468);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(3));
            sub_002C01F0(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if ((1) != 0) goto L15;
        L13:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 4);
        // Shared call with the object in register 4, the mode in 5 and zero in 6; its result
        // becomes the return code.
        L14:
            (*ctx).SetU64(31, 2838492);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_002B2380(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // A code of 0 here, from an unknown selector or a zero callee result, triggers
        // sub_002E90C0 with 939786240 | 8607 in register 4, and 0 is still returned.
        L15:
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(17) != (*ctx).GetU64(0)) goto LFALSE_40;
            (*ctx).SetS32(4, 939786240);
            (*ctx).SetU64(31, 2838516);
            (*ctx).SetU64(4, (*ctx).GetU64(4) | 8607);
            sub_002E90C0(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        LFALSE_40:
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // The result stays in register 2; OnReturn receives the restored return address.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
