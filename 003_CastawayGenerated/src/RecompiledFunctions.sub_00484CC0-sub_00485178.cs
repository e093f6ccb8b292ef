using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled MIPS functions.
    /// Each function was statically recompiled to C#.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// RecompiledFunction at 0x00484CC0.
        /// </summary>
        public static unsafe void sub_00484CC0(CpuContext* ctx, byte* ram)
        {
            // Function entry
            if (RuntimeDispatcher.CheckEntry((uint)0x00484CC0, ctx, ram)) return;

            // 0x00484CC0: DADDIU r29, r29, -0x60
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -96)));
            // 0x00484CC4: SD r31, 80(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 80)), ctx->GetU64(31));
            // 0x00484CC8: SD r20, 64(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 64)), ctx->GetU64(20));
            // 0x00484CCC: SD r19, 48(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 48)), ctx->GetU64(19));
            // 0x00484CD0: SD r18, 32(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 32)), ctx->GetU64(18));
            // 0x00484CD4: SD r17, 16(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(17));
            // 0x00484CD8: JAL 0x004894F0
            ctx->SetU64(31, 0x00484CE0UL);
            // 0x00484CDC: SD r16, 0(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU64(16));
            // The delay-slot store of r16 runs before this call, so all six saved registers are on
            // the stack by then.
            sub_004894F0(ctx, ram);

            // 0x00484CE0: LUI r10, 0x004A
            ctx->SetS32(10, (int)((0x004A << 16)));
            // 0x00484CE4: LW r2, 0x53d8(r10)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(10) + 21464)))));
            // 0x00484CE8: BNE r2, r0
            // 0x00484CEC: LUI r19, 0x005B
            ctx->SetS32(19, (int)((0x005B << 16)));
            // The word at 0x004A53D8 is the set-up flag; it is set to 1 below and cleared by
            // sub_00484F40. When it is already set, all set-up is skipped. The saved registers are
            // restored and the frame popped before the jump, so sub_00489540 returns straight to
            // this routine's caller. The r19 loaded in the delay slot is overwritten by the
            // restore.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // LD r31, 80(r29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
                // LD r20, 64(r29)
                ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
                // LD r19, 48(r29)
                ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
                // LD r18, 32(r29)
                ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
                // LD r17, 16(r29)
                ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
                // LD r16, 0(r29)
                ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
                // DADDIU r29, r29, 0x60
                ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
                // J 0x00489540
                sub_00489540(ctx, ram);
                // The jump does not come back; returning keeps the set-up below from running.
                return;
            }
            // LUI r5, 0x005B
            ctx->SetS32(5, (int)((0x005B << 16)));
            // LUI r2, 0x2000
            ctx->SetS32(2, (int)((0x2000 << 16)));
            // ADDIU r5, r5, 0x0780
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 1920)));
            // ADDIU r6, r19, 0x0700
            ctx->SetS32(6, (int)((ctx->GetS32(19) + 1792)));
            // LUI r18, 0x005B
            ctx->SetS32(18, (int)((0x005B << 16)));
            // OR r5, r5, r2
            ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(2)));
            // OR r6, r6, r2
            ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(2)));
            // ADDIU r3, r0, 0x0001
            ctx->SetS32(3, (int)((ctx->GetU32(0) + 1)));
            // LUI r9, 0x005B
            ctx->SetS32(9, (int)((0x005B << 16)));
            // LUI r4, 0x005B
            ctx->SetS32(4, (int)((0x005B << 16)));
            // ADDIU r2, r18, 0x07d8
            ctx->SetS32(2, (int)((ctx->GetS32(18) + 2008)));
            // SW r3, 0x53d8(r10)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(10) + 21464)), ctx->GetU32(3));
            // ADDIU r4, r4, 0x0980
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 2432)));
            // ADDIU r8, r9, 0x0800
            ctx->SetS32(8, (int)((ctx->GetS32(9) + 2048)));
            // SW r6, 0x07d8(r18)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18) + 2008)), ctx->GetU32(6));
            // ORI r7, r0, 0x0020
            ctx->SetS32(7, (int)((ctx->GetU32(0) | 32)));
            // SW r4, 0x001c(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 28)), ctx->GetU32(4));
            // DADDU r3, r8, r0
            ctx->SetU64(3, (ctx->GetU64(8) + ctx->GetU64(0)));
            // SW r5, 0x0004(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(5));
            // SW r7, 0x0010(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 16)), ctx->GetU32(7));
            // ADDIU r4, r3, 0x0180
            ctx->SetS32(4, (int)((ctx->GetS32(3) + 384)));
            // SW r0, 0x0008(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 8)), ctx->GetU32(0));
            // LUI r20, 0x005B
            ctx->SetS32(20, (int)((0x005B << 16)));
            // SW r8, 0x000c(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 12)), ctx->GetU32(8));
            // SW r0, 0x0014(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 20)), ctx->GetU32(0));
            // SW r0, 0x0018(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 24)), ctx->GetU32(0));

            // The block at 0x005B07D8 now holds the following fields. +0 = 0x205B0700 and +4 =
            // 0x205B0780. +8 = 0, +0xC = 0x005B0800 and +0x10 = 32. +0x14 = 0, +0x18 = 0 and +0x1C
            // = 0x005B0980. The loop clears words 0 and 4 of each 12-byte entry from 0x005B0800 up
            // to 0x005B0980, giving 0x180 / 12 = 32 entries, and word 8 is untouched. It must run
            // before entries 0 and 1 are filled in below, or it would wipe them.
            do
            {
                // SW r0, 0x0000(r3)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3))), ctx->GetU32(0));
                // SW r0, 0x0004(r3)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 4)), ctx->GetU32(0));
                // DADDIU r3, r3, 0x0c
                ctx->SetS32(3, (int)((ctx->GetS32(3) + 12)));
                // SLT r2, r3, r4
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0UL);
            } while (ctx->GetU64(2) != ctx->GetU64(0));

            // 0x00484DA4: LUI r2, 0x005B
            ctx->SetS32(2, (int)((0x005B << 16)));
            // 0x00484DA8: ADDIU r16, r0, 0x001f
            ctx->SetS32(16, (int)((ctx->GetU32(0) + 31)));
            // 0x00484DAC: ADDIU r2, r2, 0x0980
            ctx->SetS32(2, (int)((ctx->GetS32(2) + 2432)));
            // 0x00484DB0: ADDIU r2, r2, 0x007c
            ctx->SetS32(2, (int)((ctx->GetS32(2) + 124)));

            // This loop clears the 32 words from 0x005B09FC down to 0x005B0980, the area named at
            // +0x1C. The counter runs from 31 down to 0. r2 steps in the delay slot, so it also
            // moves on the last pass and ends at 0x005B097C.
            do
            {
                // 0x00484DB4: SW r0, 0x0000(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
                // 0x00484DB8: ADDIU r16, r16, -0x0001
                ctx->SetS32(16, (int)((ctx->GetS32(16) + -1)));
                // 0x00484DBC: BGEZ r16, 0x00484DB4
                // 0x00484DC0: ADDIU r2, r2, -0x0004
                ctx->SetS32(2, (int)((ctx->GetS32(2) + -4)));
            } while (ctx->GetS64(16) >= 0);

            // 0x00484DC4: LUI r2, 0x0048
            ctx->SetS32(2, (int)((0x0048 << 16)));
            // 0x00484DC8: LUI r3, 0x0048
            ctx->SetS32(3, (int)((0x0048 << 16)));
            // 0x00484DCC: ADDIU r2, r2, 0x4c88
            ctx->SetS32(2, (int)((ctx->GetS32(2) + 19592)));
            // 0x00484DD0: ADDIU r4, r9, 0x0800
            ctx->SetS32(4, (int)((ctx->GetS32(9) + 2048)));
            // 0x00484DD4: ADDIU r3, r3, 0x4c68
            ctx->SetS32(3, (int)((ctx->GetS32(3) + 19560)));
            // 0x00484DD8: ADDIU r17, r18, 0x07d8
            ctx->SetS32(17, (int)((ctx->GetS32(18) + 2008)));

            // 0x00484DDC: SW r2, 0x0800(r9)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 2048)), ctx->GetU32(2));
            // 0x00484DE0: ORI r16, r0, 0x0020
            ctx->SetS32(16, (int)((ctx->GetU32(0) | 32)));
            // 0x00484DE4: SW r3, 0x000c(r4)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 12)), ctx->GetU32(3));
            // 0x00484DE8: SW r17, 0x0010(r4)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 16)), ctx->GetU32(17));
            // 0x00484DEC: JAL 0x00489540
            ctx->SetU64(31, 0x00484DF4UL);
            // 0x00484DF0: SW r17, 0x0004(r4)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 4)), ctx->GetU32(17));
            // Entry 0 of the table now holds {0x00484C88, 0x005B07D8}, its second word stored in
            // the delay slot. Entry 1 holds {0x00484C68, 0x005B07D8}. r4 = 0x005B0800 is passed
            // on.
            sub_00489540(ctx, ram);

            // 0x00484DF4: JAL 0x004827E0
            ctx->SetU64(31, 0x00484DFCUL);
            // 0x00484DF8: DADDU r4, r0, r0
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            // r4 = 0 is set in the delay slot, so sub_004827E0 gets 0.
            sub_004827E0(ctx, ram);
            // 0x00484DFC: LUI r2, 0x1000
            ctx->SetS32(2, (int)((0x1000 << 16)));
            // 0x00484E00: ORI r2, r2, 0xe010
            ctx->SetU64(2, (ctx->GetU64(2) | 57360));
            // 0x00484E04: LW r3, 0x0000(r2)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            // 0x00484E08: ANDI r3, r3, 0x0020
            ctx->SetU64(3, (ctx->GetU64(3) & 32));
            // 0x00484E0C: BEQ r3, r0, 0x00484E20
            // 0x00484E10: LUI r2, 0x1000
            ctx->SetS32(2, (int)((0x1000 << 16)));
            // Bit 0x20 of the word at 0x1000E010 decides whether 32 is written to 0x1004E010. That
            // address comes from 0x10050000 plus 0xFFFFE010, which wraps in 32 bits. r16 has held
            // the 32 since 0x00484DE0. That relies on the calls above keeping r16, which the MIPS
            // convention treats as callee-saved. r2 ends as 0x10000000 on both paths, so the next
            // address is 0x1000C000.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // 0x00484E14: LUI r1, 0x1005
                ctx->SetS32(1, (int)((0x1005 << 16)));
                // 0x00484E18: SW r16, -0x1ff0(r1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(1) + 4294959120)), ctx->GetU32(16));
                // 0x00484E1C: LUI r2, 0x1000
                ctx->SetS32(2, (int)((0x1000 << 16)));
            }

            // 0x00484E20: ORI r2, r2, 0xc000
            ctx->SetU64(2, (ctx->GetU64(2) | 49152));
            // 0x00484E24: LW r3, 0x0000(r2)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            // 0x00484E28: ANDI r3, r3, 0x0100
            ctx->SetU64(3, (ctx->GetU64(3) & 256));
            // 0x00484E2C: BNE r3, r0, 0x00484E3C
            // 0x00484E30: LUI r5, 0x0048
            ctx->SetS32(5, (int)((0x0048 << 16)));
            // When bit 0x100 of the word at 0x1000C000 is clear, sub_00482940 is called. r5 is set
            // again after that call because the call may change it. Either way r5 is 0x00480000
            // before 0x51F8 is added.
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                // 0x00484E34: JAL 0x00482940
                ctx->SetU64(31, 0x00484E3CUL);
                sub_00482940(ctx, ram);
                // 0x00484E38: LUI r5, 0x0048
                ctx->SetS32(5, (int)((0x0048 << 16)));
            }

            // 0x00484E3C: ORI r4, r0, 0x0005
            ctx->SetS32(4, (int)((ctx->GetU32(0) + 5)));
            // 0x00484E40: ADDIU r5, r5, 0x51f8
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 20984)));
            // 0x00484E48: JAL 0x00482270
            ctx->SetU64(31, 0x00484E50UL);
            // 0x00484E4C: DADDU r6, r0, r0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_00482270 is called with r4 = 5, r5 = 0x004851F8 and r6 = 0.
            sub_00482270(ctx, ram);
            // 0x00484E50: LUI r3, 0x005B
            ctx->SetS32(3, (int)((0x005B << 16)));
            // 0x00484E54: ORI r4, r0, 0x0005
            ctx->SetS32(4, (int)((ctx->GetU32(0) + 5)));
            // 0x00484E58: JAL 0x00483010
            ctx->SetU64(31, 0x00484E60UL);
            // 0x00484E5C: SW r2, 0x07d4(r3)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 2004)), ctx->GetU32(2));
            // The r2 that sub_00482270 returned is stored at 0x005B07D4 in the delay slot, before
            // sub_00483010(5) runs. sub_00484F40 passes that same word to sub_00482290.
            sub_00483010(ctx, ram);

            // 0x00484E60: LUI r4, 0x8000
            ctx->SetS32(4, (int)((0x8000 << 16)));
            // 0x00484E64: JAL 0x00482970
            ctx->SetU64(31, 0x00484E6CUL);
            // r4 = 0x80000000, which SetS32 sign-extends to 64 bits. The result is stored at
            // 0x005B07E0 on both paths, and sub_00485040 copies that word into its records.
            sub_00482970(ctx, ram);
            // 0x00484E6C: BEQ r2, r0, 0x00484EB4
            // 0x00484E70: SW r2, 0x0008(r17)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 8)), ctx->GetU32(2));
            // A nonzero result ends set-up here. 0x005B0700 is stored at 0x005B07D0 and the frame
            // is popped. Control then passes to sub_00485178 with r4 = 0x80000000, r5 =
            // 0x005B07C0, r6 = 20 and r7 to r9 = 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 0x00484E74: ADDIU r5, r20, 0x07c0
                ctx->SetS32(5, (int)((ctx->GetS32(20) + 1984)));
                // 0x00484E78: ADDIU r2, r19, 0x0700
                ctx->SetS32(2, (int)((ctx->GetS32(19) + 1792)));
                // 0x00484E7C: LD r31, 80(r29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
                // 0x00484E80: LUI r4, 0x8000
                ctx->SetS32(4, (int)((0x8000 << 16)));
                // 0x00484E84: LD r20, 64(r29)
                ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
                // 0x00484E88: ORI r6, r0, 0x0014
                ctx->SetS32(6, (int)((ctx->GetU32(0) | 20)));
                // 0x00484E8C: LD r19, 48(r29)
                ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
                // 0x00484E90: DADDU r7, r0, r0
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                // 0x00484E94: LD r18, 32(r29)
                ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
                // 0x00484E98: DADDU r8, r0, r0
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                // 0x00484E9C: LD r17, 16(r29)
                ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
                // 0x00484EA0: DADDU r9, r0, r0
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                // 0x00484EA4: LD r16, 0(r29)
                ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
                // 0x00484EA8: SW r2, 0x0010(r5)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + 16)), ctx->GetU32(2));
                // 0x00484EAC: J 0x00485178
                // 0x00484EB0: DADDIU r29, r29, 0x60
                ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
                // No return address is set, so the r31 restored above carries the caller's return
                // to sub_00485178.
                sub_00485178(ctx, ram);
                return;
            }

            // 0x00484EB4: LUI r16, 0x0002
            ctx->SetS32(16, (int)((0x0002 << 16)));

            // This loop spins with no limit until sub_00482970(4) returns a value with bit 0x20000
            // set. The r4 = 2 in the branch delay slot is overwritten by r4 = 4 before each
            // further call. It only takes effect for the call after the loop.
            do
            {
                // 0x00484EB8: JAL 0x00482970
                ctx->SetU64(31, 0x00484EC0UL);
                // 0x00484EBC: ORI r4, r0, 0x0004
                ctx->SetS32(4, (int)((ctx->GetU32(0) + 4)));
                sub_00482970(ctx, ram);
                // 0x00484EC0: AND r2, r2, r16
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(16)));
                // 0x00484EC4: BEQ r2, r0, 0x00484EB8
                // 0x00484EC8: ORI r4, r0, 0x0002
                ctx->SetS32(4, (int)((ctx->GetU32(0) + 2)));
            } while (ctx->GetU64(2) == ctx->GetU64(0));

            // 0x00484ECC: JAL 0x00482970
            ctx->SetU64(31, 0x00484ED4UL);
            // 0x00484ED0: ADDIU r16, r18, 0x07d8
            ctx->SetS32(16, (int)((ctx->GetS32(18) + 2008)));
            // r4 = 2 comes from the loop's last delay slot, and r16 = 0x005B07D8 is set in this
            // call's delay slot. The result replaces the word at 0x005B07E0.
            sub_00482970(ctx, ram);
            // 0x00484ED4: SW r2, 0x0008(r16)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 8)), ctx->GetU32(2));

            // 0x00484ED8: LUI r4, 0x8000
            ctx->SetS32(4, (int)((0x8000 << 16)));
            // 0x00484EDC: JAL 0x00482960
            ctx->SetU64(31, 0x00484EE4UL);
            // 0x00484EE0: DADDU r5, r2, r0
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            // sub_00482960 is called with r4 = 0x80000000 and r5 = the word just stored at
            // 0x005B07E0.
            sub_00482960(ctx, ram);

            // 0x00484EE4: LUI r4, 0x8000
            ctx->SetS32(4, (int)((0x8000 << 16)));
            // 0x00484EE8: DADDU r5, r16, r0
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // 0x00484EEC: JAL 0x00482960
            ctx->SetU64(31, 0x00484EF4UL);
            // 0x00484EF0: ORI r4, r4, 0x0001
            ctx->SetU64(4, (ctx->GetU64(4) | 1));
            // sub_00482960 is called with r4 = 0x80000001, its low bit set in the delay slot, and
            // r5 = 0x005B07D8.
            sub_00482960(ctx, ram);

            // 0x00484EF4: ADDIU r3, r20, 0x07c0
            ctx->SetS32(3, (int)((ctx->GetS32(20) + 1984)));
            // 0x00484EF8: ADDIU r2, r19, 0x0700
            ctx->SetS32(2, (int)((ctx->GetS32(19) + 1792)));
            // 0x00484EFC: LUI r4, 0x8000
            ctx->SetS32(4, (int)((0x8000 << 16)));
            // 0x00484F00: LD r31, 80(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
            // 0x00484F04: LD r20, 64(r29)
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
            // 0x00484F08: DADDU r5, r3, r0
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            // 0x00484F0C: LD r19, 48(r29)
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
            // 0x00484F10: ORI r4, r4, 0x0002
            ctx->SetU64(4, (ctx->GetU64(4) | 2));
            // 0x00484F14: LD r18, 32(r29)
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
            // 0x00484F18: ORI r6, r0, 0x0014
            ctx->SetS32(6, (int)((ctx->GetU32(0) | 20)));
            // 0x00484F1C: LD r17, 16(r29)
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
            // 0x00484F20: DADDU r7, r0, r0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 0x00484F24: LD r16, 0(r29)
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            // 0x00484F28: DADDU r8, r0, r0
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 0x00484F2C: SW r2, 0x0010(r3)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 16)), ctx->GetU32(2));
            // 0x00484F30: DADDU r9, r0, r0
            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 0x00484F34: SW r0, 0x000c(r3)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 12)), ctx->GetU32(0));
            // 0x00484F38: J 0x00485178
            // 0x00484F3C: DADDIU r29, r29, 0x60
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
            // This is the same tail as the early exit, except that r4 = 0x80000002 and the word at
            // 0x005B07CC is also cleared.
            sub_00485178(ctx, ram);
        }

        /// <summary>
        /// RecompiledFunction at 0x00484F40.
        /// </summary>
        public static unsafe void sub_00484F40(CpuContext* ctx, byte* ram)
        {
            // Function entry
            if (RuntimeDispatcher.CheckEntry((uint)0x00484F40, ctx, ram)) return;

            // 0x00484F40: DADDIU r29, r29, -0x10
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
            // 0x00484F44: SD r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU64(31));
            // 0x00484F48: JAL 0x00482FA8
            ctx->SetU64(31, 0x00484F50UL);
            // 0x00484F4C: ORI r4, r0, 0x0005
            ctx->SetS32(4, (int)((ctx->GetU32(0) + 5)));
            // r4 = 5 is set in the delay slot.
            sub_00482FA8(ctx, ram);

            // 0x00484F50: LUI r3, 0x005B
            ctx->SetS32(3, (int)((0x005B << 16)));
            // 0x00484F54: ORI r4, r0, 0x0005
            ctx->SetS32(4, (int)((ctx->GetU32(0) + 5)));
            // 0x00484F58: JAL 0x00482290
            ctx->SetU64(31, 0x00484F60UL);
            // 0x00484F5C: LW r5, 0x07d4(r3)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 2004)))));
            // r5 is the word that sub_00484CC0 stored at 0x005B07D4. After this call the flag at
            // 0x004A53D8 is cleared, so the next sub_00484CC0 runs its full set-up again.
            sub_00482290(ctx, ram);

            // 0x00484F60: LUI r3, 0x004A
            ctx->SetS32(3, (int)((0x004A << 16)));
            // 0x00484F64: LD r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            // 0x00484F68: SW r0, 0x53d8(r3)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 21464)), ctx->GetU32(0));
            // 0x00484F70: DADDIU r29, r29, 0x10
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
        // Function return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        }

        /// <summary>
        /// RecompiledFunction at 0x00484F78.
        /// </summary>
        public static unsafe void sub_00484F78(CpuContext* ctx, byte* ram)
        {
            // Function entry
            if (RuntimeDispatcher.CheckEntry((uint)0x00484F78, ctx, ram)) return;

            // 0x00484F78: DADDU r2, r4, r0
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x00484F7C: BGEZ r2, 0x00484FBC
            // 0x00484F80: DADDU r7, r5, r0
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            // A negative index, meaning bit 31 set in the sign-extended register, has bit 31
            // masked off and uses the base word at 0x005B07E4. A non-negative index uses the base
            // word at 0x005B07EC. Entries are 12 bytes, so index 0x80000003 becomes 3 and the
            // entry sits at base + 36. The product is kept to 32 bits. The entry gets r5 at +0, r6
            // at +4 and r28 at +8. Both paths reload the base into r2 so the shared tail can
            // rebuild the entry address from the offset still in r3.
            if (ctx->GetS64(2) < 0) {
                // 0x00484F84: LUI r3, 0x7fff
                ctx->SetS32(3, (int)((0x7fff << 16)));
                // 0x00484F88: ORI r5, r0, 0x000c
                ctx->SetS32(5, (int)((ctx->GetU32(0) + 12)));
                // 0x00484F8C: ORI r3, r3, 0xffff
                ctx->SetU64(3, (ctx->GetU64(3) | 65535));
                // 0x00484F90: LUI r4, 0x005B
                ctx->SetS32(4, (int)((0x005B << 16)));
                // 0x00484F94: AND r3, r2, r3
                ctx->SetU64(3, (ctx->GetU64(2) & ctx->GetU64(3)));
                // 0x00484F98: ADDIU r4, r4, 0x07d8
                ctx->SetS32(4, (int)((ctx->GetS32(4) + 2008)));
                // 0x00484F9C: MULT r3, r3, r5
                { long result_mul = (long)ctx->GetS32(3) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)result_mul; ctx->HI = (ulong)(int)(result_mul >> 32); ctx->SetS32(3, (int)result_mul); }
                // 0x00484FA0: LW r2, 0x000c(r4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 12)))));
                // 0x00484FA4: DADDU r2, r3, r2
                ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                // 0x00484FA8: SW r6, 0x0004(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(6));
                // 0x00484FAC: SW r7, 0x0000(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(7));
                // 0x00484FB0: DADDU r5, r28, r0
                ctx->SetU64(5, (ctx->GetU64(28) + ctx->GetU64(0)));
                // 0x00484FB4: J 0x00484FE4
                // 0x00484FB8: LW r2, 0x000c(r4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 12)))));
            }
            else
            {
                // 0x00484FBC: ORI r3, r0, 0x000c
                ctx->SetS32(3, (int)((ctx->GetU32(0) + 12)));
                // 0x00484FC0: LUI r4, 0x005B
                ctx->SetS32(4, (int)((0x005B << 16)));
                // 0x00484FC4: MULT r3, r2, r3
                { long result_mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)result_mul; ctx->HI = (ulong)(int)(result_mul >> 32); ctx->SetS32(3, (int)result_mul); }
                // 0x00484FC8: ADDIU r4, r4, 0x07d8
                ctx->SetS32(4, (int)((ctx->GetS32(4) + 2008)));
                // 0x00484FCC: LW r2, 0x0014(r4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 20)))));
                // 0x00484FD0: DADDU r2, r3, r2
                ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                // 0x00484FD4: SW r6, 0x0004(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(6));
                // 0x00484FD8: SW r7, 0x0000(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(7));
                // 0x00484FDC: DADDU r5, r28, r0
                ctx->SetU64(5, (ctx->GetU64(28) + ctx->GetU64(0)));
                // 0x00484FE0: LW r2, 0x0014(r4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 20)))));
            }

            // 0x00484FE4: DADDU r3, r3, r2
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            // 0x00484FEC: SW r5, 0x0008(r3)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 8)), ctx->GetU32(5));
        // Function return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        }

        /// <summary>
        /// RecompiledFunction at 0x00484FF0.
        /// </summary>
        public static unsafe void sub_00484FF0(CpuContext* ctx, byte* ram)
        {
            // Function entry
            if (RuntimeDispatcher.CheckEntry((uint)0x00484FF0, ctx, ram)) return;

            // 0x00484FF0: DADDU r6, r4, r0
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x00484FF4: BGEZ r6, 0x00485024
            // 0x00484FF8: ORI r2, r0, 0x000c
            ctx->SetS32(2, (int)((ctx->GetU32(0) + 12)));
            // Same index rule: a negative index is masked to 31 bits and used with the base word
            // at 0x005B07E4, otherwise the base word at 0x005B07EC is used. Index 5 clears the
            // word at base + 60. Only word 0 of the entry is cleared; words 4 and 8 stay as they
            // are. The 12 loaded into r2 in the delay slot serves the non-negative path. The
            // negative path needs r5 = 12 because it reuses r2 for the mask.
            if (ctx->GetS64(6) < 0) {
                // 0x00484FFC: LUI r2, 0x7fff
                ctx->SetS32(2, (int)((0x7fff << 16)));
                // 0x00485000: ORI r5, r0, 0x000c
                ctx->SetS32(5, (int)((ctx->GetU32(0) + 12)));
                // 0x00485004: ORI r2, r2, 0xffff
                ctx->SetU64(2, (ctx->GetU64(2) | 65535));
                // 0x00485008: LUI r3, 0x005B
                ctx->SetS32(3, (int)((0x005B << 16)));
                // 0x0048500C: AND r2, r6, r2
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                // 0x00485010: LW r4, 0x07e4(r3)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 2020)))));
                // 0x00485014: MULT r2, r2, r5
                { long result_mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)result_mul; ctx->HI = (ulong)(int)(result_mul >> 32); ctx->SetS32(2, (int)result_mul); }
                // 0x00485018: DADDU r2, r2, r4
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                // 0x00485020: SW r0, 0x0000(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
            // Function return
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

                // Returning here keeps the negative path from also running the non-negative code
                // below.
                return;
            }

            // 0x00485024: LUI r4, 0x005B
            ctx->SetS32(4, (int)((0x005B << 16)));
            // 0x00485028: MULT r2, r6, r2
            { long result_mul = (long)ctx->GetS32(6) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result_mul; ctx->HI = (ulong)(int)(result_mul >> 32); ctx->SetS32(2, (int)result_mul); }
            // 0x0048502C: LW r3, 0x07ec(r4)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 2028)))));
            // 0x00485030: DADDU r2, r2, r3
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // 0x00485038: SW r0, 0x0000(r2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
        // Function return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        }

        /// <summary>
        /// RecompiledFunction at 0x00485040.
        /// </summary>
        public static unsafe void sub_00485040(CpuContext* ctx, byte* ram)
        {
            // Function entry
            if (RuntimeDispatcher.CheckEntry((uint)0x00485040, ctx, ram)) return;

            // 0x00485040: DADDIU r29, r29, -0x80
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
            // 0x00485044: SD r17, 48(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 48)), ctx->GetU64(17));
            // 0x00485048: SD r20, 96(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 96)), ctx->GetU64(20));

            // 0x0048504C: DADDU r17, r7, r0
            ctx->SetU64(17, (ctx->GetU64(7) + ctx->GetU64(0)));
            // 0x00485050: SD r19, 80(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 80)), ctx->GetU64(19));
            // 0x00485054: DADDU r20, r4, r0
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x00485058: SD r16, 32(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 32)), ctx->GetU64(16));
            // 0x0048505C: DADDIU r2, r17, -0x0010
            ctx->SetS32(2, (int)((ctx->GetS32(17) + -16)));
            // 0x00485060: DADDU r19, r5, r0
            ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
            // 0x00485064: SD r31, 112(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 112)), ctx->GetU64(31));
            // 0x00485068: SD r18, 64(r29)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 64)), ctx->GetU64(18));
            // 0x0048506C: DADDU r16, r6, r0
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
            // 0x00485070: DADDU r4, r8, r0
            ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
            // 0x00485074: SLTIU r2, r2, 97
            ctx->SetU64(2, ctx->GetU64(2) < 97UL ? 1UL : 0UL);
            // 0x00485078: BNE r2, r0, 0x00485088
            // 0x0048507C: DADDU r5, r10, r0
            ctx->SetU64(5, (ctx->GetU64(10) + ctx->GetU64(0)));
            // r7 is accepted only from 16 to 112. r7 - 16 is compared unsigned against 97: 16
            // gives 0 and 112 gives 96, and both pass. 113 gives 97 and 15 gives a wrapped huge
            // value, and both fail. On failure nothing is written and the routine returns r2 = 0.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // 0x00485080: J 0x00485154
                // 0x00485084: DADDU r2, r0, r0
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // 0x00485088: BLEZ r5, 0x004850D0
                // 0x0048508C: DADDU r18, r0, r0
                ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                // A positive r10 adds a 16-byte record {r8, r9, r10, 0} at sp+0 and sets r18 to 1.
                // It also stores r10 into bits 8 and up of the word at r16, keeping only that
                // word's low byte and putting r9 at r16+4. Zero or negative r10 keeps only the low
                // byte and clears r16+4. The low byte is later replaced by the low byte of r7, so
                // with r10 = 3 and r7 = 64 the word ends as 0x0340.
                if (ctx->GetS64(5) > 0) {
                    // 0x00485090: LBU r2, 0x0000(r16)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(16)))));
                    // 0x00485094: SLL r3, r5, 8
                    ctx->SetS32(3, (int)((ctx->GetU32(5) << 8)));
                    // 0x00485098: SW r9, 0x0004(r16)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 4)), ctx->GetU32(9));
                    // 0x0048509C: ORI r18, r0, 0x0001
                    ctx->SetS32(18, (int)((ctx->GetU32(0) + 1)));
                    // 0x004850A0: OR r2, r2, r3
                    ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                    // 0x004850A4: SW r4, 0x0000(r29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU32(4));
                    // 0x004850A8: SW r2, 0x0000(r16)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))), ctx->GetU32(2));
                    // 0x004850AC: ANDI r3, r19, 0x0004
                    ctx->SetU64(3, (ctx->GetU64(19) & 4));
                    // 0x004850B0: SW r9, 0x0004(r29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(9));
                    // 0x004850B4: SW r5, 0x0008(r29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 8)), ctx->GetU32(5));
                    // 0x004850B8: BEQ r3, r0, 0x004850DC
                    // 0x004850BC: SW r0, 0x000c(r29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 12)), ctx->GetU32(0));
                    // Bit 0x4 of the r5 argument, kept in r19, calls sub_00485340 with r4 = r8 and
                    // r5 = r10, the same values the first record holds.
                    if (ctx->GetU64(3) != ctx->GetU64(0)) {
                        // 0x004850C0: JAL 0x00485340
                        ctx->SetU64(31, 0x004850C8UL);
                        sub_00485340(ctx, ram);
                    }
                }
                else
                {
                    // 0x004850D0: LBU r2, 0x0000(r16)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(16)))));
                    // 0x004850D4: SW r0, 0x0004(r16)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 4)), ctx->GetU32(0));
                    // 0x004850D8: SW r2, 0x0000(r16)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))), ctx->GetU32(2));
                }

                // 0x004850DC: SLL r5, r18, 4
                ctx->SetS32(5, (int)((ctx->GetU32(18) << 4)));
                // 0x004850E0: LUI r2, 0x005B
                ctx->SetS32(2, (int)((0x005B << 16)));
                // 0x004850E4: LW r4, 0x07e0(r2)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 2016)))));
                // 0x004850E8: DADDU r3, r29, r5
                ctx->SetS32(3, (ctx->GetS32(29) + ctx->GetS32(5)));
                // 0x004850EC: SW r16, 0x0000(r3)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3))), ctx->GetU32(16));
                // 0x004850F0: DADDIU r2, r29, 0x0004
                ctx->SetS32(2, (int)((ctx->GetS32(29) + 4)));
                // 0x004850F4: DADDU r2, r2, r5
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                // 0x004850F8: DADDIU r3, r29, 0x0008
                ctx->SetS32(3, (int)((ctx->GetS32(29) + 8)));
                // 0x004850FC: SW r4, 0x0000(r2)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(4));
                // 0x00485100: DADDU r3, r3, r5
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                // 0x00485104: SW r17, 0x0000(r3)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3))), ctx->GetU32(17));
                // 0x00485108: DADDIU r4, r29, 0x000c
                ctx->SetS32(4, (int)((ctx->GetS32(29) + 12)));
                // 0x0048510C: DADDU r4, r4, r5
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                // 0x00485110: SW r20, 0x0008(r16)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 8)), ctx->GetU32(20));
                // 0x00485114: SB r17, 0x0000(r16)
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(16))), (byte)(ctx->GetU32(17)));
                // 0x00485118: ORI r2, r0, 0x0044
                ctx->SetS32(2, (int)((ctx->GetU32(0) + 68)));
                // 0x0048511C: SW r2, 0x0000(r4)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4))), ctx->GetU32(2));
                // 0x00485120: DADDU r5, r17, r0
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                // 0x00485124: DADDU r4, r16, r0
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // 0x00485128: JAL 0x00485340
                ctx->SetU64(31, 0x00485130UL);
                // 0x0048512C: DADDIU r18, r18, 0x0001
                ctx->SetS32(18, (int)((ctx->GetS32(18) + 1)));
                // The record at sp + r18*16 has just been filled with {r16, word at 0x005B07E0,
                // r7, 0x44}, so it lands at sp+0 or at sp+16 after the r10 record. r18 is bumped
                // in the delay slot, so it holds the record count, 1 or 2, when sub_00485340 runs
                // with r4 = r16 and r5 = r7.
                sub_00485340(ctx, ram);

                // 0x00485130: ANDI r2, r19, 0x0001
                ctx->SetU64(2, (ctx->GetU64(19) & 1));
                // 0x00485134: BEQ r2, r0, 0x0048514C
                // 0x00485138: DADDU r5, r18, r0
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // Bit 0x1 of the r5 argument chooses sub_00482930 over sub_00482920. Both get the
                // record list at sp in r4 and the record count in r5.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    // 0x0048513C: JAL 0x00482930
                    ctx->SetU64(31, 0x00485144UL);
                    // 0x00485140: DADDU r4, r29, r0
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00482930(ctx, ram);
                }
                else
                {
                    // 0x0048514C: JAL 0x00482920
                    ctx->SetU64(31, 0x00485154UL);
                    // 0x00485150: DADDU r4, r29, r0
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00482920(ctx, ram);
                }
            }

            // 0x00485154: LD r31, 112(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 112))));

            // 0x00485158: LD r20, 96(r29)
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 96))));
            // 0x0048515C: LD r19, 80(r29)
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
            // 0x00485160: LD r18, 64(r29)
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
            // 0x00485164: LD r17, 48(r29)
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
            // 0x00485168: LD r16, 32(r29)
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
            // 0x0048516C: JR r31
            // 0x00485170: DADDIU r29, r29, 0x80
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
            // All saved registers are read back before sp rises by 0x80, because they sit in the
            // frame being released. r2 is 0 on the rejected path, otherwise what the last call
            // left.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// RecompiledFunction at 0x00485178.
        /// </summary>
        public static unsafe void sub_00485178(CpuContext* ctx, byte* ram)
        {
            // Function entry
            if (RuntimeDispatcher.CheckEntry((uint)0x00485178, ctx, ram)) return;

            // 0x00485178: DADDU r2, r6, r0
            ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
            // 0x0048517C: DADDU r3, r7, r0
            ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));
            // 0x00485180: DADDU r11, r8, r0
            ctx->SetU64(11, (ctx->GetU64(8) + ctx->GetU64(0)));
            // The call stands for running straight on into the code at 0x00485184, which directly
            // follows. r31 is not set here, so that code returns to this routine's caller. r6, r7
            // and r8 are handed on as r2, r3 and r11.
            sub_00485184(ctx, ram);
        }

    }
}
