/*
 * Emulated MIPS routines that each run against one shared CpuContext and RAM image, with register
 * 29 as the stack pointer, register 31 as the return address, registers 4 to 7 as arguments,
 * register 2 as the result and register 0 as a constant zero. Every routine first calls
 * RuntimeDispatcher.CheckEntry with its entry address and finishes through OnReturn with the
 * address in register 31, and before each call it loads register 31 with the address after that
 * call. Two routines raise and lower a 32-bit count at offset 88 of an object, and two call code
 * through a table whose address is an object's first word. The rest turn small codes into values
 * through jump tables read from RAM, count bits, or wrap a single call, and none calls another
 * routine in this file directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// PS2 address: 0x001E26B8
        /// </summary>
        public static unsafe void sub_001E26B8(CpuContext* ctx, byte* ram)
        {
            // Takes an object in register 4, a selector in register 5 and an out pointer in
            // register 6. It returns 0 without a call when the out pointer is zero or the selector
            // matches neither accepted value. Otherwise it calls through the object's table,
            // stores the object pointer at the out location and returns 1. When CheckEntry returns
            // true, the body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x001E26B8u, ctx, ram)) return;
            // Reserves 48 bytes: registers 16 and 17 are saved at offsets 32 and 16 and the return
            // address at offset 0, because this routine uses both registers to hold pointers
            // across the indirect call.
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Register 16 keeps the object pointer and register 17 the out pointer, so both are
            // still available after the call below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            // The out pointer is tested before register 2 is cleared, so a zero out pointer goes
            // straight to the epilogue with a result of 0.
            bool branch = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(branch)) {
            // Register 2 now holds 1, the first accepted selector; a match reads the object's
            // first word as the table address.
            ctx->SetS32(2, 1);
            if (ctx->GetU64(5) == ctx->GetU64(2)) {
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            } else {
            // Builds the second accepted selector by ORing 30838 into 1810956288; any other
            // selector clears the result to 0 and jumps to the epilogue.
            ctx->SetS32(2, 1810956288);
            ctx->SetU64(2, ctx->GetU64(2) | 30838ul);
            if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_001E2744;
            }
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            // In the table, the signed 16-bit value at offset 16 is added to the object pointer
            // and the word at offset 20 is the called address; an offset of -8, for example,
            // passes the object address minus 8 in register 4.
            ctx->SetS32(4, ((int)(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
            uint vtable_0x001e2714 = ctx->GetU32(2);
            // The return address points at the store that follows the call, so the called code
            // comes back there.
            ctx->SetU64(31, 1976072u /* 0x1E2708 */);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vtable_0x001e2714, ctx, ram);
            // After the call, the object pointer is written to the out location and the result is
            // set to 1, replacing whatever the call left in register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            ctx->SetS32(2, 1);
            }
            L_001E2744:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2728
        /// </summary>
        public static unsafe void sub_001E2728(CpuContext* ctx, byte* ram)
        {
            // Adds one to the 32-bit count at offset 88 of the object in register 4, stores it
            // back and leaves the new count in register 2 as the result.
            if (RuntimeDispatcher.CheckEntry(0x001E2728u, ctx, ram)) return;
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88u)));
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2738
        /// </summary>
        public static unsafe void sub_001E2738(CpuContext* ctx, byte* ram)
        {
            // Lowers the count at offset 88 of the object in register 4 and stores it back before
            // testing it. A non-zero count is returned as is. A count that reaches zero triggers a
            // call through the object's table, and the routine then returns 0.
            if (RuntimeDispatcher.CheckEntry(0x001E2738u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            // The object pointer is copied to register 6 because register 4 is reused for the
            // adjusted pointer passed to the indirect call.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 88u)));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            // The test uses the decremented value in register 2, and the store on the next line
            // happens on both paths.
            bool branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 88u, ctx->GetU32(2));
            if (!(branch)) {
            // A zero object pointer skips the indirect call but still returns 0; register 5 is set
            // to 3 first and is the second argument the call receives.
            bool branch2 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!(branch2)) {
            // The table address is the object's first word. The signed 16-bit value at offset 96
            // adjusts the object pointer and the word at offset 100 is the called address, laid
            // out like offsets 16 and 20 in sub_001E26B8.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(4, ((int)(((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u)))));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u)));
            uint vtable_0x001e26b4 = ctx->GetU32(3);
            ctx->SetU64(31, 1976176u /* 0x1E2770 */);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vtable_0x001e26b4, ctx, ram);
            }
            // Register 2 is cleared after the call, so a count that reaches zero returns 0
            // whatever the call returned.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Only the return address is saved in this frame; it is reloaded because the call path
            // overwrites register 31.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2780
        /// Calls: sub_001BE600
        /// </summary>
        public static unsafe void sub_001E2780(CpuContext* ctx, byte* ram)
        {
            // Passes every argument register unchanged to sub_001BE600 and returns whatever that
            // call leaves in register 2; the 16-byte frame only holds the return address across
            // the call.
            if (RuntimeDispatcher.CheckEntry(0x001E2780u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1976208u /* 0x1E2790 */);
            sub_001BE600(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E27A0
        /// Calls: sub_0019E1B8, sub_0019B630, sub_0047DC18, sub_0021D468, sub_0021D548
        /// </summary>
        public static unsafe void sub_001E27A0(CpuContext* ctx, byte* ram)
        {
            // Builds a value by XORing three inputs and repeats until sub_0021D468 returns zero
            // for it. It then passes that value to sub_0021D548 and returns it in register 2.
            if (RuntimeDispatcher.CheckEntry(0x001E27A0u, ctx, ram)) return;
            // Sets up an 80-byte frame: offsets 0 to 15 are a scratch buffer, offset 16 holds the
            // return address, and offsets 32, 48 and 64 hold registers 18, 17 and 16.
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Registers 18 and 17 both hold 5308416. In 32-bit arithmetic, adding 4294944412 to
            // that base wraps to subtracting 22884, so both loads below read the same word.
            ctx->SetS32(18, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            while (true) {
            ctx->SetU64(31, 1976264u /* 0x1E27C8 */);
            // Each pass hands the scratch buffer at the stack pointer to sub_0019E1B8, and the
            // buffer's first word is read back after the next two calls.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0019E1B8(ctx, ram);
            ctx->SetU64(31, 1976272u /* 0x1E27D0 */);
            sub_0019B630(ctx, ram);
            ctx->SetU64(31, 1976280u /* 0x1E27D8 */);
            // The result of sub_0019B630 is kept in register 16 because sub_0047DC18 overwrites
            // register 2.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0047DC18(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944412u)));
            // Mixes the buffer's first word, the result of sub_0047DC18 and the kept result of
            // sub_0019B630 by XOR; for example, 0x0F, 0xF0 and 0xFF give 0x00.
            ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
            ctx->SetU64(16, ctx->GetU64(16) ^ ctx->GetU64(3));
            ctx->SetU64(31, 1976304u /* 0x1E27F0 */);
            // sub_0021D468 gets the word below the base in register 4 and the mixed value in
            // register 5; a non-zero result starts another pass with fresh inputs.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0021D468(ctx, ram);
            bool branch3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Reloads the same word as the first argument for sub_0021D548 after the loop; on
            // another pass, register 4 is replaced at the top of the loop.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944412u)));
            if (!(branch3)) break;
            } // while
            ctx->SetU64(31, 1976320u /* 0x1E2800 */);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0021D548(ctx, ram);
            // The routine returns the mixed value the loop accepted, not the result of
            // sub_0021D548.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2830
        /// Calls: sub_00248B90, sub_00248CC0, sub_00248BE0
        /// </summary>
        public static unsafe void sub_001E2830(CpuContext* ctx, byte* ram)
        {
            // Uses a jump table in RAM to pick a case for a code in register 4 from 1 to 32. The
            // chosen case may call sub_00248B90, sub_00248CC0 and sub_00248BE0 in that order,
            // using a 16-byte buffer at the stack pointer. sub_00248CC0 gets the pointer that
            // arrived in register 5.
            if (RuntimeDispatcher.CheckEntry(0x001E2830u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            // Subtracting one before the unsigned test rejects code 0 as well as codes above 32:
            // code 0 gives -1, which compares as a huge unsigned number.
            ctx->SetS32(3, (ctx->GetS32(4) + -1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(2, (((ulong)ctx->GetU64(3) < (ulong)32ul) ? 1UL : 0UL));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            // The pointer from register 5 is kept in register 16 so it can still be the first
            // argument of sub_00248CC0 after sub_00248B90 runs.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            if (!(branch)) {
            // Table entries are 4 bytes long, start at 4980736 minus 31200 and are indexed by code
            // minus one; code 5, for example, reads the word 16 bytes past the start.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, ((int)(uint)(((uint)ctx->GetU32(3))) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + -31200));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint jmp_0x001e2864 = ctx->GetU32(4);
            if (jmp_0x001e2864 <= 1976436u) {
                switch (jmp_0x001e2864) {
                case 1976424: goto L_JMP_1E2868_1976424;
                case 1976436: goto L_JMP_1E2868_1976436;
                }
            } else {
                switch (jmp_0x001e2864) {
                case 1976448: goto L_JMP_1E2868_1976448;
                case 1976496: goto L_JMP_1E2868_1976496;
                case 1976536: goto L_JMP_1E2868_1976536;
                }
            }
            // An address read from the table that matches none of the five cases goes to
            // JumpIndirect, and this routine returns at once.
            RuntimeDispatcher.JumpIndirect(jmp_0x001e2864, ctx, ram); return;
            L_JMP_1E2868_1976424: goto L_JMP_1E28B4;
            L_JMP_1E2868_1976436: goto L_JMP_1E2888;
            L_JMP_1E2868_1976448: goto L_JMP_1E2898;
            L_JMP_1E2868_1976496: goto L_JMP_1E28C8;
            L_JMP_1E2868_1976536: goto L_JMP_1E28D0;
            // Three cases only choose the second argument of sub_00248B90, 2, 0 or 3, then share
            // one call sequence.
            L_JMP_1E28B4:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The flag is always 1, so this is a plain jump to the shared sequence once register 5
            // is set.
            int unconditional_3 = 1;
            ctx->SetS32(5, 2);
            if (unconditional_3 != 0) goto L_001E289C;
            L_JMP_1E2888:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            int unconditional_2 = 1;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (unconditional_2 != 0) goto L_001E289C;
            L_JMP_1E2898:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            L_001E289C:
            ctx->SetU64(31, 1976464u /* 0x1E2890 */);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00248B90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1976476u /* 0x1E289C */);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248CC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1976488u /* 0x1E28A8 */);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            int unconditional_4 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (unconditional_4 != 0) goto L_001E28F0;
            // This case runs the same three calls with 1 as the second argument, then continues to
            // the restore of register 16.
            L_JMP_1E28C8:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 1976512u /* 0x1E28C0 */);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00248B90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1976524u /* 0x1E28CC */);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248CC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1976536u /* 0x1E28D8 */);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            }
            // Reached from the last case, from the end of the case above, and from codes outside 1
            // to 32 without any call; register 16 is restored here.
            L_JMP_1E28D0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            L_001E28F0:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E28E8
        /// </summary>
        public static unsafe void sub_001E28E8(CpuContext* ctx, byte* ram)
        {
            // Uses a jump table to map a code in register 4 from 1 to 32. Matched cases return 1,
            // 2, 4 or 8, the code itself, or 0, and codes outside that range return 0.
            if (RuntimeDispatcher.CheckEntry(0x001E28E8u, ctx, ram)) return;
            // The code is copied to register 5 because register 4 is overwritten with the table
            // entry, and one case returns the code from this copy.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (ctx->GetS32(5) + -1));
            // As in sub_001E2830, subtracting one first makes code 0 fail the unsigned test along
            // with codes above 32.
            ctx->SetU64(2, (((ulong)ctx->GetU64(3) < (ulong)32ul) ? 1UL : 0UL));
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!(branch)) {
            ctx->SetS32(3, ((int)(uint)(((uint)ctx->GetU32(3))) << 2));
            // Entries are 4 bytes long, start at 4980736 minus 31072 and are indexed by code minus
            // one.
            ctx->SetS32(2, (ctx->GetS32(2) + -31072));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint jmp_0x001e2904 = ctx->GetU32(4);
            if (jmp_0x001e2904 <= 1976612u) {
                switch (jmp_0x001e2904) {
                case 1976596: goto L_JMP_1E2908_1976596;
                case 1976604: goto L_JMP_1E2908_1976604;
                case 1976612: goto L_JMP_1E2908_1976612;
                }
            } else {
                switch (jmp_0x001e2904) {
                case 1976620: goto L_JMP_1E2908_1976620;
                case 1976628: goto L_JMP_1E2908_1976628;
                case 1976636: goto L_JMP_1E2908_1976636;
                }
            }
            // A table entry that matches none of the six cases goes to JumpIndirect instead of
            // producing a result here.
            RuntimeDispatcher.JumpIndirect(jmp_0x001e2904, ctx, ram); return;
            L_JMP_1E2908_1976596: goto L_JMP_1E2954;
            L_JMP_1E2908_1976604: goto L_JMP_1E2974;
            L_JMP_1E2908_1976612: goto L_JMP_1E295C;
            L_JMP_1E2908_1976620: goto L_JMP_1E2964;
            L_JMP_1E2908_1976628: goto L_JMP_1E297C;
            L_JMP_1E2908_1976636: goto L_JMP_1E2984;
            L_JMP_1E2954:
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E295C:
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E2964:
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E2974:
            ctx->SetS32(2, 8);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E297C:
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            }
            // Both the out-of-range path and the last case return 0.
            L_JMP_1E2984:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2948
        /// </summary>
        public static unsafe void sub_001E2948(CpuContext* ctx, byte* ram)
        {
            // Uses a jump table to map a code in register 4 from 0 to 7 to 1, 2, 32 or 16, and
            // returns 1 for codes of 8 or more. The code is the index directly, so code 0 is a
            // valid entry.
            if (RuntimeDispatcher.CheckEntry(0x001E2948u, ctx, ram)) return;
            ctx->SetU64(2, (((ulong)ctx->GetU64(4) < (ulong)8ul) ? 1UL : 0UL));
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!(branch)) {
            ctx->SetS32(3, ((int)(uint)(((uint)ctx->GetU32(4))) << 2));
            // Entries are 4 bytes long and start at 4980736 minus 30944; code 3, for example,
            // reads the word 12 bytes past the start.
            ctx->SetS32(2, (ctx->GetS32(2) + -30944));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint jmp_0x001e2964 = ctx->GetU32(4);
            if (jmp_0x001e2964 <= 1976692u) {
                switch (jmp_0x001e2964) {
                case 1976684: goto L_JMP_1E2968_1976684;
                case 1976692: goto L_JMP_1E2968_1976692;
                }
            } else {
                switch (jmp_0x001e2964) {
                case 1976700: goto L_JMP_1E2968_1976700;
                case 1976708: goto L_JMP_1E2968_1976708;
                }
            }
            RuntimeDispatcher.JumpIndirect(jmp_0x001e2964, ctx, ram); return;
            L_JMP_1E2968_1976684: goto L_JMP_1E2998;
            L_JMP_1E2968_1976692: goto L_JMP_1E29A0;
            L_JMP_1E2968_1976700: goto L_JMP_1E29A8;
            L_JMP_1E2968_1976708: goto L_JMP_1E29B0;
            L_JMP_1E2998:
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29A0:
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29A8:
            ctx->SetS32(2, 32);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29B0:
            ctx->SetS32(2, 16);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            }
            // Codes of 8 or more fall back to a result of 1, not 0.
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2998
        /// </summary>
        public static unsafe void sub_001E2998(CpuContext* ctx, byte* ram)
        {
            // Maps a code in register 4 from 0 to 7 through a table at 4980736 minus 30912 to one
            // of 1, 2, 4, 8, 16 or 32, and returns 0 for codes of 8 or more.
            if (RuntimeDispatcher.CheckEntry(0x001E2998u, ctx, ram)) return;
            ctx->SetU64(2, (((ulong)ctx->GetU64(4) < (ulong)8ul) ? 1UL : 0UL));
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!(branch)) {
            ctx->SetS32(3, ((int)(uint)(((uint)ctx->GetU32(4))) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + -30912));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint jmp_0x001e29b4 = ctx->GetU32(4);
            if (jmp_0x001e29b4 <= 1976780u) {
                switch (jmp_0x001e29b4) {
                // Cases are ordered by entry address, not by result: the three lower addresses
                // return 2, 8 and 1, and the three higher ones return 4, 16 and 32.
                case 1976764: goto L_JMP_1E29B8_1976764;
                case 1976772: goto L_JMP_1E29B8_1976772;
                case 1976780: goto L_JMP_1E29B8_1976780;
                }
            } else {
                switch (jmp_0x001e29b4) {
                case 1976788: goto L_JMP_1E29B8_1976788;
                case 1976796: goto L_JMP_1E29B8_1976796;
                case 1976804: goto L_JMP_1E29B8_1976804;
                }
            }
            RuntimeDispatcher.JumpIndirect(jmp_0x001e29b4, ctx, ram); return;
            L_JMP_1E29B8_1976764: goto L_JMP_1E29E8;
            L_JMP_1E29B8_1976772: goto L_JMP_1E29F0;
            L_JMP_1E29B8_1976780: goto L_JMP_1E29F8;
            L_JMP_1E29B8_1976788: goto L_JMP_1E29D0;
            L_JMP_1E29B8_1976796: goto L_JMP_1E29D8;
            L_JMP_1E29B8_1976804: goto L_JMP_1E29E0;
            L_JMP_1E29E8:
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29F0:
            ctx->SetS32(2, 8);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29F8:
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29D0:
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29D8:
            ctx->SetS32(2, 16);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            L_JMP_1E29E0:
            ctx->SetS32(2, 32);
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
            return;
            }
            // Codes of 8 or more return 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E29F8
        /// </summary>
        public static unsafe void sub_001E29F8(CpuContext* ctx, byte* ram)
        {
            // Counts the trailing zero bits of register 4, up to 8. A code in register 5 below 5
            // then adds 1, adds 2 or adds nothing through a jump table, and the total is returned
            // in register 2.
            if (RuntimeDispatcher.CheckEntry(0x001E29F8u, ctx, ram)) return;
            // The low bit XOR 1 is non-zero only when that bit is clear, so an odd input skips the
            // loop with a count of 0.
            ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 6 starts at 255 and is halved on each pass, reaching 0 after 8 passes; this
            // caps the count at 8, even for an input of 0.
            ctx->SetS32(6, 255);
            if (!(branch)) {
            // Shifts are arithmetic on the 32-bit value. For input 4 (binary 100), the loop body
            // runs twice and stops when a set bit reaches bit 0, giving a count of 2.
            ctx->SetS32(4, ctx->GetS32(4) >> 1);
            while (true) {
            ctx->SetS32(7, (ctx->GetS32(7) + 1));
            ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool branch2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(6) >> 1);
            if (branch2 || ctx->GetU64(6) == ctx->GetU64(0))
                break;
            ctx->SetS32(4, ctx->GetS32(4) >> 1);
            } // while
            }
            // Codes of 5 or more leave the count unchanged; smaller codes read the 4-byte entry at
            // 4980736 minus 30880 plus four times the code.
            ctx->SetU64(2, (((ulong)ctx->GetU64(5) < (ulong)5ul) ? 1UL : 0UL));
            bool branch3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!(branch3)) {
            ctx->SetS32(3, ((int)(uint)(((uint)ctx->GetU32(5))) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + -30880));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint jmp_0x001e2a50 = ctx->GetU32(4);
            // Of the matched entries, one adds 1, one adds 2 and one adds nothing; any other entry
            // goes to JumpIndirect and the routine returns at once.
            switch (jmp_0x001e2a50) {
            case 1976912: goto L_JMP_1E2A54_1976912;
            case 1976920: goto L_JMP_1E2A54_1976920;
            case 1976924: goto L_JMP_1E2A54_1976924;
            }
            RuntimeDispatcher.JumpIndirect(jmp_0x001e2a50, ctx, ram); return;
            L_JMP_1E2A54_1976912: goto L_JMP_1E2A48_1976912;
            L_JMP_1E2A54_1976920: goto L_JMP_1E2A68;
            L_JMP_1E2A54_1976924: goto L_JMP_1E2A50_1976924;
            L_JMP_1E2A48_1976912:
            int unconditional_1 = 1;
            ctx->SetS32(7, (ctx->GetS32(7) + 1));
            if (unconditional_1 != 0) goto L_JMP_1E2A50_1976924;
            L_JMP_1E2A68:
            ctx->SetS32(7, (ctx->GetS32(7) + 2));
            L_JMP_1E2A50_1976924:
            ;
            }
            ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2A70
        /// </summary>
        public static unsafe void sub_001E2A70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2A70u, ctx, ram)) return;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool branch = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(branch)) {
            while (true) {
            // Each pass clears the lowest set bit with x AND (x - 1) and counts it in register 5.
            // For 12 (binary 1100), the passes leave 8 then 0, so the count is 2. An input of 0
            // skips the loop with a count of 0.
            ctx->SetS32(2, (ctx->GetS32(3) + -1));
            ctx->SetU64(3, ctx->GetU64(3) & (ulong)ctx->GetU64(2));
            bool branch1 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            if (!(branch1)) break;
            } // while
            }
            ctx->SetS32(2, 1);
            // Only a count of exactly 1 reaches the range test; any other count returns register
            // 3, which was cleared to 0.
            bool branch2 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(branch2)) {
            ctx->SetS32(2, 32);
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            // A value above 32 in a signed comparison, such as 64 with its single bit, replaces
            // the result 1 with 0. For non-negative inputs, only 1, 2, 4, 8, 16 and 32 return 1.
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4)) ? 1UL : 0UL);
            if (ctx->GetU64(2) != 0)
            ctx->SetU64(3, ctx->GetU64(0));
            }
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2AC0
        /// Calls: sub_0047C480
        /// </summary>
        public static unsafe void sub_001E2AC0(CpuContext* ctx, byte* ram)
        {
            // Calls sub_0047C480 with the pointer from register 4, 0 and 56 as its three
            // arguments, and returns that same pointer. The pointer is kept in register 16, so the
            // result does not depend on what the call leaves in registers 2 or 4.
            if (RuntimeDispatcher.CheckEntry(0x001E2AC0u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            ctx->SetS32(6, 56);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1977052u /* 0x1E2ADC */);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0047C480(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2AF0
        /// Calls: sub_00463750
        /// </summary>
        public static unsafe void sub_001E2AF0(CpuContext* ctx, byte* ram)
        {
            // Calls sub_00463750 with the pointer from register 4, the caller's register 5
            // unchanged and 56 as the third argument, then returns the pointer kept in register
            // 16.
            if (RuntimeDispatcher.CheckEntry(0x001E2AF0u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            ctx->SetS32(6, 56);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1977096u /* 0x1E2B08 */);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }


        /// <summary>
        /// PS2 address: 0x001E2B20
        /// Calls: sub_003C0480
        /// </summary>
        public static unsafe void sub_001E2B20(CpuContext* ctx, byte* ram)
        {
            // Calls sub_003C0480 only when bit 0 of register 5 is set, passing register 4
            // unchanged and register 5 masked to that bit, so the callee sees 1. When the bit is
            // clear, nothing is called and register 2 keeps the caller's value.
            if (RuntimeDispatcher.CheckEntry(0x001E2B20u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetU64(5, ctx->GetU64(5) & 1ul);
            bool branch = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!(branch)) {
            ctx->SetU64(31, 1977144u /* 0x1E2B38 */);
            sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        }
}
