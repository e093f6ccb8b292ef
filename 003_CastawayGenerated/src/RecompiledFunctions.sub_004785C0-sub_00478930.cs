/*
 * Four routines work on the emulated CPU state `ctx` and guest memory `ram`. They pass arguments
 * and results in numbered registers and keep saved registers in a stack frame addressed through
 * register 29. sub_004785C0 calls sub_004778F0, then copies 64-bit words from the block passed in
 * register 4 to addresses built from the constant 301989888; a halfword reached through the call's
 * result picks one of two address layouts. sub_00478680 divides two sign-extended 16-bit sizes by
 * 64 or 32, rounding up for non-negative values, multiplies the counts and scales the product by a
 * word read through sub_004778F0's result. sub_00478748 uses that routine while filling a 128-byte
 * record of eight value/constant slots and returns 8, and sub_00478930 packs coordinates and bytes
 * into six such slots and returns 6; every entry first lets RuntimeDispatcher.CheckEntry end the
 * call, and every exit passes register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions.
    /// Each function represents a translated MIPS function.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // Function: FUN_004785c0
        // Address: 0x004785c0 - 0x004785fc
        // Blocks: 1
        // Instructions: 47
        public static unsafe void sub_004785C0(CpuContext* ctx, byte* ram)
        {
            // Check if we should enter the interpreter
            if (RuntimeDispatcher.CheckEntry(0x004785c0, ctx, ram)) return;


            // ===== Save Registers (Prologue) =====
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-32));
            // Register 16 is overwritten below with the argument pointer, so the caller's value is
            // kept at offset 0 of the 32-byte frame and restored in the last block.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(16));
            // Register 31 is saved at offset 16 because the call to sub_004778F0 replaces it; both
            // branch paths reload it before the shared epilogue.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // Block at 0x004785c0
        L_0x004785c0:
            (*ctx).SetU64(31, 0x004785d4ul);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 4 has been copied into register 16 before this call, and every later read
            // of the source block goes through register 16.
            sub_004778F0(ctx, ram);
            (*ctx).SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 6u)));
            (*ctx).SetS32(2, 1);
            // The value sub_004778F0 leaves in register 2 is used as an address: the signed
            // halfword at offset 6 is compared with 1 to choose between the two write layouts.
            bool _bc = ((*ctx).GetU64(3) != (*ctx).GetU64(2));
            (*ctx).SetU64(4, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 0u));
            // The load of the source word at offset 0 comes before the jump, so register 4 holds
            // it on both paths and each path writes it to the bare base 301989888.
            if (_bc) goto L_0x00478654;

        // Block at 0x004785ec
        L_0x004785ec:
            (*ctx).SetS32(2, 301989888);

        // Block at 0x004785f0
        L_0x004785f0:
            (*ctx).SetS32(3, 301989888);
            (*ctx).SetS32(6, 301989888);
            // Halfword equal to 1: four words are copied, source offsets 0, 16, 24 and 32 going to
            // the base ORed with 0, 112, 128 and 192; the word at source offset 8 is not read on
            // this path.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetU64(4));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 112ul);
            (*ctx).SetU64(6, (*ctx).GetU64(6) | 128ul);
            (*ctx).SetS32(4, 301989888);
            (*ctx).SetU64(5, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 16u));
            (*ctx).SetU64(4, (*ctx).GetU64(4) | 192ul);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(3) + 0u, (*ctx).GetU64(5));
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 24u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 0u, (*ctx).GetU64(2));
            (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 32u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(4) + 0u, (*ctx).GetU64(3));
            int _ir0 = 1;
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            // The flag is always 1, so this jump is unconditional and skips the five-word layout;
            // register 31 was reloaded just before it.
            if (_ir0 != 0) goto L_0x004785fc;

        // Block at 0x00478654
        L_0x00478654:
            (*ctx).SetS32(3, 301989888);
            (*ctx).SetS32(2, 301989888);
            (*ctx).SetS32(6, 301989888);
            // Any other halfword: five words are copied, source offsets 0, 8, 16, 24 and 32 going
            // to the base ORed with 0, 32, 144, 160 and 224.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(3) + 0u, (*ctx).GetU64(4));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 32ul);
            (*ctx).SetU64(6, (*ctx).GetU64(6) | 144ul);
            (*ctx).SetS32(5, 301989888);
            (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 160ul);
            (*ctx).SetS32(4, 301989888);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetU64(3));
            (*ctx).SetU64(4, (*ctx).GetU64(4) | 224ul);
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 16u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 0u, (*ctx).GetU64(2));
            (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 24u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU64(3));
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 32u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(4) + 0u, (*ctx).GetU64(2));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // Block at 0x004785fc
        L_0x004785fc:
            (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            // This routine sets no result of its own; register 2 is left holding the last value
            // the chosen path put there.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // Function: FUN_00478680
        // Address: 0x00478680 - 0x00478740
        // Blocks: 1
        // Instructions: 76
        public static unsafe void sub_00478680(CpuContext* ctx, byte* ram)
        {
            // Check if we should enter the interpreter
            if (RuntimeDispatcher.CheckEntry(0x00478680, ctx, ram)) return;


            // ===== Save Registers (Prologue) =====
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64));
            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 16));
            // Registers 16, 17, 18 and 31 are reused below, so each is saved in the 64-byte frame
            // at offsets 0, 16, 32 and 48 and reloaded in the last block.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(17));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(16));
            (*ctx).SetS32(17, (int)((*ctx).GetU32(4) << 16));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(18));
            (*ctx).SetS32(16, (int)((*ctx).GetU32(5) << 16));
            (*ctx).SetS32(16, (*ctx).GetS32(16) >> 16);
            (*ctx).SetS32(17, (*ctx).GetS32(17) >> 16);
            // Each shift left 16 followed by an arithmetic shift right 16 sign-extends a low
            // halfword: register 16 takes argument register 5, register 17 takes register 4, and
            // register 18 (set just before the call) takes register 6.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));

        // Block at 0x00478680
        L_0x00478680:
            (*ctx).SetU64(31, 0x004786b0ul);
            (*ctx).SetS32(18, (*ctx).GetS32(6) >> 16);
            // Registers 16, 17 and 18 carry the three inputs across this call; the value returned
            // in register 2 is moved to register 5 and later used as a read address.
            sub_004778F0(ctx, ram);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 63);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, -1);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 126);
            (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(3)) ? 1ul : 0ul);
            (*ctx).SetU64(17, (*ctx).GetU64(17) & 2ul);
            // Computes (x + 63) / 64 rounded toward zero: a non-negative x + 63 is shifted
            // directly, otherwise 63 more is added so the arithmetic shift does not round toward
            // minus infinity. x = 100 gives 163 >> 6 = 2, x = 64 gives 1, x = 0 gives 0, x = -100
            // gives 26 >> 6 = 0.
            bool _bc0 = ((*ctx).GetU64(2) == 0ul);
            if (_bc0) goto L_0x004786c4;

        // Block at 0x004786c0
        L_0x004786c0:
            (*ctx).SetU64(16, (*ctx).GetU64(3));

        // Block at 0x004786c4
        L_0x004786c4:
            bool _bc1 = ((*ctx).GetU64(17) == (*ctx).GetU64(0));
            (*ctx).SetS32(16, (*ctx).GetS32(16) >> 6);
            // Only bit 1 of the first argument, kept in register 17, is tested: set, the second
            // size y becomes (y + 63) / 64; clear, (y + 31) / 32, each rounded toward zero the
            // same way. Register 4 still holds -1 on the clear path, so its comparison means y +
            // 31 >= 0.
            if (_bc1) goto L_0x00478710;

        // Block at 0x004786d0
        L_0x004786d0:
            (*ctx).SetS32(2, (*ctx).GetS32(18) + 63);
            (*ctx).SetS32(3, (*ctx).GetS32(18) + 126);
            (*ctx).SetU64(4, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1ul : 0ul);
            bool _bc2 = ((*ctx).GetU64(4) == 0ul);
            if (_bc2) goto L_0x004786f0;

        // Block at 0x004786ec
        L_0x004786ec:
            (*ctx).SetU64(3, (*ctx).GetU64(2));

        // Block at 0x004786f0
        L_0x004786f0:
            int _ir1 = 1;
            (*ctx).SetS32(6, (*ctx).GetS32(3) >> 6);
            // Always taken, skipping the divide-by-32 path.
            if (_ir1 != 0) goto L_0x0047872c;

        // Block at 0x00478710
        L_0x00478710:
            (*ctx).SetS32(2, (*ctx).GetS32(18) + 31);
            (*ctx).SetS32(3, (*ctx).GetS32(18) + 62);
            (*ctx).SetU64(4, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1ul : 0ul);
            bool _bc3 = ((*ctx).GetU64(4) == 0ul);
            if (_bc3) goto L_0x00478728;

        // Block at 0x00478724
        L_0x00478724:
            (*ctx).SetU64(3, (*ctx).GetU64(2));

        // Block at 0x00478728
        L_0x00478728:
            (*ctx).SetS32(6, (*ctx).GetS32(3) >> 5);

        // Block at 0x0047872c
        L_0x0047872c:
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(5) + 0u));
            (*ctx).SetU64(3, (*ctx).GetU64(0) | 65535ul);
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 32);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535ul);
            (*ctx).SetS32(4, 1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            // The word at the address returned by sub_004778F0 is masked with 65535 at bits 0 and
            // 32, so only its lowest halfword and the halfword at bits 32 to 47 decide whether it
            // equals 1.
            bool _bc4 = ((*ctx).GetU64(2) != (*ctx).GetU64(4));
            // The two counts are multiplied as signed 32-bit values; LO and HI receive the low and
            // high halves of the 64-bit product, and only the low 32 bits stay in register 2.
            long _hm0 = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(6);
            (*ctx).LO = (ulong)(ulong)(int)_hm0;
            (*ctx).HI = (ulong)(int)(_hm0 >> 32);
            (*ctx).SetS32(2, (int)_hm0);
            // If the masked word is 1, shifting left 16 and back gives the product's sign-extended
            // low 16 bits; otherwise shifting left 17 and back doubles it within 16 bits. Counts 2
            // and 2 give 4 or 8; a product of 32768, or 16384 when doubled, comes out as -32768.
            if (_bc4) goto L_0x00478764;

        // Block at 0x00478760
        L_0x00478760:
            int _ir2 = 1;
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 16));
            if (_ir2 != 0) goto L_0x00478770;

        // Block at 0x00478764
        L_0x00478764:
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 17));

        // Block at 0x00478770
        L_0x00478770:
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 16);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // The result is returned in register 2 after the four saved registers and the 64-byte
            // frame are restored.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // Function: FUN_00478748
        // Address: 0x00478748 - 0x00478930
        // Blocks: 6
        // Instructions: 176
        public static unsafe void sub_00478748(CpuContext* ctx, byte* ram)
        {
            // Check if we should enter the interpreter
            if (RuntimeDispatcher.CheckEntry(0x00478748, ctx, ram)) return;


            // ===== Save Registers (Prologue) =====
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-112));
            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 16));
            // Registers 16 to 21 and 31 are saved at 16-byte steps in the 112-byte frame because
            // the routine keeps its inputs in them across the call to sub_00478680.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(18));
            (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 16));
            (*ctx).SetS32(18, (*ctx).GetS32(6) >> 16);
            // Registers 18 and 20 take the sign-extended low halfwords of argument registers 6 and
            // 5; registers 17, 21 and 19 below take them from registers 7, 8 and 9.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(20));
            (*ctx).SetS32(2, (*ctx).GetS32(18) + 63);
            (*ctx).SetS32(20, (*ctx).GetS32(5) >> 16);
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 6);
            (*ctx).SetU64(3, (*ctx).GetU64(20) & 15ul);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 63ul);
            // The slot 0 value is built as ((y + 63) >> 6) masked to 6 bits at bits 16 to 21, ORed
            // with the low 4 bits of register 20 at bits 24 to 27, y being register 18; y = 640
            // gives 703 >> 6 = 10.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(16));
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 24);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 16);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(21));
            (*ctx).SetS32(7, (int)((*ctx).GetU32(7) << 16));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(19));
            (*ctx).SetS32(8, (int)((*ctx).GetU32(8) << 16));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(17));
            (*ctx).SetS32(9, (int)((*ctx).GetU32(9) << 16));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU64(31));
            (*ctx).SetS32(3, 76);
            (*ctx).SetS32(4, 78);
            (*ctx).SetS32(17, (*ctx).GetS32(7) >> 16);
            (*ctx).SetS32(21, (*ctx).GetS32(8) >> 16);
            (*ctx).SetS32(19, (*ctx).GetS32(9) >> 16);
            // The record at register 16 is a row of 16-byte slots, each a 64-bit value at +0
            // followed by a small constant at +8; slot 0 gets 76 and slot 1 gets 78.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU64(3));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU64(2));
            bool _bc5 = ((*ctx).GetU64(21) != (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU64(4));
            // Register 21 decides only whether bit 32 is added to the slot 1 value; both paths
            // make the same call.
            if (_bc5) goto L_0x004787e4;

        // Block at 0x004787b8
        L_0x004787b8:
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x004787d8ul);
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // sub_00478680 receives register 20 as its flag word, register 18 as the size divided
            // by 64 and register 17 as the size divided by 32 or 64; bit 1 of register 20
            // therefore also ties this divisor to slot 6's bit 0 below.
            sub_00478680(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 48);
            (*ctx).SetU64(3, (*ctx).GetU64(19) & 15ul);
            (*ctx).SetS64(2, (*ctx).GetS64(2) >> 48);
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 24);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            (*ctx).SetU64(4, (*ctx).GetU64(0) | 32768ul);
            (*ctx).SetU64(4, (*ctx).GetU64(4) << 17);
            int _ir3 = 1;
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(4));
            // The returned 16-bit count is sign-extended to 64 bits and ORed with the low 4 bits
            // of register 19 at bits 24 to 27; this path also sets bit 32 (32768 shifted left 17).
            // The jump is always taken.
            if (_ir3 != 0) goto L_0x0047884c;

        // Block at 0x004787e4
        L_0x004787e4:
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x0047880cul);
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Same call and packing as the zero path, without bit 32.
            sub_00478680(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 48);
            (*ctx).SetU64(3, (*ctx).GetU64(19) & 15ul);
            (*ctx).SetS64(2, (*ctx).GetS64(2) >> 48);
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 24);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));

        // Block at 0x0047884c
        L_0x0047884c:
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU64(2));
            (*ctx).SetS32(2, (*ctx).GetS32(17) >> 1);
            (*ctx).SetS32(3, (*ctx).GetS32(18) >> 1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 48);
            (*ctx).SetS32(4, 2048);
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 48);
            (*ctx).SetS64(2, (*ctx).GetS64(2) >> 48);
            (*ctx).SetS64(3, (*ctx).GetS64(3) >> 48);
            (*ctx).SetU64(2, (*ctx).GetU64(4) - (*ctx).GetU64(2));
            (*ctx).SetU64(4, (*ctx).GetU64(4) - (*ctx).GetU64(3));
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 36);
            (*ctx).SetS32(6, (*ctx).GetS32(18) + -1);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + -1);
            (*ctx).SetU64(4, (*ctx).GetU64(4) << 4);
            (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 64u));
            (*ctx).SetU64(7, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 80u));
            (*ctx).SetU64(5, (*ctx).GetU64(5) << 48);
            (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(2));
            (*ctx).SetU64(6, (*ctx).GetU64(6) << 16);
            (*ctx).SetS32(11, 1);
            (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(5));
            (*ctx).SetS32(2, 24);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(11));
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(11));
            (*ctx).SetS32(5, 64);
            (*ctx).SetS32(8, 26);
            (*ctx).SetS32(9, 70);
            (*ctx).SetS32(10, 69);
            // Slot 2 gets constant 24 and a value holding 2048 minus half of register 18 from bit
            // 4 and 2048 minus half of register 17 from bit 36. For sizes 640 and 448: 1728 << 4
            // and 1824 << 36.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 40u, (*ctx).GetU64(2));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU64(4));
            (*ctx).SetU64(2, (*ctx).GetU64(20) & 2ul);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 56u, (*ctx).GetU64(5));
            // Slot 3 gets constant 64 and (register 18 - 1) at bit 16 ORed with (register 17 - 1)
            // at bit 48, e.g. 639 and 447 for the sizes above.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 48u, (*ctx).GetU64(6));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 72u, (*ctx).GetU64(8));
            // Slots 4 and 5 (constants 26 and 70) keep the words already at +64 and +80 with bit 0
            // set, so those words are expected to hold prior contents; slot 6 gets constant 69.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU64(3));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 88u, (*ctx).GetU64(9));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 80u, (*ctx).GetU64(7));
            bool _bc6 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 104u, (*ctx).GetU64(10));
            // Bit 1 of register 20 sets bit 0 of the slot 6 value; when clear, masking with -2
            // clears that bit and keeps every other bit of the old word.
            if (_bc6) goto L_0x004788d0;

        // Block at 0x004788c4
        L_0x004788c4:
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 96u));
            int _ir4 = 1;
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(11));
            // Always taken.
            if (_ir4 != 0) goto L_0x004788dc;

        // Block at 0x004788d0
        L_0x004788d0:
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 96u));
            (*ctx).SetS32(3, -2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));

        // Block at 0x004788dc
        L_0x004788dc:
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 96u, (*ctx).GetU64(2));
            (*ctx).SetS32(2, 71);
            bool _bc7 = ((*ctx).GetU64(21) == (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 120u, (*ctx).GetU64(2));
            // Slot 7 gets constant 71 and a value chosen by register 21: zero gives 196608,
            // otherwise (register 21 & 3) << 17 ORed with 65536. Register 21 = 1 gives 131072 |
            // 65536 = 196608, the same as zero; 2 gives 327680 and 3 gives 458752.
            if (_bc7) goto L_0x00478914;

        // Block at 0x00478908
        L_0x00478908:
            (*ctx).SetU64(2, (*ctx).GetU64(21) & 3ul);
            (*ctx).SetS32(3, 65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 17);
            int _ir5 = 1;
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            if (_ir5 != 0) goto L_0x00478930;

        // Block at 0x00478914
        L_0x00478914:
            (*ctx).SetS32(2, 196608);

        // Block at 0x00478930
        L_0x00478930:
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 112u, (*ctx).GetU64(2));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetS32(2, 8);
            (*ctx).SetU64(21, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetU64(20, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
            // Register 2 returns 8, one per slot written; it is set only after its last use as
            // slot 7's value.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // Function: FUN_00478930
        // Address: 0x00478930 - 0x004789a0
        // Blocks: 1
        // Instructions: 50
        public static unsafe void sub_00478930(CpuContext* ctx, byte* ram)
        {
            // Check if we should enter the interpreter
            if (RuntimeDispatcher.CheckEntry(0x00478930, ctx, ram)) return;

            (*ctx).SetS32(7, (int)((*ctx).GetU32(7) << 16));
            (*ctx).SetS32(9, (int)((*ctx).GetU32(9) << 16));
            (*ctx).SetS32(7, (*ctx).GetS32(7) >> 16);
            (*ctx).SetS32(9, (*ctx).GetS32(9) >> 16);
            (*ctx).SetS32(9, (*ctx).GetS32(7) + (*ctx).GetS32(9));
            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 16));
            (*ctx).SetS32(8, (int)((*ctx).GetU32(8) << 16));
            (*ctx).SetZ32(12, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
            (*ctx).SetS32(8, (*ctx).GetS32(8) >> 16);
            (*ctx).SetS32(9, (int)((*ctx).GetU32(9) << 4));
            (*ctx).SetS32(7, (int)((*ctx).GetU32(7) << 4));
            (*ctx).SetZ32(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(8, (*ctx).GetS32(6) + (*ctx).GetS32(8));
            (*ctx).SetU64(11, (*ctx).GetU64(11) & 255ul);
            (*ctx).SetZ32(13, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + 8u));
            (*ctx).SetU64(11, (*ctx).GetU64(11) << 8);
            (*ctx).SetU64(2, (*ctx).GetU64(0) | 65024ul);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 46);
            (*ctx).SetS32(8, (int)((*ctx).GetU32(8) << 4));
            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 4));
            (*ctx).SetU64(10, (*ctx).GetU64(10) & 255ul);
            (*ctx).SetU64(12, (*ctx).GetU64(12) << 16);
            (*ctx).SetU64(7, (*ctx).GetU64(7) << 16);
            (*ctx).SetU64(9, (*ctx).GetU64(9) << 16);
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 32);
            (*ctx).SetU64(10, (*ctx).GetU64(10) | (*ctx).GetU64(2));
            (*ctx).SetU64(12, (*ctx).GetU64(12) | (*ctx).GetU64(11));
            (*ctx).SetU64(7, (*ctx).GetU64(6) | (*ctx).GetU64(7));
            (*ctx).SetU64(9, (*ctx).GetU64(8) | (*ctx).GetU64(9));
            (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 16));
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(9, (*ctx).GetU64(9) | (*ctx).GetU64(3));
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(3));
            (*ctx).SetU64(10, (*ctx).GetU64(10) | (*ctx).GetU64(12));
            (*ctx).SetU64(13, (*ctx).GetU64(13) << 24);
            (*ctx).SetS32(8, (*ctx).GetS32(5) >> 16);
            (*ctx).SetS32(4, 71);
            (*ctx).SetS32(5, 5);
            (*ctx).SetU64(10, (*ctx).GetU64(10) | (*ctx).GetU64(13));
            (*ctx).SetS32(11, 196608);
            (*ctx).SetS32(2, 6);
            (*ctx).SetS32(3, 1);
            // No frame is allocated: extra inputs are read from the caller's stack, bytes at
            // offsets 0 and 8 and a 32-bit word at 16. The record at register 4 gets six 16-byte
            // slots; slot 0 holds 196608 with constant 71, slot 1 holds 6 with constant 0.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 16u, (*ctx).GetU64(2));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 40u, (*ctx).GetU64(3));
            // Slot 2 (constant 1) packs the low bytes of registers 10 and 11 at bits 0 and 8, the
            // stack bytes at offsets 0 and 8 at bits 16 and 24, and 65024 shifted left 46.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 32u, (*ctx).GetU64(10));
            // Slot 3 (constant 5) holds x * 16 at bit 0 and y * 16 at bit 16, x and y being
            // sign-extended registers 6 and 7, plus the stack word at bit 32; slot 4 does the same
            // for x + register 8 and y + register 9. With x = 10, y = 20, 30 and 40: 160 | 320 <<
            // 16 and 640 | 960 << 16.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 48u, (*ctx).GetU64(7));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 72u, (*ctx).GetU64(5));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 64u, (*ctx).GetU64(9));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 88u, (*ctx).GetU64(4));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU64(4));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 0u, (*ctx).GetU64(11));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 24u, (*ctx).GetU64(0));
            // Slot 5 (constant 71) follows the rule for sub_00478748's last slot: a zero
            // sign-extended register 5 gives 196608, otherwise its low two bits shifted left 17
            // ORed with 65536.
            bool _bc8 = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 56u, (*ctx).GetU64(5));
            if (_bc8) goto L_0x00478990;

        // Block at 0x00478984
        L_0x00478984:
            (*ctx).SetU64(2, (*ctx).GetU64(8) & 3ul);
            (*ctx).SetS32(3, 65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) << 17);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            int _ir6 = 1;
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 80u, (*ctx).GetU64(2));
            // Always taken, so the 196608 store below runs only when register 5 was zero.
            if (_ir6 != 0) goto L_0x00478998;

        // Block at 0x00478990
        L_0x00478990:
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 80u, (*ctx).GetU64(11));

        // Block at 0x00478998
        L_0x00478998:
            (*ctx).SetS32(2, 6);
            // Returns 6, one per slot written.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }

}
