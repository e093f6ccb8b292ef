/*
 * Runs one guest routine at address 0x003250B0 over the emulated MIPS register file in ctx and
 * guest memory in ram. It opens a 496-byte stack frame, saves registers 16–23, 30 and 31, and at
 * the end restores them and returns 1 in register 2. The routine walks a chain of guest elements.
 * The chain head is read from the word that incoming register 6 points to, the current element
 * sits in the cursor slot at sp+48, and sub_001DAB50 advances that cursor. Each outer iteration
 * makes a first pass that picks a preferred value from sub_0024D798 results, then a second pass
 * that builds sp-relative locals from positions returned by sub_00261CA8. For matching elements, a
 * nested pass repeats that work and calls sub_002E1800. Locals at sp+0, sp+16 and sp+32 are set up
 * at entry and released with sub_00261698(…, 2) just before the frame is popped.
 */
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The routine reads its inputs from registers 5 and 6, and its result leaves in register
        /// 2. When the dispatcher check at entry does not short-circuit, the exit path sets
        /// register 2 to 1.
        /// </summary>
        public static unsafe void sub_003250B0(CpuContext* ctx, byte* ram) {
            // The routine's own guest address (3297456 is 0x003250B0) goes to the dispatcher
            // first. When CheckEntry returns true, the body is skipped entirely: no frame is
            // opened and no register is saved or changed here.
            if (RuntimeDispatcher.CheckEntry(3297456, ctx, ram)) return;
            // This reserves 496 bytes on the guest stack (register 29, the MIPS stack pointer).
            // Every local below is sp-relative. Every path through the body reaches the matching
            // +496 just before OnReturn, which keeps the guest stack balanced.
            ctx->SetS32(29, ctx->GetS32(29) - 496);
            // Registers 5 and 6 are spilled to sp+288 and sp+292 because the argument registers
            // are overwritten for every helper call. sp+292 is reloaded each time the chain head
            // is re-read, and sp+288 is reloaded as the second argument of sub_002E16C8 and
            // sub_002E1800.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 288u), ctx->GetU32(5));
            // Register 0 is the MIPS zero register, so adding it makes a plain copy; the pattern
            // recurs throughout. Here register 4 becomes sp itself, the address of the first local
            // passed to sub_00261588.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 292u), ctx->GetU32(6));
            // The callee-saved registers 16–23 and 30 are stored as full 128-bit values, and
            // register 31 as 64 bits, in sp+336..sp+495. The epilogue reads the same offsets back,
            // so no local may be placed in that range.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 480u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 464u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 448u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 432u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 416u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 400u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 384u), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 368u), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 352u), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 336u), ctx->GetU64(31));
            // This loads the chain head (the word at the address in register 6) and stores it at
            // sp+0 before sub_00261588 is called on sp+0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // Before each call, register 31 receives the guest return address. 3297524 is the
            // entry address plus 68, the instruction after this call site. A callee saves this
            // value on entry as this routine does, so it must be current before every call.
            ctx->SetU64(31, 3297524UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(2));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 3297532UL);
            // sp+16 and sp+32 follow sp+0 through sub_00261588. sp+16 is filled during the first
            // pass and read in later comparisons. sp+32 is rebuilt for each matching element of
            // the second pass.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 3297540UL);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_00261588(ctx, ram);
            // sub_003260E8 receives the saved register 5 value and the address sp+272. The word
            // left at sp+272 later goes to sub_002E16C8, and after all loops, if it is nonzero, to
            // sub_004525B8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 288u)));
            ctx->SetU64(31, 3297552UL);
            ctx->SetS32(5, ctx->GetS32(29) + 272);
            sub_003260E8(ctx, ram);
            // The sub_003260E8 result in register 2 is parked at sp+296 before register 2 is
            // overwritten by the head reload. sp+296 is passed as register 7 to sub_002E16C8 after
            // the first pass.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 296u), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
            // sp+64 is cleared before the loops. It is the temporary that sub_0025F680 fills at
            // the start of the first pass, and it is zeroed again at the end of every first-pass
            // step and every outer iteration.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU32(0));
            // An empty chain (head word 0) skips every loop and goes straight to the cleanup. The
            // cleanup still handles sp+272 and releases sp+32, sp+16 and sp+0.
            bool bc = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU32(2));
            if (!bc)
            {
                // The addresses sp+48, sp+80, sp+96 and sp+112 are kept in registers 4–7 only
                // briefly, so they are stored just below as pointers.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(5, ctx->GetS32(29) + 80);
                ctx->SetS32(6, ctx->GetS32(29) + 96);
                ctx->SetS32(7, ctx->GetS32(29) + 112);
                // sp+316..sp+328 hold the four pointers for the rest of the routine. sp+316 (the
                // cursor address) is what sub_001DAB50 receives whenever the chain advances.
                // sp+320, sp+324 and sp+328 name the locals at sp+80, sp+96 and sp+112.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 316u), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 320u), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 324u), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 328u), ctx->GetU32(7));
                bool ai;
                // Outer loop. Its exit test uses the head word re-read through the saved register
                // 6 pointer, not the advanced cursor, so it repeats for as long as that head word
                // is nonzero when the body ends.
                do
                {
                    // The first element is read from the cursor. Register 18 keeps the element,
                    // sub_0024D628(element) gives register 17, and sub_00261CA8(r17, 47, 1) gives
                    // the value that later code compares against.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                    ctx->SetU64(31, 3297620UL);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0024D628(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 47);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3297640UL);
                    ctx->SetS32(6, 1);
                    sub_00261CA8(ctx, ram);
                    // sp+300 keeps this result for the whole outer iteration. Both the
                    // sub_002E16C8 call after the first pass and the sub_002E19E0 call after the
                    // second pass are skipped when this slot holds -1.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 300u), ctx->GetU32(2));
                    // sp+64 is filled by sub_0025F680(sp+64, r17, 0, sp+300 value).
                    // sub_0025EB10(sp+16, sp+64) then passes it on, and sub_00261698(sp+64, 2)
                    // releases it. The same fill, transfer and release sequence recurs below with
                    // other slots.
                    ctx->SetS32(16, ctx->GetS32(29) + 64);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3297668UL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0025F680(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 3297680UL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0025EB10(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3297692UL);
                    ctx->SetS32(5, 2);
                    // sub_0024D798(element) sets register 19, the starting candidate that the
                    // first pass compares every element against.
                    sub_00261698(ctx, ram);
                    ctx->SetU64(31, 3297700UL);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0024D798(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    bool h;
                    // First pass over the chain. For each element, register 18 =
                    // sub_0024D798(element) is compared with the candidate in register 19.
                    // Register 2 ends up nonzero only when the new value ranks ahead of the
                    // candidate.
                    do
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                        ctx->SetU64(31, 3297716UL);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0024D798(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        // Equal values never rank ahead. Register 2 is zeroed, and since the
                        // constant d is 1 the jump to L0 is always taken, skipping the other
                        // tests.
                        bool c = ctx->GetU64(19) != ctx->GetU64(18);
                        ctx->SetS32(3, 4);
                        if (!c)
                        {
                            const int d = 1;
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (d != 0) goto L0;
                        }
                        // The ranking, traced case by case: a candidate of 4 loses to any
                        // different value; a new value of 4 never wins; a candidate of 0 loses to
                        // any value other than 4. Otherwise a new value of 0 loses, and among the
                        // remaining values the smaller signed one wins. Register 3 = 4 is the
                        // comparand for the tests against 4.
                        bool e = ctx->GetU64(19) == ctx->GetU64(3);
                        ctx->SetS32(2, 1);
                        if (!e)
                        {
                            bool f = ctx->GetU64(18) == ctx->GetU64(3);
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!f)
                            {
                                bool g = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                if (!g)
                                {
                                    // This is a signed 64-bit less-than. With candidate 3 and new
                                    // value 2 it gives 1, and with candidate 2 and new value 3 it
                                    // gives 0.
                                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0UL);
                                    // A new value of 0 is forced to lose here. With candidate 3,
                                    // the less-than above gives 1, and this step resets it to 0.
                                    if (ctx->GetU64(18) == 0UL)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0));
                                    }
                                }
                            }
                        }
                        L0:
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // For an element that ranks ahead, sub_0024D628 and sub_00261CA8(…,
                            // 47, 1) are repeated on it. The further comparison happens only if
                            // that result equals the sp+300 value taken from the pass's first
                            // element.
                            ctx->SetU64(31, 3297784UL);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_0024D628(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 47);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3297804UL);
                            ctx->SetS32(6, 1);
                            sub_00261CA8(ctx, ram);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                            if (ctx->GetU64(8) == ctx->GetU64(2))
                            {
                                ctx->SetU64(31, 3297824UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                // sub_00261C50 is applied to sp+16 and to this element's register
                                // 17. Its two results, plus the sp+300 value in register 6, go to
                                // sub_003DFD30. A zero result makes this element's value the new
                                // candidate in register 19. Any other result leaves the candidate
                                // unchanged.
                                sub_00261C50(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 3297836UL);
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                sub_00261C50(ctx, ram);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3297852UL);
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                sub_003DFD30(ctx, ram);
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(19, ctx->GetU64(18));
                                }
                            }
                        }
                        // The chain advances by passing the cursor pointer (sp+316, which points
                        // to sp+48) to sub_001DAB50. This happens for every element, whether or
                        // not it ranked ahead.
                        ctx->SetU64(31, 3297864UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 316u)));
                        sub_001DAB50(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                        // The pass continues while the cursor word at sp+48 is nonzero, and sp+64
                        // is cleared on each round.
                        h = ctx->GetU64(3) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU32(0));
                    } while (h);
                    // -65536 followed by OR 65535 leaves the low 32 bits of register 7 all set
                    // (0xFFFFFFFF). sub_0025E8B0 therefore gets sp+80, sp+16, 0 and that value.
                    // The same two-step construction precedes each sub_00261850 call.
                    ctx->SetS32(7, -65536);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 320u)));
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3297900UL);
                    ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
                    sub_0025E8B0(ctx, ram);
                    // A chosen candidate of 0 skips the table step. Otherwise register 4 =
                    // candidate - 1 is used as a zero-based entry index.
                    bool i = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(19) - 1);
                    if (!i)
                    {
                        // Twelve bytes are copied from guest address 5111808 - 27128 into
                        // sp+128..sp+139. The copy uses left/right unaligned load and store pairs,
                        // one for an 8-byte piece and one for a 4-byte piece, so neither address
                        // has to be aligned.
                        ctx->SetS32(5, 5111808);
                        // The entry offset is index * 3, computed as the index shifted left by 1
                        // plus the index again. With candidate 2 the index is 1, the offset is 3,
                        // and register 3 becomes sp+131. Candidate 4 gives offset 9, the last
                        // three of the twelve copied bytes.
                        ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                        ctx->SetS32(3, ctx->GetS32(29) + 128);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(8, ctx->GetS32(5) - 27128);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8));
                        Ps2Memory.LoadWordLeft(ctx, ram, 6, ctx->GetU32(8) + 11u);
                        Ps2Memory.LoadWordRight(ctx, ram, 6, ctx->GetU32(8) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 135u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 128u);
                        Ps2Memory.StoreWordLeft(ctx, ram, 6, ctx->GetU32(29) + 139u);
                        Ps2Memory.StoreWordRight(ctx, ram, 6, ctx->GetU32(29) + 136u);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(2, 5111808);
                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                        // The three entry bytes are zero-extended: byte 0 goes into register 6,
                        // byte 1 into register 7 and byte 2 into register 8. They are passed to
                        // sub_003D6990 with sp+96 as register 4 and address 5111808 - 27152 as
                        // register 5.
                        ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 2u)));
                        ctx->SetS32(5, ctx->GetS32(2) - 27152);
                        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3))));
                        ctx->SetU64(31, 3297996UL);
                        ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 1u)));
                        sub_003D6990(ctx, ram);
                        ctx->SetU64(31, 3298004UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 320u)));
                        // sub_00261F98(sp+80) gives the bound in register 17. A bound of 0 or less
                        // skips the scan, so the loop below never runs on an empty result.
                        sub_00261F98(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool j = ctx->GetS64(17) <= 0L;
                        ctx->SetS32(18, 32);
                        if (!j)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 80);
                            bool k;
                            // This scans positions 0 to bound - 1 of sp+80 with sub_002613E8.
                            // Where the result equals 32 (register 18), sub_0025EF10(sp+80,
                            // position, 1, 95, 1) is called. Both branches advance the position by
                            // one, and the bound was read before the loop, so the loop runs
                            // exactly bound times.
                            do
                            {
                                ctx->SetU64(31, 3298032UL);
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_002613E8(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(18)))
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                }
                                else
                                {
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetS32(6, 1);
                                    ctx->SetS32(7, 95);
                                    ctx->SetU64(31, 3298064UL);
                                    ctx->SetS32(8, 1);
                                    sub_0025EF10(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                }
                                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                                k = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                            } while (k);
                        }
                        // sp+144 is initialized and given sp+96 through sub_00261FB8.
                        // sub_00261850(sp+144, sp+80, 0, 0xFFFFFFFF) follows, then sp+144 is
                        // transferred into sp+80 with sub_0025EB10 and released with 2.
                        ctx->SetU64(31, 3298088UL);
                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                        sub_00261588(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                        ctx->SetU64(31, 3298100UL);
                        ctx->SetS32(5, ctx->GetS32(29) + 96);
                        sub_00261FB8(ctx, ram);
                        ctx->SetS32(7, -65536);
                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3298124UL);
                        ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
                        sub_00261850(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 3298136UL);
                        ctx->SetS32(5, ctx->GetS32(29) + 144);
                        sub_0025EB10(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                        ctx->SetU64(31, 3298148UL);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                    }
                    // Unless sp+300 holds -1, sub_002E16C8 is called with these arguments: the
                    // word at guest address 5308416 + 19376 + 80, the saved register 5, sp+80, the
                    // sp+296 value and the sp+272 word.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                    ctx->SetS32(2, -1);
                    bool l = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(5, 5308416);
                    if (!l)
                    {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 272u)));
                        ctx->SetS32(5, ctx->GetS32(5) + 19376);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 320u)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80u)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 288u)));
                        ctx->SetU64(31, 3298192UL);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 296u)));
                        sub_002E16C8(ctx, ram);
                    }
                    // Second-pass setup. The chain head is reloaded into the cursor at sp+48 and
                    // into sp+96, the addresses sp+144 and sp+160 are parked at sp+304 and sp+308,
                    // and register 22 holds sp+128 as a temporary slot for the whole pass.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                    ctx->SetS32(7, ctx->GetS32(29) + 144);
                    ctx->SetS32(8, ctx->GetS32(29) + 160);
                    ctx->SetS32(22, ctx->GetS32(29) + 128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 304u), ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 308u), ctx->GetU32(8));
                    bool ag;
                    // For each element: register 18 = sub_0024D628(element) and register 17 =
                    // sub_00261CA8(r18, 47, 1). Register 19 = sub_00261CA8(r18, 47, r17 + 1). With
                    // a first result of 5, the second call gets 6. Register 21 keeps r17 + 1 for
                    // the nested pass.
                    do
                    {
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                        ctx->SetU64(31, 3298244UL);
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        sub_0024D628(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 47);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3298264UL);
                        ctx->SetS32(6, 1);
                        sub_00261CA8(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(21, ctx->GetS32(17) + 1);
                        ctx->SetS32(5, 47);
                        ctx->SetU64(31, 3298288UL);
                        ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                        sub_00261CA8(ctx, ram);
                        // sp+96 and sp+112 are passed to sub_00261588 through the pointers at
                        // sp+324 and sp+328 at the start of every element. Both are released with
                        // 2 at L5 before the next element.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 324u)));
                        ctx->SetU64(31, 3298300UL);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00261588(ctx, ram);
                        ctx->SetU64(31, 3298308UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                        sub_00261588(ctx, ram);
                        ctx->SetS32(2, -1);
                        bool m = ctx->GetU64(19) == ctx->GetU64(2);
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // When the second result is not -1, sp+96 receives sub_0025F680(sp+128,
                        // r18, 0, r17) and sp+112 receives sub_0025F680(sp+128, r18, r17, r19 -
                        // r17). Each goes through sp+128 and sub_0025EB10. With r17 = 5 and r19 =
                        // 9, the second call gets 5 and 4.
                        if (!m)
                        {
                            ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3298336UL);
                            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_0025F680(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 324u)));
                            ctx->SetU64(31, 3298348UL);
                            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_0025EB10(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3298360UL);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3298380UL);
                            ctx->SetS32(7, ctx->GetS32(19) - ctx->GetS32(17));
                            sub_0025F680(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                            ctx->SetU64(31, 3298392UL);
                            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_0025EB10(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3298404UL);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                        }
                        // sub_0025F9A0(sp+80, sp+96) picks the route. A result of 0 goes to the L3
                        // handling, with register 7 reloaded from sp+300 first.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 320u)));
                        ctx->SetU64(31, 3298416UL);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 324u)));
                        sub_0025F9A0(ctx, ram);
                        bool n = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, -1);
                        if (!n)
                        {
                            // Even with a nonzero test, a -1 in either register 17 or register 19
                            // sends the element to L3. Register 7 already holds the sp+300 value
                            // at that point.
                            bool o = ctx->GetU64(17) == ctx->GetU64(3);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                            if (o || ctx->GetU64(19) == ctx->GetU64(3)) goto L3;
                            // sp+332 records sp+128 here. After the nested pass it is read back
                            // and released with 2. On the L3 route, the same slot is set to sp+128
                            // and passed to sub_0019FFB0.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 332u), ctx->GetU32(22));
                            ctx->SetU64(31, 3298452UL);
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            // sp+128 is reinitialized, loaded from sp+96 through sub_0025EB10, and
                            // then given to sub_00261790 with sp+112 as the second argument.
                            sub_00261588(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 324u)));
                            ctx->SetU64(31, 3298464UL);
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_0025EB10(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                            ctx->SetU64(31, 3298476UL);
                            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_00261790(ctx, ram);
                            // sp+276 is cleared and passed by address, along with
                            // sub_0024D730(element), to sub_003260E8. The result goes into
                            // register 16. The sp+276 word goes to sub_002E16C8 below and then, if
                            // nonzero, to sub_004525B8.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 276u), ctx->GetU32(0));
                            ctx->SetU64(31, 3298488UL);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_0024D730(ctx, ram);
                            ctx->SetS32(5, ctx->GetS32(29) + 276);
                            ctx->SetU64(31, 3298500UL);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_003260E8(ctx, ram);
                            // sp+144 is initialized. sp+160 is filled from sub_0025F680(sp+160,
                            // sp+112, 1, r19 - r17 - 1), which with r17 = 5 and r19 = 9 gets 3.
                            // sp+144 takes it through sub_0025EB10, and sp+160 is released.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 304u)));
                            ctx->SetU64(31, 3298512UL);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_00261588(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 308u)));
                            ctx->SetS32(7, ctx->GetS32(19) - ctx->GetS32(17));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 3298536UL);
                            ctx->SetS32(7, ctx->GetS32(7) - 1);
                            sub_0025F680(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 304u)));
                            ctx->SetU64(31, 3298548UL);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 308u)));
                            sub_0025EB10(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 308u)));
                            ctx->SetU64(31, 3298560UL);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            // sub_002E16C8 receives the word at 5308416 + 19376 + 80,
                            // sub_0024D730(element), sp+144, register 16 and the sp+276 word.
                            ctx->SetU64(31, 3298568UL);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_0024D730(ctx, ram);
                            ctx->SetS32(5, 5308416);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 276u)));
                            ctx->SetS32(5, ctx->GetS32(5) + 19376);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 304u)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80u)));
                            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3298600UL);
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_002E16C8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 276u)));
                            // Both branches reload the saved register 6 pointer. The nonzero
                            // branch first passes the sp+276 word to sub_004525B8.
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                            }
                            else
                            {
                                ctx->SetU64(31, 3298620UL);
                                sub_004525B8(ctx, ram);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                            }
                            // Nested-pass setup. The chain head is reloaded into sp+48 and sp+160,
                            // and register 21 (first result plus one) is saved at sp+312 because
                            // register 21 becomes the nested pass's element.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 312u), ctx->GetU32(21));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetU32(3));
                            bool x;
                            // Nested pass over the whole chain for the current second-pass
                            // element. Register 18 = sub_00261CA8(…, 47, 1) as before. The second
                            // call, into register 20, starts from the saved sp+312 value rather
                            // than this element's own first result plus one.
                            do
                            {
                                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                                ctx->SetU64(31, 3298652UL);
                                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                sub_0024D628(ctx, ram);
                                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, 47);
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3298672UL);
                                ctx->SetS32(6, 1);
                                sub_00261CA8(ctx, ram);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 312u)));
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3298692UL);
                                ctx->SetS32(5, 47);
                                sub_00261CA8(ctx, ram);
                                ctx->SetS32(7, -1);
                                bool p = ctx->GetU64(18) == ctx->GetU64(7);
                                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                // Only elements where neither result is -1 are examined. The
                                // others fall to the plain advance through sub_001DAB50 below.
                                if (!p && !(ctx->GetU64(20) == ctx->GetU64(7)))
                                {
                                    // sp+160 and sp+176 are initialized. sp+192 (register 16,
                                    // copied to register 30 for later calls) is then filled twice:
                                    // from (r19, 0, r18) into sp+160, and from (r19, r18, r20 -
                                    // r18) into sp+176.
                                    ctx->SetU64(31, 3298720UL);
                                    ctx->SetS32(4, ctx->GetS32(29) + 160);
                                    sub_00261588(ctx, ram);
                                    ctx->SetS32(17, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 3298732UL);
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_00261588(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(29) + 192);
                                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 3298760UL);
                                    ctx->SetU64(30, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_0025F680(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(29) + 160);
                                    ctx->SetU64(31, 3298772UL);
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_0025EB10(ctx, ram);
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 3298784UL);
                                    ctx->SetS32(5, 2);
                                    sub_00261698(ctx, ram);
                                    ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetS32(7, ctx->GetS32(20) - ctx->GetS32(6));
                                    ctx->SetU64(31, 3298804UL);
                                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                                    sub_0025F680(ctx, ram);
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 3298816UL);
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_0025EB10(ctx, ram);
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 3298828UL);
                                    ctx->SetS32(5, 2);
                                    sub_00261698(ctx, ram);
                                    // The element qualifies only if sub_0025F9A0(sp+160, sp+96)
                                    // and sub_0025F9A0(sp+176, sp+112) both return nonzero.
                                    // Register 5 for the second test is loaded before the first
                                    // result is checked.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 324u)));
                                    ctx->SetU64(31, 3298840UL);
                                    ctx->SetS32(4, ctx->GetS32(29) + 160);
                                    sub_0025F9A0(ctx, ram);
                                    bool q = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                                    if (!q)
                                    {
                                        ctx->SetU64(31, 3298856UL);
                                        ctx->SetS32(4, ctx->GetS32(29) + 176);
                                        sub_0025F9A0(ctx, ram);
                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            // sp+280 is cleared and passed by address to
                                            // sub_003260E8 along with sub_0024D730(element). The
                                            // result is kept in register 23. The sp+280 word later
                                            // goes to sub_002E1800 and, if nonzero, to
                                            // sub_004525B8.
                                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 280u), ctx->GetU32(0));
                                            ctx->SetU64(31, 3298876UL);
                                            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                            sub_0024D730(ctx, ram);
                                            ctx->SetS32(5, ctx->GetS32(29) + 280);
                                            ctx->SetU64(31, 3298888UL);
                                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                            sub_003260E8(ctx, ram);
                                            // sp+32 is set from sub_0025F680(sp+192, r19, r20 + 1,
                                            // 0xFFFFFFFF), using register 30 as the slot address,
                                            // and then sp+192 is released. With a second result of
                                            // 9, the third argument is 10.
                                            ctx->SetS32(7, -65536);
                                            ctx->SetS32(6, ctx->GetS32(20) + 1);
                                            ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
                                            ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                                            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 3298916UL);
                                            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                            sub_0025F680(ctx, ram);
                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                            ctx->SetU64(31, 3298928UL);
                                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                                            sub_0025EB10(ctx, ram);
                                            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 3298940UL);
                                            ctx->SetS32(5, 2);
                                            sub_00261698(ctx, ram);
                                            // sub_0024D798(element) selects a table entry as in
                                            // the first pass. A result of 0 skips the step.
                                            // Otherwise register 4 = result - 1.
                                            ctx->SetU64(31, 3298948UL);
                                            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                            sub_0024D798(ctx, ram);
                                            bool r = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(4, ctx->GetS32(2) - 1);
                                            if (!r)
                                            {
                                                // The same twelve bytes from 5111808 - 27128 are
                                                // copied, this time into sp+240..sp+251. The entry
                                                // address is sp+240 + 3 * (result - 1).
                                                ctx->SetS32(5, 5111808);
                                                ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                                                ctx->SetS32(3, ctx->GetS32(29) + 240);
                                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                ctx->SetS32(7, ctx->GetS32(5) - 27128);
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(7) + 7u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(7));
                                                Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(7) + 11u);
                                                Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(7) + 8u);
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 247u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 240u);
                                                Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(29) + 251u);
                                                Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(29) + 248u);
                                                // The three bytes at that entry go to sub_003D6990
                                                // with sp+208 as register 4. With a result of 3, the
                                                // bytes read are at sp+246..sp+248.
                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                                ctx->SetS32(2, 5111808);
                                                ctx->SetS32(4, ctx->GetS32(29) + 208);
                                                ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 2u)));
                                                ctx->SetS32(5, ctx->GetS32(2) - 27152);
                                                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3))));
                                                ctx->SetU64(31, 3299044UL);
                                                ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 1u)));
                                                sub_003D6990(ctx, ram);
                                                ctx->SetU64(31, 3299052UL);
                                                // This is the same bounded scan as the first pass,
                                                // now over sp+32 with the bound from
                                                // sub_00261F98(sp+32). Positions where sub_002613E8
                                                // returns 32 get sub_0025EF10(…, 1, 95, 1).
                                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                                sub_00261F98(ctx, ram);
                                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                                bool s = ctx->GetS64(17) <= 0L;
                                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                                if (!s)
                                                {
                                                    ctx->SetS32(18, 32);
                                                    bool t;
                                                    do
                                                    {
                                                        ctx->SetU64(31, 3299080UL);
                                                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                                        sub_002613E8(ctx, ram);
                                                        if (!(ctx->GetU64(2) == ctx->GetU64(18)))
                                                        {
                                                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                                                        }
                                                        else
                                                        {
                                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                                            ctx->SetS32(6, 1);
                                                            ctx->SetS32(7, 95);
                                                            ctx->SetU64(31, 3299112UL);
                                                            ctx->SetS32(8, 1);
                                                            sub_0025EF10(ctx, ram);
                                                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                                                        }
                                                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                                                        t = ctx->GetU64(2) != ctx->GetU64(0);
                                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                                    } while (t);
                                                }
                                                // sp+256 is built from sp+208 with sub_00261FB8 and
                                                // sub_00261850, transferred into sp+32 and released.
                                                // This mirrors the sp+144 step of the first pass.
                                                ctx->SetU64(31, 3299136UL);
                                                ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                sub_00261588(ctx, ram);
                                                ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                ctx->SetU64(31, 3299148UL);
                                                ctx->SetS32(5, ctx->GetS32(29) + 208);
                                                sub_00261FB8(ctx, ram);
                                                ctx->SetS32(7, -65536);
                                                ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                ctx->SetS32(5, ctx->GetS32(29) + 32);
                                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                ctx->SetU64(31, 3299172UL);
                                                ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
                                                sub_00261850(ctx, ram);
                                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                                ctx->SetU64(31, 3299184UL);
                                                ctx->SetS32(5, ctx->GetS32(29) + 256);
                                                sub_0025EB10(ctx, ram);
                                                ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                ctx->SetU64(31, 3299196UL);
                                                ctx->SetS32(5, 2);
                                                sub_00261698(ctx, ram);
                                            }
                                            // Register 11 is bit 11 of the word at element + 52:
                                            // an arithmetic shift right by 11, then AND 1, gives 0
                                            // or 1. A word of 0x800 gives 1 and 0x7FF gives 0. It
                                            // goes to sub_002E1800 with register 10 = 0.
                                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 52u)));
                                            ctx->SetS32(3, 5308416);
                                            ctx->SetS32(3, ctx->GetS32(3) + 19376);
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 280u)));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 80u)));
                                            ctx->SetS32(11, ctx->GetS32(11) >> 11);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 288u)));
                                            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                                            ctx->SetU64(8, (ctx->GetU64(23) + ctx->GetU64(0)));
                                            ctx->SetU64(11, ctx->GetU64(11) & 1UL);
                                            ctx->SetS32(7, ctx->GetS32(29) + 32);
                                            ctx->SetU64(31, 3299248UL);
                                            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                                            sub_002E1800(ctx, ram);
                                            // A nonzero sp+280 word goes to sub_004525B8. The
                                            // cursor word is then copied into sp+192 before
                                            // sub_001DAB50 advances the chain, so sp+192 keeps the
                                            // pre-advance element.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 280u)));
                                            bool u = ctx->GetU64(4) == ctx->GetU64(0);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                                            if (!u)
                                            {
                                                ctx->SetU64(31, 3299268UL);
                                                sub_004525B8(ctx, ram);
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                                            }
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 316u)));
                                            ctx->SetU64(31, 3299284UL);
                                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetU32(2));
                                            sub_001DAB50(ctx, ram);
                                            // sub_0019FFB0 receives the saved register 6 pointer
                                            // and sp+192 (register 30), which holds the element as
                                            // it was before the cursor moved.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                                            ctx->SetU64(31, 3299296UL);
                                            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                                            sub_0019FFB0(ctx, ram);
                                            // The constant v is 1, so this always jumps to L1 with
                                            // register 4 = sp+176. That skips the advance below,
                                            // which serves elements that failed either
                                            // sub_0025F9A0 test.
                                            const int v = 1;
                                            ctx->SetS32(4, ctx->GetS32(29) + 176);
                                            if (v != 0) goto L1;
                                        }
                                    }
                                    // This point is reached when either sub_0025F9A0 test returns
                                    // 0. The chain advances without the sub_002E1800 work.
                                    ctx->SetU64(31, 3299312UL);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 316u)));
                                    sub_001DAB50(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(29) + 176);
                                    // L1: sp+176 and sp+160 are released with 2 for every element
                                    // that passed the -1 checks, matched or not.
                                    L1:
                                    ctx->SetU64(31, 3299324UL);
                                    ctx->SetS32(5, 2);
                                    sub_00261698(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(29) + 160);
                                    ctx->SetU64(31, 3299336UL);
                                    ctx->SetS32(5, 2);
                                    sub_00261698(ctx, ram);
                                    // The constant w is 1, so the jump to L2 is always taken, with
                                    // register 2 already holding the cursor for the loop test.
                                    const int w = 1;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                                    if (w != 0) goto L2;
                                }
                                // This point is reached only for elements where a sub_00261CA8
                                // result was -1. The chain advances and the cursor is reloaded.
                                ctx->SetU64(31, 3299352UL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 316u)));
                                sub_001DAB50(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                                // The nested pass continues while the cursor word is nonzero, and
                                // sp+160 is zeroed on each round.
                                L2:
                                x = ctx->GetU64(2) != ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetU32(0));
                            } while (x);
                            // After the nested pass, sub_002E19E0 gets the word at 5308416 + 19376
                            // + 80.
                            ctx->SetS32(5, 5308416);
                            ctx->SetS32(5, ctx->GetS32(5) + 19376);
                            ctx->SetU64(31, 3299380UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80u)));
                            sub_002E19E0(ctx, ram);
                            // The head is reloaded into sp+48 and sp+176. Then sp+144 and the slot
                            // recorded at sp+332 (sp+128) are released with 2.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                            ctx->SetS32(4, ctx->GetS32(29) + 144);
                            ctx->SetS32(5, 2);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU32(2));
                            ctx->SetU64(31, 3299408UL);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetU32(2));
                            sub_00261698(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 332u)));
                            ctx->SetU64(31, 3299420UL);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            // The constant y is 1, so control always jumps to L5 with register 4 =
                            // the sp+112 pointer, bypassing the L3 handling.
                            const int y = 1;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                            if (y != 0) goto L5;
                        }
                        // Reached when sub_0025F9A0(sp+80, sp+96) returned 0. Register 7 takes the
                        // sp+300 value so both routes into L3 agree.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                        L3:
                        bool z = ctx->GetU64(7) != ctx->GetU64(17);
                        ctx->SetS32(17, -1);
                        // Register 17 is replaced by -1 only after the test, so the test compares
                        // sp+300 with this element's first sub_00261CA8 result. A mismatch falls
                        // through to L4, which only advances the chain.
                        if (!z)
                        {
                            // If the shared sp+300 value is -1, sp+284 is cleared and work
                            // continues. Otherwise sub_00261C50 on sp+16 and on register 18 feed
                            // sub_003DFD30. A nonzero result jumps to L4, and only a zero result
                            // continues.
                            if (ctx->GetU64(7) == ctx->GetU64(17))
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 284u), ctx->GetU32(0));
                            }
                            else
                            {
                                ctx->SetU64(31, 3299456UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                sub_00261C50(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 3299468UL);
                                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                sub_00261C50(ctx, ram);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3299484UL);
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                sub_003DFD30(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L4;
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 284u), ctx->GetU32(0));
                            }
                            // sub_003260E8(sub_0024D730(element), sp+284) supplies register 19 and
                            // fills sp+284. This mirrors the sp+276 and sp+280 handling.
                            ctx->SetU64(31, 3299504UL);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_0024D730(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3299516UL);
                            ctx->SetS32(5, ctx->GetS32(29) + 284);
                            sub_003260E8(ctx, ram);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                            bool aa = ctx->GetU64(8) == ctx->GetU64(17);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            // When sp+300 is not -1, sp+32 is set from sub_0025F680(sp+128, r18,
                            // sp+300 value + 1, 0xFFFFFFFF). With sp+300 holding 4, the third
                            // argument is 5. Both branches record sp+128 at sp+332.
                            if (!aa)
                            {
                                ctx->SetS32(7, -65536);
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetS32(6, ctx->GetS32(8) + 1);
                                ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
                                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3299556UL);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 332u), ctx->GetU32(22));
                                sub_0025F680(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                ctx->SetU64(31, 3299568UL);
                                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                                sub_0025EB10(ctx, ram);
                                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3299580UL);
                                ctx->SetS32(5, 2);
                                sub_00261698(ctx, ram);
                            }
                            else
                            {
                                // When sp+300 is -1, sp+32 is transferred straight from register
                                // 18, without sub_0025F680.
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3299600UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                sub_0025EB10(ctx, ram);
                                ctx->SetS32(2, ctx->GetS32(29) + 128);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 332u), ctx->GetU32(2));
                            }
                            // The table step is selected by sub_0024D798(element). A result of 0
                            // skips it. Otherwise register 2 = result - 1.
                            ctx->SetU64(31, 3299616UL);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_0024D798(ctx, ram);
                            bool ab = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(2) - 1);
                            if (!ab)
                            {
                                // The twelve bytes are copied into sp+160..sp+171. The entry
                                // address is formed from the sp+308 pointer (sp+160), not from a
                                // fresh sp offset.
                                ctx->SetS32(4, 5111808);
                                ctx->SetS32(8, ctx->GetS32(4) - 27128);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
                                Ps2Memory.LoadWordLeft(ctx, ram, 6, ctx->GetU32(8) + 11u);
                                Ps2Memory.LoadWordRight(ctx, ram, 6, ctx->GetU32(8) + 8u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 167u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 160u);
                                Ps2Memory.StoreWordLeft(ctx, ram, 6, ctx->GetU32(29) + 171u);
                                Ps2Memory.StoreWordRight(ctx, ram, 6, ctx->GetU32(29) + 168u);
                                // Offset = 3 * (result - 1), added to the sp+308 pointer. With a
                                // result of 2, the bytes at sp+163..sp+165 go to sub_003D6990 with
                                // sp+128 as register 4.
                                ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(6, 5111808);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 308u)));
                                ctx->SetS32(5, ctx->GetS32(6) - 27152);
                                ctx->SetS32(4, ctx->GetS32(29) + 128);
                                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 2u)));
                                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3))));
                                ctx->SetU64(31, 3299712UL);
                                ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 1u)));
                                sub_003D6990(ctx, ram);
                                // This is the same bounded scan over sp+32 as in the nested pass.
                                // A bound of 0 or less skips it.
                                ctx->SetU64(31, 3299720UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                sub_00261F98(ctx, ram);
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                bool ac = ctx->GetS64(17) <= 0L;
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                if (!ac)
                                {
                                    ctx->SetS32(18, 32);
                                    bool ad;
                                    do
                                    {
                                        ctx->SetU64(31, 3299744UL);
                                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                        sub_002613E8(ctx, ram);
                                        if (!(ctx->GetU64(2) == ctx->GetU64(18)))
                                        {
                                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                                        }
                                        else
                                        {
                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetS32(6, 1);
                                            ctx->SetS32(7, 95);
                                            ctx->SetU64(31, 3299776UL);
                                            ctx->SetS32(8, 1);
                                            sub_0025EF10(ctx, ram);
                                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                                        }
                                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                                        ad = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                    } while (ad);
                                }
                                // sp+176 is built from sp+128, transferred into sp+32 and released
                                // with 2.
                                ctx->SetU64(31, 3299800UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 176);
                                sub_00261588(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 176);
                                ctx->SetU64(31, 3299812UL);
                                ctx->SetS32(5, ctx->GetS32(29) + 128);
                                sub_00261FB8(ctx, ram);
                                ctx->SetS32(7, -65536);
                                ctx->SetS32(4, ctx->GetS32(29) + 176);
                                ctx->SetS32(5, ctx->GetS32(29) + 32);
                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3299836UL);
                                ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
                                sub_00261850(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                ctx->SetU64(31, 3299848UL);
                                ctx->SetS32(5, ctx->GetS32(29) + 176);
                                sub_0025EB10(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 176);
                                ctx->SetU64(31, 3299860UL);
                                ctx->SetS32(5, 2);
                                sub_00261698(ctx, ram);
                            }
                            // Register 11 is again bit 11 of the word at element + 52.
                            // sub_002E1800 gets the element, sp+32, register 19, the sp+284 word
                            // and register 10 = 0.
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 52u)));
                            ctx->SetS32(7, 5308416);
                            ctx->SetS32(7, ctx->GetS32(7) + 19376);
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 284u)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 80u)));
                            ctx->SetS32(11, ctx->GetS32(11) >> 11);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 288u)));
                            ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->SetU64(8, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(11, ctx->GetU64(11) & 1UL);
                            ctx->SetS32(7, ctx->GetS32(29) + 32);
                            ctx->SetU64(31, 3299912UL);
                            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_002E1800(ctx, ram);
                            // A nonzero sp+284 word goes to sub_004525B8. The cursor is copied
                            // into sp+128 before sub_001DAB50 advances it.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 284u)));
                            bool ae = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                            if (!ae)
                            {
                                ctx->SetU64(31, 3299932UL);
                                sub_004525B8(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 316u)));
                            ctx->SetU64(31, 3299948UL);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU32(2));
                            sub_001DAB50(ctx, ram);
                            // sub_0019FFB0 receives the saved register 6 pointer and the sp+332
                            // value (sp+128), which holds the pre-advance element.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 332u)));
                            ctx->SetU64(31, 3299960UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                            sub_0019FFB0(ctx, ram);
                            // The constant af is 1, so this always jumps to L5 with register 4 =
                            // the sp+112 pointer, skipping the advance at L4.
                            const int af = 1;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                            if (af != 0) goto L5;
                        }
                        // L4: used by elements whose first result differs from sp+300, and by
                        // those whose sub_003DFD30 result was nonzero. It only advances the chain.
                        L4:
                        ctx->SetU64(31, 3299976UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 316u)));
                        sub_001DAB50(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 328u)));
                        // L5: every second-pass element ends here. sp+112 and sp+96 are released
                        // with 2.
                        L5:
                        ctx->SetU64(31, 3299988UL);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 324u)));
                        ctx->SetU64(31, 3300000UL);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                        // The second pass continues while the cursor word is nonzero. sp+96 is
                        // zeroed after its release, before the next element reinitializes it.
                        ag = ctx->GetU64(2) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU32(0));
                    } while (ag);
                    // sub_002E19E0 is called once more after the second pass, unless sp+300 holds
                    // -1.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 300u)));
                    ctx->SetS32(2, -1);
                    bool ah = ctx->GetU64(8) == ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (!ah)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + 19376);
                        ctx->SetU64(31, 3300040UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 80u)));
                        sub_002E19E0(ctx, ram);
                    }
                    // The chain head is reloaded into sp+48 and sp+112, and sp+80 is released with
                    // 2 before the outer test.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 292u)));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 320u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU32(2));
                    ctx->SetU64(31, 3300068UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU32(2));
                    sub_00261698(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                    // The outer test reads the head word reloaded above, and sp+64 is cleared for
                    // the next outer iteration.
                    ai = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU32(0));
                } while (ai);
            }
            // sp+272 was filled by the sub_003260E8 call before the loops. A nonzero word goes to
            // sub_004525B8, and both branches then set register 4 to sp+32.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 272u)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(29) + 32);
            }
            else
            {
                ctx->SetU64(31, 3300100UL);
                sub_004525B8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
            }
            // sp+32, sp+16 and sp+0 (the three slots set up at entry) are released with 2.
            ctx->SetU64(31, 3300112UL);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 3300124UL);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3300136UL);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            // Callee-saved registers are restored from the frame. Register 2 = 1, set between the
            // reloads, is the return value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 480u)));
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 464u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 448u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 432u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 416u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 400u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 384u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 368u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 352u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 336u)));
            // The 496-byte frame is popped, and the restored register 31 is handed to
            // RuntimeDispatcher.OnReturn before control returns to the C# caller.
            ctx->SetS32(29, ctx->GetS32(29) + 496);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
