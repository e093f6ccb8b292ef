/*
 * Sets up a structure whose guest address arrives in register 4 and returns that same address in
 * register 2, working only through the emulated register file in ctx and the guest memory in ram.
 * It keeps the address in register 16 inside a 112-byte stack frame, clears word fields, and runs
 * setup calls on sub-areas at offsets 144 and 456. Five 16-byte records are built on the stack and
 * copied to offsets 40–119. Nine global slots based at 4784128 are filled on first use and their
 * pointers copied to offsets 4–36, and the word at offset 0 is set to 1. A long run of calls then
 * follows that use those pointers and records as arguments, each gated on the offset-0 word, and
 * the method ends by restoring the frame and returning through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold the structure address and register 29 to have at least 112
        /// free bytes below it. On exit register 2 holds that address, and registers 16, 17, 18, 29
        /// and 31 are back to their entry values. Called routines get their arguments in registers
        /// 4 through 8. Before each call register 31 is loaded with the guest address where
        /// execution resumes.
        /// </summary>
        public static unsafe void sub_002C1370(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, so no frame is built and no
            // register or memory is touched here; 2888560 is 0x2C1370, the value in the method
            // name.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2888560u, ctx, ram)) return;

            (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -112));
            (*ctx).SetS32(3, 5046272);
            // Frame layout after the 112-byte adjustment: sp+0..15 holds the record being built,
            // sp+16..23 and sp+32..39 hold 8-byte scratch copies, and sp+48 holds the return
            // address. sp+96, sp+80 and sp+64 hold registers 16, 17 and 18 saved as full 128-bit
            // values, so their upper halves also survive.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 96u), (*ctx).GetVec(16));
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 15832));
            (*ctx).SetU64(16, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // From here on register 16 holds the structure address moved out of register 4 (adding
            // register 0, which always reads zero, is a plain copy); every later field access and
            // the return value depend on it staying unchanged.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u), (*ctx).GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + 64u), (*ctx).GetVec(18));
            (*ctx).SetS32(4, unchecked((*ctx).GetS32(16) + 144));
            // Register 31 must be saved before the first call overwrites it; the epilogue reloads
            // it from sp+48 and hands it to OnReturn.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + 48u), (*ctx).GetU64(31));
            // Register 0 reads as zero, so this run clears words at offsets 0 through 24 and at
            // 40, 48, 56, 64, 72, 80, 88, 96, 104, 112, 120, 128, 136 and 140. Offsets 28–36, 124
            // and 132 receive values further down.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 4u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 16u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 20u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 24u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 48u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 40u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 64u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 56u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 80u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 72u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 96u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 88u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 112u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 104u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 120u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 128u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 136u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 140u), (*ctx).GetU32(0));
            (*ctx).SetU64(31, 2888688ul);
            // Stores the guest address 5046272 + 15832 = 5062104, which register 3 has held since
            // it was built in two steps around the register saves.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 132u), (*ctx).GetU32(3));
            // Register 4 still holds structure + 144 from before the stores, since the Write32
            // calls do not change it. Register 31 was just set to 2888688 as the resume address.
            sub_002DFFB0(ctx, ram);
            // Zeroing continues after the call and relies on register 16 surviving sub_002DFFB0.
            // Words 336–368 and 420–452 are cleared; 372–416 are left for the loop further down
            // that stores twelve words there.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 336u), (*ctx).GetU32(0));
            (*ctx).SetS32(4, unchecked((*ctx).GetS32(16) + 456));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 340u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 344u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 348u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 352u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 356u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 360u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 364u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 368u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 420u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 424u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 428u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 432u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 436u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 440u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 444u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 448u), (*ctx).GetU32(0));
            (*ctx).SetU64(31, 2888768ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 452u), (*ctx).GetU32(0));
            // Register 4 was set to structure + 456 before the stores above and is still intact
            // for this call.
            sub_00261588(ctx, ram);

            // The next five blocks share one pattern. Each copies 8 bytes from a fixed guest
            // address into stack scratch and builds a 16-byte record at sp, with the structure
            // address at sp+8 and register 18's fixed address at sp+12. The following block then
            // copies that record into the structure, so records land at offsets 40, 56, 72, 88 and
            // 104, each one block after it is built.
            bool isZero;

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, 3014656);
            (*ctx).SetS32(7, unchecked((*ctx).GetS32(2) + -1448));
            // LoadDoubleLeft at address+7 and LoadDoubleRight at address together read the eight
            // bytes address..address+7 into register 4 whatever their alignment. The matching
            // store pair writes them to sp+16..23. The source here is 5046272 - 1448 = 5044824.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(7) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(7)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 23u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(17, unchecked((*ctx).GetS32(29) + 16));
            // Register 17 now points at the scratch copy at sp+16 and serves as the second
            // argument of the calls below; the clears of words 460–468 are interleaved with the
            // record setup.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 460u), (*ctx).GetU32(0));
            (*ctx).SetS32(18, unchecked((*ctx).GetS32(3) + -1896));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 464u), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 468u), (*ctx).GetU32(0));
            // The record is filled differently when the structure address is zero. On both paths
            // the address (possibly 0) goes to sp+8 and register 18's value goes to sp+12.
            isZero = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 8u), (*ctx).GetU32(16));
            // Nonzero address: sub_00463750 gets register 4 = sp, the record start, register 5 =
            // sp+16, the 8 bytes just copied, and register 6 = 8. On this path the method writes
            // nothing at sp+0..7 itself, so those record bytes are whatever the call leaves there.
            if (!isZero)
            {
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                (*ctx).SetU64(5, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 2888840ul);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                // Register 18 holds 3014656 - 1896 = 3012760. It is stored after the call, so
                // sp+12 ends up with this value whatever the call wrote there.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }
            else
            {
                // Zero address: no call is made and only the word at sp+0 is cleared, so sp+4
                // keeps whatever the stack held before.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }

            (*ctx).SetS32(2, 3014656);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(18, unchecked((*ctx).GetS32(2) + -1776));
            // Copies the finished record sp+0..15 into structure offsets 40..55, eight bytes
            // through register 8 and eight through register 4. Register 18 has already been
            // reassigned to 3014656 - 1776 = 3012880 for the next record, but that value reaches
            // sp+12 only later in this block.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(29)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 15u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 8u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(16) + 47u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(16) + 40u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(16) + 55u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(16) + 48u));
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(29) + 32));
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(3) + -1440));
            // This block's source, 5046272 - 1440 = 5044832, goes to sp+32 instead of sp+16.
            // Register 5 already holds sp+32 as the call's second argument.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(6) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(6)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 39u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 32u));
            isZero = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 8u), (*ctx).GetU32(16));
            // Unlike the other four blocks, register 5 is not taken from register 17 here. It
            // keeps sp+32 from above, so sub_00463750 reads the copy at sp+32.
            if (!isZero)
            {
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 2888944ul);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }

            (*ctx).SetS32(2, 3014656);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(18, unchecked((*ctx).GetS32(2) + -1656));
            // Record two goes to offsets 56..71 through registers 7 and 8; register 18 has become
            // 3014656 - 1656 = 3013000 for the record about to be built.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(29) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(29)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 15u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 8u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(16) + 63u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(16) + 56u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(16) + 71u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(16) + 64u));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(3) + -1432));
            // Source 5046272 - 1432 = 5044840 goes to sp+16, the scratch slot register 17 still
            // points to.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((*ctx).GetU32(2) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((*ctx).GetU32(2)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((*ctx).GetU32(29) + 23u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((*ctx).GetU32(29) + 16u));
            isZero = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 8u), (*ctx).GetU32(16));
            // Register 5 is copied from register 17 again, which works only because register 17
            // kept sp+16 across the earlier calls.
            if (!isZero)
            {
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                (*ctx).SetU64(5, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 2889048ul);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }

            (*ctx).SetS32(2, 3014656);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(18, unchecked((*ctx).GetS32(2) + -1536));
            // Record three goes to offsets 72..87; register 18 now holds 3014656 - 1536 = 3013120.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(29)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((*ctx).GetU32(29) + 15u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((*ctx).GetU32(29) + 8u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(16) + 79u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(16) + 72u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((*ctx).GetU32(16) + 87u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((*ctx).GetU32(16) + 80u));
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(3) + -1424));
            // Source 5046272 - 1424 = 5044848 is copied through register 8 into sp+16.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(5) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(5)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 23u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((*ctx).GetU32(29) + 16u));
            isZero = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 8u), (*ctx).GetU32(16));
            if (!isZero)
            {
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                (*ctx).SetU64(5, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 2889152ul);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }

            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(2, 3014656);
            // Record four goes to offsets 88..103. The word landing at offset 96 is the structure
            // address stored at sp+8, which the last guarded step of the method tests.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((*ctx).GetU32(29) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((*ctx).GetU32(29)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(29) + 15u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(29) + 8u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((*ctx).GetU32(16) + 95u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((*ctx).GetU32(16) + 88u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(16) + 103u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(16) + 96u));
            (*ctx).SetS32(18, unchecked((*ctx).GetS32(2) + -1416));
            (*ctx).SetS32(8, unchecked((*ctx).GetS32(3) + -1416));
            // Both bases use the same displacement: register 18 = 3014656 - 1416 = 3013240 for the
            // record, and register 8 = 5046272 - 1416 = 5044856 as the 8-byte source.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((*ctx).GetU32(8) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((*ctx).GetU32(8)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((*ctx).GetU32(29) + 23u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((*ctx).GetU32(29) + 16u));
            isZero = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 8u), (*ctx).GetU32(16));
            // Registers 5 and 4 are set in the reverse order from the earlier blocks; the values
            // passed are still sp+16 and sp.
            if (!isZero)
            {
                (*ctx).SetU64(5, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 2889256ul);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)), (*ctx).GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 12u), (*ctx).GetU32(18));
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + -1408));
            // Record five goes to offsets 104..119 through registers 3 and 4. Register 17 has now
            // switched from the scratch pointer to the global table base 4784128 used by the slot
            // checks that follow.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(29) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(29)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 15u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(29) + 8u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(16) + 111u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(16) + 104u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(16) + 119u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(16) + 112u));
            // Offset 124 receives 5046272 - 1408 = 5044864. It is read back as register 7 for each
            // later call to sub_0027A1D0, sub_0027ADE8 and sub_002806D8.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 124u), (*ctx).GetU32(2));
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10544u)));
            // First of nine lazily filled global slots, each a word at 4784128 plus an offset.
            // When a slot reads 0, sub_003C03B0 is called with a constant in register 4, and its
            // register 2 result is passed as register 4 to a second routine. That routine's
            // register 2 result is stored into the slot. The slot is then reread, so register 3
            // ends up holding the stored value on either path.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(17, 4784128);
            }
            else
            {
                (*ctx).SetU64(31, 2889340ul);
                (*ctx).SetS32(4, 16);
                // The constant here is 16, as it is for the next five slots; the last three use
                // 20, 32 and 140.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889348ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_0027B220(ctx, ram);
                // The slot gets the second routine's result, not the value returned by
                // sub_003C03B0.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10544u), (*ctx).GetU32(2));
                (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10544u)));
                (*ctx).SetS32(17, 4784128);
            }

            // Each later group reads its slot into register 2 for the test. Before acting on it,
            // the group stores the previous slot's value, still in register 3, into the structure,
            // so the stores trail the checks by one group.
            bool present;

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10548u)));
            // A slot that already holds a nonzero value is not filled again, so later runs of this
            // method reuse the stored values.
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            // Offsets 4, 8, 12, 16, 20, 24, 28, 32 and 36 receive slots 10544, 10548, 10552,
            // 12096, 10560, 12100, 10520, 10524 and 10540, in that order.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 4u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889380ul);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889388ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_0027B500(ctx, ram);
                // Slot 10548 takes the result of sub_0027B500; it reaches structure + 8 one group
                // later.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10548u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10548u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10552u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 8u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889420ul);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889428ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_0027B8D8(ctx, ram);
                // Slot 10552 takes the result of sub_0027B8D8 and ends up at structure + 12.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10552u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10552u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12096u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 12u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889460ul);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889468ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                // Slot 12096 lies 1536 bytes past slot 10560 but is handled before it. Its value
                // lands at structure + 16 and is later passed as register 4 to sub_002806D8.
                sub_00280568(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 12096u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12096u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10560u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 16u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889500ul);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889508ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_0027C2A8(ctx, ram);
                // Slot 10560 is filled from sub_0027C2A8 and copied to structure + 20.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10560u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10560u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12100u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 20u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889540ul);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889548ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_00280950(ctx, ram);
                // Slot 12100 is filled from sub_00280950 and copied to structure + 24.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 12100u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12100u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10520u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 24u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889580ul);
                (*ctx).SetS32(4, 20);
                // Slot 10520 passes 20 instead of 16. Its value goes to structure + 28 and becomes
                // the register 4 argument of the sub_0027A1D0 call further down.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889588ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_0027A020(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10520u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10520u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10524u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 28u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889620ul);
                (*ctx).SetS32(4, 32);
                // Slot 10524 passes 32 and its value goes to structure + 32.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889628ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_00272B68(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10524u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10524u)));
            (*ctx).SetS32(17, 4784128);

            (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10540u)));
            present = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 32u), (*ctx).GetU32(3));
            if (!present)
            {
                (*ctx).SetU64(31, 2889660ul);
                (*ctx).SetS32(4, 140);
                // Slot 10540 passes 140. Its value goes to structure + 36 and is the register 4
                // argument of each sub_0027ADE8 call below.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2889668ul);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                sub_00273678(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + 10540u), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10540u)));

            (*ctx).SetS32(2, 1);
            // Offset 0 is set to 1. Every guarded call below rereads this word and skips its step
            // when the word is 0, so it must be nonzero here for any of them to run.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)), (*ctx).GetU32(2));
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, 2889696ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16) + 36u), (*ctx).GetU32(3));
            // The store to +36 just before this call completes pointer fields 4–36 before
            // sub_002DFD30 receives the structure address in register 4.
            sub_002DFD30(ctx, ram);

            // Thirteen guarded calls follow. Before each one the word at structure + 0 is read
            // afresh, so if any call leaves it 0, all remaining steps of this run are skipped.
            // Register 5 gets 5046272 plus a negative offset whether or not the call runs.
            // Register 2 is reset to 5046272 each time because a call may leave its result there.
            bool inactive;

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1392));
            // sub_0027B380 receives register 4 = the pointer at structure + 4 (slot 10544) and
            // register 6 = structure + 40, the first record. Register 5 is a fixed address, here
            // 5046272 - 1392 = 5044880.
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)));
                (*ctx).SetU64(31, 2889724ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
                sub_0027B380(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1376));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)));
                (*ctx).SetU64(31, 2889752ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
                sub_0027B380(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1352));
            // Register 5 offsets for the five sub_0027B380 calls are -1392, -1376, -1352, -1336
            // and -1312.
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)));
                (*ctx).SetU64(31, 2889780ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
                sub_0027B380(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1336));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)));
                (*ctx).SetU64(31, 2889808ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
                sub_0027B380(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1312));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u)));
                (*ctx).SetU64(31, 2889836ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
                sub_0027B380(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1288));
            // The calls switch to sub_0027B660 with register 4 = the pointer at structure + 8
            // (slot 10548) and register 6 = structure + 56, the second record. Register 5 offsets
            // are -1288, -1272, -1256, -1232 and -1208.
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u)));
                (*ctx).SetU64(31, 2889864ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
                sub_0027B660(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1272));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u)));
                (*ctx).SetU64(31, 2889892ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
                sub_0027B660(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1256));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u)));
                (*ctx).SetU64(31, 2889920ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
                sub_0027B660(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1232));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u)));
                (*ctx).SetU64(31, 2889948ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
                sub_0027B660(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1208));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u)));
                (*ctx).SetU64(31, 2889976ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
                sub_0027B660(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1184));
            // The last three guarded calls go to sub_0027BA38 with register 4 = the pointer at
            // structure + 12 (slot 10552), register 6 = structure + 72, and register 5 offsets
            // -1184, -1168 and -1152.
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)));
                (*ctx).SetU64(31, 2890004ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
                sub_0027BA38(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1168));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)));
                (*ctx).SetU64(31, 2890032ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
                sub_0027BA38(ctx, ram);
            }

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1152));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)));
                (*ctx).SetU64(31, 2890060ul);
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
                sub_0027BA38(ctx, ram);
            }

            (*ctx).SetS32(17, unchecked((*ctx).GetS32(16) + 372));
            (*ctx).SetS32(18, 11);
            // Fills twelve words from structure + 372 with the results of sub_00344028, each
            // called with register 4 = 8. Register 18 counts down from 11 and is decremented
            // before the test: after pass 11 it is 0 and the loop repeats; after pass 12 it is -1
            // and the loop stops. The last store therefore lands at 372 + 11 * 4 = 416. The count
            // holds only if registers 17 and 18 survive each call.
            bool more;
            do
            {
                (*ctx).SetS32(4, 8);
                (*ctx).SetU64(31, 2890084ul);
                (*ctx).SetS32(18, unchecked((*ctx).GetS32(18) + -1));
                sub_00344028(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)), (*ctx).GetU32(2));
                // The test comes after the store, so the pass that drives the counter to -1 still
                // stores its result.
                more = (*ctx).GetS64(18) >= 0L;
                (*ctx).SetS32(17, unchecked((*ctx).GetS32(17) + 4));
            } while (more);

            (*ctx).SetU64(31, 2890104ul);
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // sub_002DFD70 receives the structure address only after all twelve words are in
            // place.
            sub_002DFD70(ctx, ram);

            // Eight more calls follow, each gated by the word at offset 0 and by a pointer field
            // that must be nonzero. When the pointer is zero, reload stays false and offset 0 is
            // not reread: register 3 still holds the nonzero flag and register 2 already holds
            // 5046272. After a call both are refreshed. Blocks without the flag reread
            // unconditionally, which leaves the same register state.
            bool reload;

            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1136));
            reload = true;
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                // The pointer at structure + 28 (slot 10520) is the register 4 argument of
                // sub_0027A1D0; a zero pointer skips the call.
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (noTarget)
                {
                    reload = false;
                }
                else
                {
                    (*ctx).SetS32(6, -1617756160);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 65396ul));
                    (*ctx).SetU64(31, 2890152ul);
                    (*ctx).SetU64(8, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    // Register 5 = 5046272 - 1136 and register 7 = the address at structure + 124.
                    // Register 8 = 0, because it is the sum of register 0 with itself. Register 6
                    // is a 32-bit constant combined from a high part and a 16-bit low part by OR.
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Also taken when the flag word was 0; with no call made, the reread finds it
            // unchanged.
            if (reload)
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            }

            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1120));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                // Each sub_0027ADE8 call passes register 4 = the pointer at structure + 36 (slot
                // 10540) and register 7 = the address at structure + 124. Register 5 is 5046272
                // plus an offset that steps by 16 from -1120 to -1024. Register 6 is built from
                // two parts as above.
                if (!noTarget)
                {
                    (*ctx).SetS32(6, -852230144);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890196ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 43996ul));
                    sub_0027ADE8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));

            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1104));
            reload = true;
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (noTarget)
                {
                    reload = false;
                }
                else
                {
                    (*ctx).SetS32(6, 1993867264);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890240ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 7210ul));
                    sub_0027ADE8(ctx, ram);
                }
            }
            if (reload)
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            }

            // The steps differ only in their register 5 offset and register 6 constant; the -1088
            // step and the final -1024 step use the same constant pair.
            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1088));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (!noTarget)
                {
                    (*ctx).SetS32(6, 927662080);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890284ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 56554ul));
                    sub_0027ADE8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));

            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1072));
            reload = true;
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (noTarget)
                {
                    reload = false;
                }
                else
                {
                    (*ctx).SetS32(6, 6553600);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890328ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 44053ul));
                    sub_0027ADE8(ctx, ram);
                }
            }
            if (reload)
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            }

            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1056));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (!noTarget)
                {
                    (*ctx).SetS32(6, 939786240);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890372ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 8607ul));
                    sub_0027ADE8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));

            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1040));
            reload = true;
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (noTarget)
                {
                    reload = false;
                }
                else
                {
                    (*ctx).SetS32(6, 716111872);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890416ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 62296ul));
                    sub_0027ADE8(ctx, ram);
                }
            }
            if (reload)
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            }

            inactive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + -1024));
            if (!inactive)
            {
                (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                // In the last guarded step, offset 0 is reread into register 2 on both paths,
                // because the follow-up check below tests register 2 rather than register 3.
                if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
                }
                else
                {
                    (*ctx).SetS32(6, 927662080);
                    (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                    (*ctx).SetU64(31, 2890460ul);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(6) | 56554ul));
                    sub_0027ADE8(ctx, ram);
                    (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
                }
                // Only if offset 0 is still nonzero does the method inspect the fourth record at
                // structure + 88. Register 3 points at that record, and register 6 receives the
                // same address for the call.
                bool stopped = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, unchecked((*ctx).GetS32(16) + 88));
                if (!stopped)
                {
                    (*ctx).SetU64(4, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u)));
                    // Register 4 starts at 0 and becomes 1 when the word at structure + 96 is
                    // nonzero, or, if that word is 0, when the word at structure + 88 is nonzero.
                    // Example: with both words 0, register 4 stays 0 and no call is made.
                    bool hasEntry = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                    if (!hasEntry)
                    {
                        (*ctx).SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88u)));
                    }
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, 1);
                    }
                    bool nothingSet = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, 75);
                    // sub_002806D8 gets register 4 = the pointer at structure + 16 (slot 12096),
                    // register 5 = 75, register 6 = structure + 88 and register 7 = the address at
                    // structure + 124.
                    if (!nothingSet)
                    {
                        (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u)));
                        (*ctx).SetU64(31, 2890524ul);
                        (*ctx).SetS32(7, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124u)));
                        sub_002806D8(ctx, ram);
                    }
                }
            }

            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(5, 67);
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + 19760));
            (*ctx).SetU64(31, 2890544ul);
            (*ctx).SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 496u)));
            // Runs even when offset 0 is 0. Register 5 = 67 and register 4 = the word read from
            // 5308416 + 19760 + 496 = 5328672.
            sub_00277070(ctx, ram);
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 80u)));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 96u)));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + 64u)));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + 48u)));
            (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 112));
            // Register 2 now holds the structure address as the return value. The saved registers
            // were reloaded from the frame before register 29 released its 112 bytes, since those
            // loads address the frame through register 29. Control resumes at the restored
            // register 31.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
