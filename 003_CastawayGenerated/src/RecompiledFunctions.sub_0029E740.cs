/*
 * Initialises a large structure whose address arrives in register 4 and is kept in register 16
 * (s0) throughout. It clears many of the structure's words and runs sub-initialisers on embedded
 * parts at s0+240 and s0+564. It then fills five 16-byte records at s0+40..119 and copies nine
 * lazily created global values into words s0+4..36. Next, gated on the flag word at s0+0, it hands
 * those records and globals to helper calls, builds further parts whose results land at s0+136,
 * s0+144 and s0+208, and stores s0 in the global word at 0x514C04. Arguments go in registers 4-7
 * and results come back in register 2, per the MIPS convention, and the structure's address is
 * returned in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Follows the MIPS calling convention over ctx. Registers 16-19 and 31 are changed here,
        /// so they are saved in a 128-byte frame on entry and reloaded before OnReturn, and callers
        /// see them unchanged.
        /// </summary>
        public static unsafe void sub_0029E740(CpuContext* ctx, byte* ram)
        {
            // Gives the runtime dispatcher first say at guest address 0x29E740. When it returns
            // true the body is skipped entirely: no frame is pushed and no register is touched by
            // this method.
            if (RuntimeDispatcher.CheckEntry(0x29E740u, ctx, ram)) return;
            // Opens a 128-byte stack frame. sp+0..39 is scratch for the records built below, sp+48
            // holds the return address and sp+64..127 the four saved 128-bit registers. The
            // matching +128 happens just before OnReturn.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -128);
            // Constants are built as an upper half plus a signed 16-bit offset. Here r2 =
            // 0x4D0000, and adding -6640 gives 0x4CE610, which is stored at s0+132.
            ctx->SetS32(2, 5046272);
            // Saves full 128-bit registers 16-19, because all four are overwritten below and must
            // survive this call.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(16));
            ctx->SetS32(2, (int)ctx->GetS32(2) + -6640);
            // s0 = a0, the structure pointer. Register 0, the MIPS zero register, serves as the
            // zero addend here and as the zero value in the stores that follow.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(18));
            // a0 = s0+240, the argument for sub_002DC370. None of the stores in between writes
            // register 4.
            ctx->SetS32(4, (int)ctx->GetS32(16) + 240);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
            // Puts 0x4CE610 into s0+132. For that reason s0+132 is left out of the run of zeroing
            // stores that follows.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132u), ctx->GetU32(2));
            // Zeroes words of the structure one at a time. Words 40..112 cleared here are
            // overwritten later by the record copies. Words 120 and 128 and the run from 140
            // upward stay zero unless a later call writes them; s0+136 is not cleared.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 64u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 56u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 72u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 96u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 88u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 112u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 120u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 128u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 156u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 160u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 164u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 168u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 172u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 176u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 180u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 184u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 196u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 200u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 204u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 212u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 232u), ctx->GetU32(0));
            // Register 31 gets 0x29E804 (0x29E740 + 0xC4), the return address a jal from this site
            // would leave. Every later call site loads its own value the same way before calling.
            ctx->SetU64(31, 2746372ul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 236u), ctx->GetU32(0));
            // Initialises the embedded part at s0+240, whose address was placed in a0 earlier.
            sub_002DC370(ctx, ram);
            // Clears words s0+532..560. sub_0027CA40 then runs on the part at s0+564, placed in
            // register 4 on the next line.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 532u), ctx->GetU32(0));
            ctx->SetS32(4, (int)ctx->GetS32(16) + 564);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 536u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 540u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 544u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 548u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 552u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 556u), ctx->GetU32(0));
            ctx->SetU64(31, 2746412ul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 560u), ctx->GetU32(0));
            sub_0027CA40(ctx, ram);
            // Loads upper halves: r3 = 0x510000 (also copied to s3 for later use), r2 = 0x2C0000,
            // r5 = 0x4D0000 and r4 = 0x4A0000.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(2, 2883584);
            // Clears s0+588..600 while the constants for the records are being set up.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 588u), ctx->GetU32(0));
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 592u), ctx->GetU32(0));
            ctx->SetS32(5, 5046272);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 596u), ctx->GetU32(0));
            ctx->SetS32(4, 4849664);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 600u), ctx->GetU32(0));
            // s2 = 0x2C0000 - 18792 = 0x2BB698, the value for word 12 of the first scratch record.
            // r8 = 0x4D0000 - 21040 = 0x4CADD0, the source of the record's first 8 bytes.
            ctx->SetS32(18, (int)ctx->GetS32(2) + -18792);
            ctx->SetS32(8, (int)ctx->GetS32(5) + -21040);
            // The left/right load pair reads 8 bytes at 0x4CADD0 without needing 8-byte alignment,
            // and the store pair writes them to sp+16..23 the same way.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            // r3 = 0x510000 + 19760 = 0x514D30; the word at +528 of that block is cleared two
            // lines below.
            ctx->SetS32(3, (int)ctx->GetS32(3) + 19760);
            // Adding 0xFFFF97EC wraps modulo 2^32, so this zeroes the word at 0x4A0000 - 0x6814 =
            // 0x4997EC.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0xFFFF97ECu), ctx->GetU32(0));
            // s1 = sp+16, the address of the 8 bytes just copied. The first, third, fourth and
            // fifth records pass it as a1.
            ctx->SetS32(17, (int)ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 528u), ctx->GetU32(0));
            // Builds a 16-byte record at sp+0..15. Word 8 gets s0 on both paths, because that
            // store comes before the branch, and word 12 gets s2. If s0 is zero, only word 0 is
            // cleared and the call is skipped.
            bool noop1 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!noop1)
            {
                // Non-zero s0: a0 = sp (destination), a1 = sp+16 (the 8 source bytes), a2 = 8,
                // then sub_00463750 runs.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2746512ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                // Word 12 of the record gets s2 after the call, so the call's use of register 18
                // cannot affect it.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                // Zero s0 path: clears word 0 and sets word 12. Word 4 of the record is not
                // written on this path.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            // Second record. s2 = 0x2C0000 - 18672 = 0x2BB710, 120 above the first. The five
            // record values step by 120: 0x2BB698, 0x2BB710, 0x2BB788, 0x2BB800 and 0x2BB878.
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(18, (int)ctx->GetS32(2) + -18672);
            // Copies the previous 16-byte record from sp+0..15 into s0+40..55 before the scratch
            // area is reused. Each later block stores its predecessor the same way, at s0+56,
            // s0+72, s0+88 and s0+104.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
            // a1 = sp+32 here rather than s1: this record's 8 source bytes come from 0x4CADD8
            // (0x4D0000 - 21032) and are placed at sp+32..39.
            ctx->SetS32(5, (int)ctx->GetS32(29) + 32);
            ctx->SetS32(7, (int)ctx->GetS32(3) + -21032);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            bool noop3 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!noop3)
            {
                // a1 is not loaded in this branch; it still holds sp+32 from above.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2746616ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            // Third record: s2 = 0x2BB788. Its source is 0x4D0000 - 28424 = 0x4C90F8, unlike the
            // 0x4CADD0 + 8k sources of the other four records.
            ctx->SetS32(18, (int)ctx->GetS32(2) + -18552);
            // Stores the second record into s0+56..71.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 64u);
            ctx->SetS32(4, (int)ctx->GetS32(3) + -28424);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
            bool noop5 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!noop5)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2746720ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            // Fourth record: s2 = 0x2BB800, and the source bytes come from 0x4D0000 - 21024 =
            // 0x4CADE0.
            ctx->SetS32(18, (int)ctx->GetS32(2) + -18432);
            // Stores the third record into s0+72..87.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 72u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 80u);
            ctx->SetS32(6, (int)ctx->GetS32(3) + -21024);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            bool noop7 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!noop7)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2746824ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            // Fifth record: s2 = 0x2BB878, and the source bytes come from 0x4D0000 - 21016 =
            // 0x4CADE8.
            ctx->SetS32(18, (int)ctx->GetS32(2) + -18312);
            // Stores the fourth record into s0+88..103.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 88u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 103u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 96u);
            ctx->SetS32(2, (int)ctx->GetS32(3) + -21016);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
            bool noop9 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(16));
            if (!noop9)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2746928ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(18));
            }
            // s1 is repurposed: from here it holds 0x490000, the base of the global words at
            // offsets 10520..12100 read below. r2 = 0x4D0000 - 21008 = 0x4CADF0.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)ctx->GetS32(2) + -21008);
            // Stores the fifth record into s0+104..119, then puts 0x4CADF0 into s0+124. That word
            // is later read back as a3 or a1 for several calls.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 124u), ctx->GetU32(2));
            // First of nine lazily filled globals. If the word at 0x490000+10544 is zero,
            // sub_003C03B0 is called with a0 = 16. Its r2 goes to sub_0027B220, whose r2 is stored
            // back into the global and re-read. A non-zero global is reused with no calls, so
            // repeated runs copy the same value into s0+4.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10544u))));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(17, 4784128);
            }
            else
            {
                ctx->SetU64(31, 2747012ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747020ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B220(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10544u), ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10544u))));
                ctx->SetS32(17, 4784128);
            }
            // Global +10548 with builder sub_0027B500. The store of the +10544 value into s0+4
            // happens before the branch, whichever way it goes.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10548u))));
            bool noop11 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(3));
            if (!noop11)
            {
                ctx->SetU64(31, 2747052ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747060ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10548u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10548u))));
            ctx->SetS32(17, 4784128);
            // Global +10552 with builder sub_0027B8D8. Each value read lands one word further into
            // the structure: +10548 in s0+8, +10552 in s0+12, +12096 in s0+16, +10560 in s0+20 and
            // +12100 in s0+24.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10552u))));
            bool noop12 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
            if (!noop12)
            {
                ctx->SetU64(31, 2747092ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747100ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10552u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10552u))));
            ctx->SetS32(17, 4784128);
            // Global +12096 with builder sub_00280568. Note that the globals are not taken in
            // address order.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12096u))));
            bool noop13 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(3));
            if (!noop13)
            {
                ctx->SetU64(31, 2747132ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747140ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12096u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12096u))));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10560u))));
            bool noop14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(3));
            if (!noop14)
            {
                ctx->SetU64(31, 2747172ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747180ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10560u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10560u))));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12100u))));
            bool noop15 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(3));
            if (!noop15)
            {
                ctx->SetU64(31, 2747212ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747220ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12100u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12100u))));
            ctx->SetS32(17, 4784128);
            // The last three globals pass larger a0 values to sub_003C03B0: 20 for +10520, 32 for
            // +10524 and 140 for +10540. They land in s0+28, s0+32 and s0+36.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10520u))));
            bool noop16 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(3));
            if (!noop16)
            {
                ctx->SetU64(31, 2747252ul);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747260ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10520u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10520u))));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10524u))));
            bool noop17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(3));
            if (!noop17)
            {
                ctx->SetU64(31, 2747292ul);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747300ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10524u), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10524u))));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540u))));
            bool noop18 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(3));
            if (!noop18)
            {
                ctx->SetU64(31, 2747332ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2747340ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10540u), ctx->GetU32(2));
            }
            // The +10540 value is read into r4, not r3, and written to s0+36 a few lines below.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540u))));
            // Sets the flag word s0+0 to 1. Each later call gated on s0+0 runs only while it reads
            // non-zero.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
            // Tests the fourth record at s0+88. a0 becomes 1 if the word at s0+96 is non-zero;
            // otherwise it becomes 1 if the word at s0+88 is non-zero. For example, s0+96 received
            // the record's word 8, which was set to s0, so a non-zero s0 there gives a0 = 1
            // without reading s0+88.
            ctx->SetS32(3, (int)ctx->GetS32(16) + 88);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u), ctx->GetU32(4));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))));
            bool noop19 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noop19)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 88u))));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            // If a0 is non-zero, sub_002806D8 is called with a0 = the s0+16 global, a1 = 75 (set
            // before the branch), a2 = s0+88 (still in r6) and a3 = the 0x4CADF0 value from
            // s0+124.
            bool noop20 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 75);
            if (!noop20)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u))));
                ctx->SetU64(31, 2747416ul);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
                sub_002806D8(ctx, ram);
            }
            // Only if s0+0 is non-zero: the same two-word test on the fifth record, using s0+112
            // then s0+104.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop21 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetS32(16) + 104);
            if (!noop21)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))));
                bool noop22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                if (!noop22)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104u))));
                }
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, 1);
                }
                bool noop23 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!noop23)
                {
                    // If either of the fifth record's words is set, sub_0027C418 is called with a0
                    // = the s0+20 global, a1 = 25, a2 = s0+104 and a3 = s0+124.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u))));
                    ctx->SetS32(5, 25);
                    ctx->SetU64(31, 2747484ul);
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
                    sub_0027C418(ctx, ram);
                }
            }
            // Six calls, each skipped if s0+0 reads zero. sub_0027B380 gets the s0+4 global, a1 =
            // 0x4D0000 - 20992 = 0x4CAE00 and the record at s0+40.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop24 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)ctx->GetS32(2) + -20992);
            if (!noop24)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                ctx->SetU64(31, 2747512ul);
                ctx->SetS32(6, (int)ctx->GetS32(16) + 40);
                sub_0027B380(ctx, ram);
            }
            // Five sub_0027B660 calls follow, each with the s0+8 global and the record at s0+56.
            // a1 steps by 16 each time: 0x4CAE10, 0x4CAE20, 0x4CAE30, 0x4CAE40 and 0x4CAE50.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop25 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)ctx->GetS32(2) + -20976);
            if (!noop25)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                ctx->SetU64(31, 2747540ul);
                ctx->SetS32(6, (int)ctx->GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop26 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)ctx->GetS32(2) + -20960);
            if (!noop26)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                ctx->SetU64(31, 2747568ul);
                ctx->SetS32(6, (int)ctx->GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop27 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)ctx->GetS32(2) + -20944);
            if (!noop27)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                ctx->SetU64(31, 2747596ul);
                ctx->SetS32(6, (int)ctx->GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop28 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)ctx->GetS32(2) + -20928);
            if (!noop28)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                ctx->SetU64(31, 2747624ul);
                ctx->SetS32(6, (int)ctx->GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            bool noop29 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)ctx->GetS32(2) + -20912);
            if (!noop29)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                ctx->SetU64(31, 2747652ul);
                ctx->SetS32(6, (int)ctx->GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            // s1 = s3 + 19760 = 0x514D30, the same block touched earlier. Its words at +364, +372
            // and +496 are read below. sub_00277070 gets the +496 word with a1 = 57.
            ctx->SetS32(17, (int)ctx->GetS32(19) + 19760);
            ctx->SetS32(5, 57);
            ctx->SetU64(31, 2747668ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 496u))));
            sub_00277070(ctx, ram);
            // sub_003C03B0 is called with a0 = 472, and its r2 is passed to sub_002C1370. That
            // second call's r2 is saved at s0+144.
            ctx->SetU64(31, 2747676ul);
            ctx->SetS32(4, 472);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2747684ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002C1370(ctx, ram);
            // a0 = s1 for sub_0034A280. The s0+144 store placed in between does not disturb
            // register 4.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2747696ul);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), ctx->GetU32(2));
            sub_0034A280(ctx, ram);
            // s2 = 0x590000 - 19960 = 0x58B208. sub_00412A50 is called with it as a0 and with
            // sub_0034A280's result as a1. A zero r2 skips the following block.
            ctx->SetS32(3, 5832704);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, (int)ctx->GetS32(3) + -19960);
            ctx->SetU64(31, 2747716ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00412A50(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            }
            else
            {
                // On a non-zero result, sub_0034A280 is called on s1 again, since its earlier
                // result in r2 has been replaced. sub_004127D8 then runs with (0x58B208, that
                // result, 0, 0), and its r2 goes to s0+136. On the zero path, s0+136 is not
                // written.
                ctx->SetU64(31, 2747732ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0034A280(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2747752ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 136u), ctx->GetU32(2));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            }
            // sub_00344D18 gets a0 = the +364 word of 0x514D30, loaded on both paths above, and a1
            // = the 0x4CADF0 value. Its r2 is saved at s0+208.
            ctx->SetU64(31, 2747768ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u))));
            sub_00344D18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 208u), ctx->GetU32(2));
            // Seven sub_00344DD8 calls share a0 = the +364 word and a1 = the s0+208 value, and
            // vary only a2: 47, 48, 49, 50, 6, 39 and 40. a0 and a1 are reloaded before each call,
            // because argument registers are not preserved across calls under the MIPS convention.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 47);
            ctx->SetU64(31, 2747788ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            ctx->SetS32(6, 48);
            ctx->SetU64(31, 2747804ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u))));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            ctx->SetS32(6, 49);
            ctx->SetU64(31, 2747820ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u))));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            ctx->SetS32(6, 50);
            ctx->SetU64(31, 2747836ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u))));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            ctx->SetS32(6, 6);
            ctx->SetU64(31, 2747852ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u))));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            ctx->SetS32(6, 39);
            ctx->SetU64(31, 2747868ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u))));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 364u))));
            ctx->SetS32(6, 40);
            ctx->SetU64(31, 2747884ul);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u))));
            sub_00344DD8(ctx, ram);
            // Clears s0+220..228, then stores s0 itself in the global word at 0x510000 + 19460 =
            // 0x514C04, so the structure is reachable from that fixed address.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 220u), ctx->GetU32(0));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 224u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 228u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 19460u), ctx->GetU32(16));
            // If the +372 word of 0x514D30 is non-zero, sub_001DCFE8 runs on it with a1 = 1.
            // Either way r4 ends at 0x4D0000, so the next call gets 0x4D0000 - 22432 = 0x4CA860
            // with a1 = 1.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 372u))));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                ctx->SetU64(31, 2747924ul);
                ctx->SetS32(5, 1);
                sub_001DCFE8(ctx, ram);
                ctx->SetS32(4, 5046272);
            }
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 2747940ul);
            ctx->SetS32(4, (int)ctx->GetS32(4) + -22432);
            sub_0027BD98(ctx, ram);
            ctx->SetU64(31, 2747948ul);
            // No arguments are loaded for sub_002800F0. Its r2 becomes a0 for sub_00280418,
            // together with a1 = s0+128 and a2 = 0x4D0000 - 20904 = 0x4CAE58.
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)ctx->GetS32(16) + 128);
            ctx->SetU64(31, 2747968ul);
            ctx->SetS32(6, (int)ctx->GetS32(6) + -20904);
            sub_00280418(ctx, ram);
            // Return value r2 = s0, the structure pointer, set before the saved registers are
            // reloaded.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Reloads s0..s3 and the return address from the frame slots written on entry, then
            // pops the 128 bytes. Control goes back to the dispatcher with the caller's return
            // address rather than through a plain C# return.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
