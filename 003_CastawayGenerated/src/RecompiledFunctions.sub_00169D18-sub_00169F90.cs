/*
 * Three routines that all work on one object whose address arrives in register 4, following the
 * MIPS register convention: register 29 is the stack pointer, 31 the return address, 4 to 7 the
 * arguments, 2 the result, and 0 always reads as zero. sub_00169F90 resets a block of the object's
 * fields and returns it. sub_00169D18 and sub_00169E20 each build a stack record of one layout and
 * pass it to the function pointer stored at offset 536 and then to sub_00177A98. sub_00169E20 also
 * flips a state word at offset 576 between 300 and 301. Each method starts with
 * RuntimeDispatcher.CheckEntry, saves register 16 and the return address in its frame, and leaves
 * through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Builds a record on the stack with 6 in its first word, sends it through the object's
        /// function pointer, resets the end word at offset 424 to the start word at offset 420,
        /// then passes the record to sub_00177A98 with 2.
        /// </summary>
        public static unsafe void sub_00169D18(CpuContext* ctx, byte* ram)
        {
            // 1482008 is 0x169D18, this method's own address; when CheckEntry returns true the
            // dispatcher has handled the call and the body is skipped.
            if (RuntimeDispatcher.CheckEntry(1482008u, ctx, ram)) return;
            ctx->SetS32(2, 4915200);
            // Opens a 160-byte frame; register 16 goes to sp+144 and the return address to sp+128,
            // and both are reloaded before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // 4915200 + 3624 = 4918824; that constant becomes the word at sp+8 of the record.
            ctx->SetS32(2, ctx->GetS32(2) + 3624);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(29) + 24);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
            ctx->SetS32(6, ctx->GetS32(29) + 40);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(29) + 56);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            // Register 16 keeps the object pointer for the whole method, because register 4 is
            // reused for every call's arguments.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            // Stores the caller's second argument at sp+16 before register 5 is overwritten with
            // the call argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(5));
            // Register 31 is set to the address after the call site because these methods save 31
            // and return through OnReturn with it.
            ctx->SetU64(31, 1482100ul);
            ctx->SetS32(5, ctx->GetS32(16) + 420);
            // Called as sub_00174F10(sp+24, object+420), with the zeroed three-word block at sp+24
            // as the first argument.
            sub_00174F10(ctx, ram);
            // sp+20 becomes 1 if bit 0 or bit 4 of the word at offset 496 is set, otherwise it
            // stays 0; for example 0x10 gives 1 and 0x2 gives 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496));
            ctx->SetS32(4, 1);
            ctx->SetU64(2, ctx->GetU64(3) & 1ul);
            bool _br0 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            if (!_br0)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool _br1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 6);
                if (_br1) goto L0;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(4));
            ctx->SetS32(2, 6);
        // Both paths arrive here with register 2 holding 6, which becomes the record's first word.
        L0:
            ctx->SetS32(5, ctx->GetS32(16) + 524);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            // The record's second word is copied from offset 532, which is object+524 plus 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // The target is the word at object+536, which is object+524 plus 12. It is called with
            // register 4 set to the record at sp and register 5 set to object+524.
            uint _it2 = ctx->GetU32(3);
            ctx->SetU64(31, 1482172ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(_it2, ctx, ram);
            // Register 4 takes the start word from offset 420 and register 3 the end word from
            // offset 424; register 6 holds end minus start.
            ctx->SetS32(7, ctx->GetS32(16) + 420);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1ul : 0ul);
            bool _br3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(4));
            // When start is below end, register 4 steps from start+8 in 8-byte units until it is
            // no longer below the end; no memory is written inside the loop.
            if (!_br3)
            {
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                bool _lc4;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1ul : 0ul);
                    _lc4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                } while (!_lc4);
            }
            // end − (end − start) gives back the start, so offset 424 is set equal to offset 420;
            // with start 1000 and end 1040, 1040 − 40 = 1000.
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
            ctx->SetU64(31, 1482252ul);
            ctx->SetS32(5, 2);
            // Called as sub_00177A98(record at sp, 2).
            sub_00177A98(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0 when the word at offset 576 is 0 or is neither 300 nor 301. Otherwise it swaps
        /// that word between 300 and 301, calls helpers on the saved word at offset 596, and sends
        /// a record with 10 in its first word. It then returns 1.
        /// </summary>
        public static unsafe void sub_00169E20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1482272u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576));
            bool _br0 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 5 is 0 from here and stays 0 as the second argument of sub_0047C480.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_br0)
            {
                int _dc1 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_dc1 != 0) goto L1;
            }
            // Copies the 24 bytes at object+576 to sp+0 through sp+23. Each Left/Right pair moves
            // one 64-bit doubleword without needing 8-byte alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 583);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 576);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 591);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 584);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 599);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 592);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
            // Called as sub_0047C480(object+576, 0, 24); the choice that follows uses the copy at
            // sp, not the object's fields.
            ctx->SetS32(4, ctx->GetS32(16) + 576);
            ctx->SetU64(31, 1482368ul);
            ctx->SetS32(6, 24);
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 300);
            // A saved first word of 300 goes to the block below; 301 continues here; any other
            // value returns 0.
            bool _br2 = ctx->GetU64(3) == ctx->GetU64(5);
            ctx->SetS32(2, 301);
            if (!_br2)
            {
                bool _br3 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_br3) goto L1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetS32(3, 5308416);
                // 5308416 + 4294944416 wraps in 32 bits to 5285536, that is 5308416 − 22880; the
                // word read there is the argument to sub_001E49D8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416u));
                // 301 becomes 300, and offset 596 is rewritten from the stack copy at sp+20.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 576, ctx->GetU32(5));
                ctx->SetU64(31, 1482416ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596, ctx->GetU32(2));
                sub_001E49D8(ctx, ram);
                ctx->SetU64(31, 1482424ul);
                sub_0034B3F8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetU64(31, 1482436ul);
                // sub_0034B430 receives the result of sub_0034B3F8 plus the saved word; the 300
                // branch subtracts instead, so a result of 100 with a saved 30 gives 130 here and
                // 70 there.
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                sub_0034B430(ctx, ram);
                // Each branch leaves its own constant in register 4 as the argument to
                // sub_002E90C0 at L0.
                ctx->SetS32(4, 1494024192);
                int _dc4 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | 14928ul);
                if (_dc4 != 0) goto L0;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            ctx->SetS32(3, 301);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 576, ctx->GetU32(3));
            ctx->SetU64(31, 1482476ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596, ctx->GetU32(5));
            sub_001E49D8(ctx, ram);
            ctx->SetU64(31, 1482484ul);
            sub_0034B3F8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetU64(31, 1482496ul);
            ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(4));
            sub_0034B430(ctx, ram);
            ctx->SetS32(4, -1379336192);
            ctx->SetU64(4, ctx->GetU64(4) | 41780ul);
        L0:
            ctx->SetU64(31, 1482512ul);
            sub_002E90C0(ctx, ram);
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 10);
            ctx->SetS32(2, ctx->GetS32(2) + 3624);
            // Builds the record at sp+32 with the same layout as sub_00169D18's record at sp, but
            // with 10 as the first word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            // The object+524 address must be taken before register 16 is redirected to the record
            // on the next line.
            ctx->SetS32(5, ctx->GetS32(16) + 524);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // Same indirect call as in sub_00169D18: the pointer at object+536, called with the
            // record and object+524.
            uint _it5 = ctx->GetU32(3);
            ctx->SetU64(31, 1482596ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(_it5, ctx, ram);
            ctx->SetS32(4, 716111872);
            ctx->SetU64(31, 1482608ul);
            ctx->SetU64(4, ctx->GetU64(4) | 62296ul);
            sub_002E90C0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1482620ul);
            ctx->SetS32(5, 2);
            sub_00177A98(ctx, ram);
            // Result 1 marks that a swap between 300 and 301 took place.
            ctx->SetS32(2, 1);
        // Reached directly with register 2 = 0 on the paths that skip the swap.
        L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Resets a group of the object's fields after sub_0016E410 has run on it, then calls
        /// sub_00177320 on the sub-object at offset 512 and returns the object pointer in register
        /// 2.
        /// </summary>
        public static unsafe void sub_00169F90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1482640u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(31, 1482660ul);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0016E410(ctx, ram);
            ctx->SetS32(3, 4915200);
            // Clears the words at offsets 436 through 460, using register 4 = object+452 as a base
            // for 456 and 460.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + 3648);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440, ctx->GetU32(0));
            // 4915200 + 3648 = 4918848 is written at offset 104.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 452);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444, ctx->GetU32(0));
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(16) + 468);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 452, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + 3872);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            ctx->SetS32(5, 5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            // Register 2 is object+468 here, so this writes 4915200 + 3872 = 4919072 at offset
            // 484; offset 468 receives 5 and offsets 488 to 500 are cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 512);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            // Clearing offset 496 also clears the bits that sub_00169D18 tests to set its flag.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 504, ctx->GetU32(0));
            ctx->SetU64(31, 1482760ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 508, ctx->GetU32(0));
            // Called as sub_00177320(object+512, 5); register 5 still holds the 5 set above.
            sub_00177320(ctx, ram);
            ctx->SetS32(3, 2);
            // The object pointer is returned, and offset 92 is set to 2 after sub_00177320
            // returns.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
