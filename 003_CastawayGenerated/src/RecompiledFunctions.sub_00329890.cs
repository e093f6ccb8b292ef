/*
 * Initializes the object whose address arrives in register 4. It zeroes and seeds a run of its
 * fields, then fills each of a series of pointer slots (offsets 412 to 464, plus one global word)
 * only when that slot still holds zero, by calling helpers and storing the value they leave in
 * register 2. It then always builds a new value for offset 456 and calls further setup routines.
 * When the shared word at 5327792 + 108 is still zero, it also fills a 388-byte block of six
 * 64-byte entries. Helpers exchange data only through ctx registers and ram, so registers 4 to 8
 * must be set before each call and results are read from register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Every input comes through ctx: register 4 is the object address, copied into register 18
        /// and used as the base for each field access. Register 29 is the stack pointer and
        /// register 31 the return point. All effects land in ram; nothing is returned.
        /// </summary>
        public static unsafe void sub_00329890(CpuContext* ctx, byte* ram)
        {
            // If RuntimeDispatcher.CheckEntry returns true for this entry address, the method
            // leaves at once, before the frame is reserved or any register or memory is changed.
            if (RuntimeDispatcher.CheckEntry(0x329890, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            (*ctx).SetS32(1, 1056964608);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            // Registers 16 to 22 are saved as full 128-bit values at frame offsets 32 to 128, and
            // register 31 as 64 bits at offset 16. The reads before OnReturn must use the same
            // offsets, or the caller gets back different register values.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(22));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            // The raw bits placed in FPU register 0 are written to offsets 352 and 348. The word
            // at 416 is read before the stores that follow, so its prior value decides the next
            // branch.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 352u, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 416u));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 384u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 344u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 348u, (*ctx).GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 372u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 388u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 392u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 396u, (*ctx).GetU32(0));
            // cond is taken from register 2 as loaded from offset 416; the zero store to 376 on
            // the same line runs on both paths.
            var cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0)); Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 376u, (*ctx).GetU32(0));
            // Offset 416 is filled only when it is zero. sub_004127D8 gets register 4 = 5832704 +
            // -9800 = 5822904 and register 5 = 429981696 | 28461 = 430010157, with registers 6 and
            // 7 cleared.
            if (!cond)
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 429981696);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 28461UL);
                (*ctx).SetU64(31, 3315980u);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
                // Before each call, register 31 is set to the point just after the call site,
                // matching how OnReturn at the end resumes from register 31.
                sub_004127D8(ctx, ram);
                (*ctx).SetS32(5, 5111808);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -26328);
                (*ctx).SetU64(31, 3316000u);
                // The store happens before the call, so register 2 still holds sub_004127D8's
                // result, which was also copied into register 4 for the first sub_00455030 call.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 416u, (*ctx).GetU32(2));
                // The three sub_00455030 calls differ only in register 5: 5111808 plus -26328,
                // -26320 and -26304, which gives 5085480, 5085488 and 5085504. Register 4 is
                // reloaded from 416 before each later call. The word at offset 4 of each returned
                // value goes to 392, 388 and 396 in that order.
                sub_00455030(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(2) + 4u));
                (*ctx).SetS32(5, 5111808);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 416u));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -26320);
                (*ctx).SetU64(31, 3316024u);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 392u, (*ctx).GetU32(3));
                sub_00455030(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(2) + 4u));
                (*ctx).SetS32(5, 5111808);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 416u));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -26304);
                (*ctx).SetU64(31, 3316048u);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 388u, (*ctx).GetU32(3));
                sub_00455030(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(2) + 4u));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 396u, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 412u));
            // Offsets 412, 420, 428, 436 and 444 all follow one pattern. A zero slot is filled by
            // sub_004127D8 with a fixed pair of constants in registers 4 and 5. Either way,
            // register 2 ends up holding the next slot in the chain, so each test checks the slot
            // that follows.
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 420u));
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 204668928);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 56129UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316096u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 412u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 420u));
            }
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 428u));
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 204668928);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 56129UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316140u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 420u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 428u));
            }
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 436u));
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, -853344256);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 54259UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316184u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 428u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 436u));
            }
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // This slot builds register 4 with -6384 instead of -9800, giving 5826320.
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 444u));
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, -368508928);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -6384);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 388UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316228u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 436u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 444u));
            }
            // Register 16 is set to 4849664 on both paths. It is the base of a global word at
            // 4849664 + 4294946264, which wraps modulo 2^32 to 4828632.
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0)); (*ctx).SetS32(16, 4849664);
            if (!cond)
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 1744175104);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -19960);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 25851UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316272u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 444u, (*ctx).GetU32(2));
                (*ctx).SetS32(16, 4849664);
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(16) + 4294946264u));
            // This lazily filled value lives in that fixed global word rather than in the object,
            // so it is shared across calls.
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 448u));
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 968425472);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -6384);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 45759UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316320u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4294946264u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 448u));
            }
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // When offset 448 is zero, sub_003C03B0 gets 12 in register 4. The returned address
            // has words +0 and +4 set to 0 and word +8 set to 1, and it is stored at 448.
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 452u));
            }
            else
            {
                (*ctx).SetU64(31, 3316344u);
                (*ctx).SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                (*ctx).SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 448u, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetU32(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 452u));
            }
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // Offset 452 is filled through a chain of calls. sub_003BD250's result goes to
            // sub_003BFC60 with 1200 and 16 in registers 5 and 6 and zero in 7 and 8. That result
            // goes to sub_00339B68, whose result is stored.
            if (cond)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 464u));
            }
            else
            {
                (*ctx).SetU64(31, 3316384u);
                sub_003BD250(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 1200);
                (*ctx).SetS32(6, 16);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316408u);
                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_003BFC60(ctx, ram);
                (*ctx).SetU64(31, 3316416u);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00339B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 452u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 464u));
            }
            // The test is written the other way round, but the body still runs only when offset
            // 464 is zero. It repeats the 452 chain with 736 in register 5 and sub_0030EB40 as the
            // last call.
            cond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            if (cond)
            {
                (*ctx).SetU64(31, 3316440u);
                sub_003BD250(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 736);
                (*ctx).SetS32(6, 16);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316464u);
                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_003BFC60(ctx, ram);
                (*ctx).SetU64(31, 3316472u);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0030EB40(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 464u, (*ctx).GetU32(2));
            }
            (*ctx).SetU64(31, 3316484u);
            (*ctx).SetS32(4, 144);
            // From here the steps are unconditional. sub_003C03B0 gets 144, and its result goes
            // through sub_004638E0. That result is stored at 456 and passed in register 4 to
            // sub_00459870, so offset 456 is overwritten on every run even if it was set before.
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 3316492u);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_004638E0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3316504u);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 456u, (*ctx).GetU32(2));
            sub_00459870(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 456u));
            (*ctx).SetU64(31, 3316516u);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // sub_00463980 is called twice on the value at 456, first with register 5 = 0 and then
            // with 1. Register 4 is reloaded from 456 before each call.
            sub_00463980(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 456u));
            (*ctx).SetU64(31, 3316528u);
            (*ctx).SetS32(5, 1);
            sub_00463980(ctx, ram);
            (*ctx).SetU64(31, 3316536u);
            // Offsets 528, 1148 and 1152 are zeroed around the next calls. sub_001EF428 gets
            // register 4 from the global word at 4784128 + 9396 = 4793524.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 528u, (*ctx).GetU32(0));
            sub_0034ED08(ctx, ram);
            (*ctx).SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 1148u, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(2) + 9396u));
            (*ctx).SetU64(31, 3316556u);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 1152u, (*ctx).GetU32(0));
            sub_001EF428(ctx, ram);
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(3, 5308416);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 19760);
            (*ctx).SetU64(31, 3316576u);
            // The global word at 5308416 + 4294944424, which wraps to 5285544, receives the
            // address 5308416 + 19760 = 5328176.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294944424u, (*ctx).GetU32(2));
            sub_00329C38(ctx, ram);
            (*ctx).SetU64(31, 3316584u);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // sub_0032BB60 gets the object pointer in register 4 from register 18.
            sub_0032BB60(ctx, ram);
            (*ctx).SetS32(3, 5308416);
            (*ctx).SetS32(21, (*ctx).GetS32(3) + 19376);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(21) + 108u));
            // Register 21 points at 5308416 + 19376 = 5327792, and the word 108 past it decides
            // whether the shared block is built. Register 22 keeps 5308416 so the same address can
            // be rebuilt into register 19 later.
            cond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(22, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!cond)
            {
                (*ctx).SetS32(4, 388);
                (*ctx).SetU64(31, 3316616u);
                (*ctx).SetS32(19, 5);
                // sub_003C03B0 gets 388 in register 4. Register 19 starts at 5 and register 20 at
                // -1, the loop's end value.
                sub_003C03B0(ctx, ram);
                (*ctx).SetS32(20, -1);
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(16, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // Register 19 is decremented before each call, taking the values 4, 3, 2, 1, 0 and
                // -1, so the loop stops after six calls. sub_00250860 runs on the entries at
                // offsets 0, 64, ..., 320. Since 6 × 64 = 384, one word at 384 remains.
                do
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3316644u);
                    (*ctx).SetS32(19, (*ctx).GetS32(19) + -1);
                    sub_00250860(ctx, ram);
                    cond = !((*ctx).GetU64(19) == (*ctx).GetU64(20));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 64);
                } while (cond);
                // The block is stored at 5327792 + 108 before its word at 384 is zeroed. It is
                // then read back through register 19, so register 17 holds the same pointer for
                // the later store.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(21) + 108u, (*ctx).GetU32(17));
                (*ctx).SetS32(19, (*ctx).GetS32(22) + 19376);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 384u, (*ctx).GetU32(0));
                (*ctx).SetS32(4, 520);
                (*ctx).SetU64(31, 3316680u);
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(19) + 108u));
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 256);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3316700u);
                (*ctx).SetS32(5, (*ctx).GetS32(16) + 8);
                // sub_002631B0 gets the value from sub_003C03B0(520) in register 4, that value
                // plus 8 in register 5, and 256 in register 6. The value is then stored into word
                // 384 of the shared block.
                sub_002631B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 384u, (*ctx).GetU32(16));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(18) + 1064u));
                cond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
                // The extra step runs only when the object's word at 1064 is nonzero. The result
                // of sub_003C03B0(820) goes to sub_0012A6B8 with register 5 = 1, and that result
                // goes with the shared block pointer to sub_002509A8. Register 16 is reloaded from
                // the frame on every path before the common restore.
                if (!cond)
                {
                    (*ctx).SetU64(31, 3316724u);
                    (*ctx).SetS32(4, 820);
                    sub_003C03B0(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3316736u);
                    (*ctx).SetS32(5, 1);
                    sub_0012A6B8(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,  ram, (*ctx).GetU32(19) + 108u));
                    (*ctx).SetU64(31, 3316748u);
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_002509A8(ctx, ram);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
                }
            }
            else
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // Register 29 is back up by 144 and register 31 has been restored from the frame, so
            // OnReturn receives the caller's return point.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
