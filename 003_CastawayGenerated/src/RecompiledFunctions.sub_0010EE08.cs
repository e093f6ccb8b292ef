/*
 * Initializes the object whose address arrives in register 4, using a second structure passed in
 * register 5, working only through the CpuContext register file and guest RAM. It saves the
 * callee-saved registers in a 176-byte stack frame, obtains two helper values from sub_003C03B0
 * (called with 100, then 28) and the calls that consume them, and fills many fields at fixed
 * offsets from the object. Two four-pass loops then build a four-word array at offset 1736 and
 * hand each entry to a slot routine reached through the object's own function table. Seventeen
 * sub_003DD740 calls configure the structure behind offset 148, a final table call repeats the
 * earlier setup, and the frame is restored with 1 returned in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers follow the MIPS convention used throughout: 29 is the stack pointer, 31 the
        /// return address, 4 to 8 carry arguments and 2 carries results. Register 0 reads as zero,
        /// so adding it is a plain register copy. Callers must pass valid addresses in registers 4
        /// and 5, because both are dereferenced before any other work.
        /// </summary>
        public static unsafe void sub_0010EE08(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the body is skipped and
            // nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x0010EE08u, ctx, ram)) return;
            // Opens a 176-byte frame. Offsets 32 through 160 hold 128-bit copies of registers 16
            // to 23 and 30, and offset 16 holds the return address. The words at offsets 0, 4 and
            // 8 stay free as out-parameters for the slot loop. Every saved value is restored
            // before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
            // Register 18 holds the object pointer for the whole function, since calls may
            // overwrite the argument registers. Register 16 likewise holds the second argument
            // until the slot loop reuses it as a counter.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
            // Preloads constants used later: 100 is the argument of the first sub_003C03B0 call.
            // Register 17 = 2 is stored at offsets 452 and 1672. Register 20 = 0 is the first
            // loop's index, and register 21 = 1 is the flag written into slot values.
            ctx->SetS32(4, 100);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
            ctx->SetS32(17, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
            ctx->SetS32(21, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Each call is preceded by loading register 31 with the address it returns to. The
            // caller's return address, saved at offset 16, is what the final OnReturn receives.
            ctx->SetU64(31, 0x0010EE54);
            // Register 30 points at a four-word array inside the object at offset 1736. Register
            // 19 walks it in the first loop and register 17 in the second, while register 30 keeps
            // the base.
            ctx->SetS32(30, ctx->GetS32(18) + 1736);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010EE60);
            // The result of sub_003C03B0(100) becomes the argument of sub_00121898. That call's
            // result is stored at offset 1716 and later supplies the function table for both setup
            // calls.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00121898(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708));
            // Builds a mask: 0xffff0000 ORed with 0xfffe leaves the low 32 bits all ones except
            // bit 0. The AND therefore clears only bit 0 of the word at offset 1708, e.g. 0x7
            // becomes 0x6 and 0x6 stays 0x6.
            ctx->SetS32(3, unchecked((int)0xffff0000));
            ctx->SetU64(3, ctx->GetU64(3) | 65534ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1716, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 144, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1708, ctx->GetU32(4));
            // Offset 144 records the second argument and offset 152 points 1436 bytes into it.
            // Offset 148 copies the word at its offset 20 and is reread below as the base for
            // offsets 924, 1052, 1064, 1092 and 1096.
            ctx->SetS32(3, ctx->GetS32(16) + 1436);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1712, ctx->GetU32(0));
            // Second sub_003C03B0 call, with 28. Its result and the object go to sub_00122FF8, and
            // that call's result is kept at offset 1724.
            ctx->SetS32(4, 28);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152, ctx->GetU32(3));
            ctx->SetU64(31, 0x0010EE98);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 148, ctx->GetU32(2));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010EEA4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00122FF8(ctx, ram);
            // Two float constants are assembled as raw bit patterns in integer register 1 and
            // moved into FPU registers 1 and 0 without conversion. FPU 0 is stored at offset 1656
            // and FPU 1 at both 424 and 432. The second pattern needs two steps because its low
            // half 0x4000 is ORed onto the loaded upper half.
            ctx->SetS32(1, unchecked((int)0x3f800000));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // Register 5 is zeroed because it becomes the second argument of the init call below.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(1, unchecked((int)0xc61c0000));
            ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1724, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1656, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 432, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 424, ctx->GetFpuBits(1));
            // The object's first word points to a table of entries, each a signed 16-bit offset
            // followed by a function address. The offset is added to the object pointer to form
            // the first argument. Here the entry at table offsets 272 and 276 is called with that
            // adjusted pointer and 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 444, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 448, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 452, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 456, ctx->GetU32(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276));
            uint initTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x0010EEF4);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(initTarget, ctx, ram);
            // Clears a run of halfword, word and byte fields after the init call. Register 5 is
            // set to the object first because it is the second argument of the setup call that
            // follows.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 528, (ushort)ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 548, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1620, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1624, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1628, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 1637, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 1638, (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(0));
            // Setup call on the helper stored at offset 1716. Its table pointer sits at its offset
            // 96, and the entry at offsets 8 and 12 supplies the adjustment and target. The
            // arguments are the adjusted helper pointer, this object, and the offset-148 structure
            // plus 924.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1716));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96));
            ctx->SetS32(6, ctx->GetS32(6) + 924);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint setupTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x0010EF3C);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(setupTarget, ctx, ram);
            // Offset 148 is reread rather than kept in register 2, because register 2 may hold the
            // call's result. Both offset 1092 and offset 1096 of that structure are set to 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(3, 1);
            ctx->SetS32(6, 53);
            ctx->SetS32(7, 45);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1092, ctx->GetU32(3));
            ctx->SetS32(4, 16);
            ctx->SetS32(8, 12);
            ctx->SetS32(9, 10);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 6);
            // Registers 23 and 22 hold the stack addresses at 4 and 8. The slot loop passes them,
            // together with the stack pointer, as three out-parameter addresses.
            ctx->SetS32(23, ctx->GetS32(29) + 4);
            ctx->SetS32(22, ctx->GetS32(29) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1096, ctx->GetU32(3));
            // Offsets 1660 to 1676 receive 53, 45, 16, 2 and 12, offset 1700 receives 6 and offset
            // 1704 receives 10.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1660, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1664, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1668, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1672, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1676, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1704, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1700, ctx->GetU32(5));

            // Runs once per slot index 0 to 3 held in register 20. Each pass feeds sub_003BD250's
            // result to sub_003BFC60 with 720, 16, 0 and 0, passes that result to sub_0011ABA8,
            // and stores the last result into the array word register 19 points at.
            bool moreSlots;
            do
            {
                ctx->SetU64(31, 0x0010EF98);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 720);
                ctx->SetS32(6, 16);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0010EFB0);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                ctx->SetU64(31, 0x0010EFB8);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0011ABA8(ctx, ram);
                // Offset 696 of the slot value is set to 1 only for indices 0 and 2, and left
                // unwritten for 1 and 3. Offset 700 is 1 for indices 0 and 1 and 0 for 2 and 3.
                // Traced: slot 0 gets 1 and 1, slot 1 gets untouched and 1, slot 2 gets 1 and 0,
                // slot 3 gets untouched and 0.
                bool firstSlot = ctx->GetU64(20) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                bool storeFlag = firstSlot;
                if (!firstSlot)
                {
                    ctx->SetS32(3, 2);
                    storeFlag = ctx->GetU64(20) == ctx->GetU64(3);
                }
                if (storeFlag)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 696, ctx->GetU32(21));
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 2ul ? 1 : 0));
                bool isLowSlot = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 2 was overwritten by the comparison, so the slot value is reloaded from
                // the array before writing offset 700.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                if (isLowSlot)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 700, ctx->GetU32(21));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 700, ctx->GetU32(0));
                }
                // The index is incremented before the test, so the loop ends after the pass with
                // index 3. Register 19 advances one 4-byte word per pass.
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 4ul ? 1 : 0));
                moreSlots = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(19, ctx->GetS32(19) + 4);
            } while (moreSlots);

            // Register 17 rewalks the array from its base, and register 16 counts passes from 0.
            // The object's table pointer is fetched into register 3 before the first pass and
            // again at the end of each pass, because the calls inside may change that register.
            ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                // The slot routine is the table entry at offsets 536 and 540. It is called with
                // the adjusted object pointer, the pass index (read before register 16 is
                // incremented, so 0 to 3), and the addresses of stack words 0, 4 and 8.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 536));
                ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 540));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                uint slotTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x0010F02C);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(slotTarget, ctx, ram);
                // The three stack words are read back after the call and passed, with this pass's
                // array value, to sub_00124888. The array pointer then steps 4 bytes.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                ctx->SetU64(31, 0x0010F044);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                sub_00124888(ctx, ram);
                // Register 16 already counts the finished pass, so the loop breaks after four
                // passes, when it reaches 4.
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 4ul ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }

            // Offset 1064 of the offset-148 structure is zeroed before seventeen sub_003DD740
            // calls. Each call gets that structure plus 1052, a pair of integers in registers 5
            // and 6, and 0 in register 7. The pointer at offset 148 is reread before each call,
            // since register 4 is not preserved across it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1064, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetU64(31, 0x0010F070);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 2);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F088);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 3);
            ctx->SetS32(6, 3);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F0A0);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 12);
            ctx->SetS32(6, 12);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F0B8);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 13);
            ctx->SetS32(6, 13);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F0D0);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 14);
            ctx->SetS32(6, 14);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F0E8);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 15);
            ctx->SetS32(6, 15);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F100);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 16);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F118);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // From here the two integers differ: 4 to 7 pair with 8 to 11, and further down 39 to
            // 43 pair with 47 to 51.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 4);
            ctx->SetS32(6, 8);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F130);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 5);
            ctx->SetS32(6, 9);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F148);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 6);
            ctx->SetS32(6, 10);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F160);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 7);
            ctx->SetS32(6, 11);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F178);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 39);
            ctx->SetS32(6, 47);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F190);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 40);
            ctx->SetS32(6, 48);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F1A8);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 41);
            ctx->SetS32(6, 49);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F1C0);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 42);
            ctx->SetS32(6, 50);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0010F1D8);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // Same call shape as the others; only the order of the register loads differs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(6, 51);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 43);
            ctx->SetU64(31, 0x0010F1F0);
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // Repeats the setup call made before the loops, with the same helper, table entry and
            // arguments, after all the fields above have been written.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1716));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96));
            ctx->SetS32(6, ctx->GetS32(6) + 924);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));

            uint finalTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x0010F214);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(finalTarget, ctx, ram);

            // Restores every saved register and the return address from the frame and puts 1 in
            // register 2 as the result. It then releases the 176 bytes and hands the restored
            // return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
