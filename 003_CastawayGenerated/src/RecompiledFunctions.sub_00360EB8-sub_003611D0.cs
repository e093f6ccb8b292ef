/*
 * Two routines that work on an emulated register file (`CpuContext`) and a flat memory image
 * through `Ps2Memory`. `sub_00360EB8` takes a 64-byte block, either defaults it builds on its own
 * stack area or a block the caller points to in register 4, and copies it to 5413080. It then
 * calls a chain of helpers, passing arguments in registers 4 and 5 and storing each register-2
 * result as a pointer in fixed words near 5413144–5413208 and 4841332–4847156. Registers 16–22 and
 * 31 are saved at entry and restored before `RuntimeDispatcher.OnReturn` receives register 31.
 * `sub_003611D0` releases 128 bytes of stack and hands control to `sub_003611D8`.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 19 holds the block pointer for the whole body. Registers 16, 17, 18, 20, 21 and
        /// 22 carry addresses and counters across helper calls, which is why they are saved at
        /// entry.
        /// </summary>
        public static unsafe void sub_00360EB8(CpuContext* ctx, byte* ram)
        {
            // When `CheckEntry` reports true, the whole body is skipped, including the stack
            // adjustment, so nothing is pushed or restored.
            if (RuntimeDispatcher.CheckEntry(0x0036_0EB8u, ctx, ram)) return;
            // The 192-byte area is split in two: bytes 0–63 hold the default block and bytes
            // 64–191 hold the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // Registers 2, 3 and 5–9 hold the default field values. For example, offsets 0 and 4
            // get 512, offsets 8, 16, 28 and 52 get 64, offset 44 gets 1024, and offsets 56 and 60
            // get 0.
            ctx->SetS32(2, 64);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(19));
            ctx->SetS32(3, 256);
            ctx->SetS32(8, 512);
            ctx->SetS32(9, 384);
            ctx->SetS32(5, 32);
            ctx->SetS32(6, 1024);
            ctx->SetS32(7, 128);
            ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
            if (ctx->GetU64(4) != 0ul)
            {
                ctx->SetU64(19, ctx->GetU64(4));
            }

            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(2));
            ctx->SetS32(10, 5439488);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
            ctx->SetS32(4, 5439488);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetU32(2));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60u), ctx->GetU32(0));
            // The address wraps in 32 bits: 5439488 + 4294940880 = 5413072.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4294940880u)));
            // The destination is 5439488 − 26408 = 5413080.
            ctx->SetS32(7, ctx->GetS32(4) + -26408);
            // Each left/right pair moves 8 bytes without needing 8-byte alignment on either
            // address. Eight pairs copy offsets 0–63.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(19) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(19) + 15u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(19) + 8u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(19) + 23u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(19) + 16u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(7) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(7) + 15u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(7) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(7) + 23u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(7) + 16u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(19) + 31u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(19) + 24u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(19) + 39u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(19) + 32u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(19) + 47u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(19) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(7) + 31u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(7) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(7) + 39u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(7) + 32u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(7) + 47u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(7) + 40u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(19) + 55u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(19) + 48u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(19) + 63u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(19) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(7) + 55u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(7) + 48u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(7) + 63u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(7) + 56u));
            // The test of the word read from 5413072 is taken before register 2 is overwritten on
            // the next line.
            bool branchTaken2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            // When that word is zero, 5413072 is set to 4849664 − 2520 = 4847144, and the halfword
            // at that same address is incremented. It wraps from 65535 to 0 because it is stored
            // as a ushort.
            if (!branchTaken2)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 4294964776u)));
                ctx->SetS32(4, ctx->GetS32(2) + -2520);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(10) + 4294940880u), ctx->GetU32(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 4294964776u), (ushort)ctx->GetU32(3));
                ctx->SetS32(2, 5439488);
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 60u)));
            ctx->SetS32(17, ctx->GetS32(2) + -26592);
            ctx->SetS32(4, 4849664);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958988u), ctx->GetU32(5));
            bool branchTaken20 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4294958984u), ctx->GetU32(0));
            // A zero word at 5412904 (5412896 + 8) is given the value 3538944 + 3536 = 3542480.
            if (!branchTaken20)
            {
                ctx->SetS32(2, 3538944);
                ctx->SetS32(2, ctx->GetS32(2) + 3536);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), ctx->GetU32(2));
            }

            // Register 31 is loaded with a distinct value before every helper call.
            ctx->SetU64(31, 3543080ul);
            ctx->SetS32(16, 5439488);
            sub_00361510(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 44u)));
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294964788u), ctx->GetU32(17));
            ctx->SetU64(31, 3543100ul);
            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003B5358(ctx, ram);
            ctx->SetS32(17, 4849664);
            // The word at 5439488 − 26344 = 5413144 is passed in register 4 to `sub_003AD6B8` on
            // every call, with a constant in register 5 (12, 4, 24, 28, 172). Its register-2
            // result is then used by the following lines.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294940952u)));
            ctx->SetU64(31, 3543116ul);
            ctx->SetS32(5, 12);
            sub_003AD6B8(ctx, ram);
            // Field 40 (256 with defaults) is paired with the previous result for `sub_003B3528`.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40u)));
            ctx->SetU64(31, 3543128ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003B3528(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 52u)));
            // The first result is stored at 4841332. Field 52 then decides what goes into 4841336:
            // zero clears it, otherwise a second 12/`sub_003B3528` pair fills it. With defaults,
            // field 52 is 64, so the else path runs.
            bool branchTaken52 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4294958964u), ctx->GetU32(2));
            if (!branchTaken52)
            {
                ctx->SetS32(2, 4849664);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958968u), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952u)));
                ctx->SetS32(5, 12);
                ctx->SetU64(31, 3543168ul);
                ctx->SetS32(16, 4849664);
                sub_003AD6B8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 52u)));
                ctx->SetU64(31, 3543180ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003B3528(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4294958968u), ctx->GetU32(2));
            }

            ctx->SetU64(31, 3543192ul);
            ctx->SetS32(16, 5439488);
            sub_003AA960(ctx, ram);
            ctx->SetS32(4, 5439488);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3543208ul);
            // `sub_00364440` gets 5439488 − 26280 = 5413208 and the block pointer.
            ctx->SetS32(4, ctx->GetS32(4) + -26280);
            sub_00364440(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952u)));
            ctx->SetU64(31, 3543220ul);
            ctx->SetS32(5, 4);
            sub_003AD6B8(ctx, ram);
            ctx->SetS32(3, 5439488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952u)));
            ctx->SetS32(17, ctx->GetS32(3) + -26300);
            ctx->SetS32(5, 24);
            ctx->SetU64(31, 3543248ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4294940992u), ctx->GetU32(2));
            sub_003AD6B8(ctx, ram);
            // This lays out the 24-byte result: words 0, 4 and 8 are 0, word 12 holds base+16, and
            // the loop clears words 16 and 20.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, -1);
            ctx->SetS32(3, ctx->GetS32(5) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(5) + 16);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8u), ctx->GetU32(2));
            ctx->SetS32(3, 1);
            bool loopContinue;
            // Trace: register 3 starts at 1 and the limit in register 4 is −1. The first pass
            // clears base+16 and leaves 0, so it continues. The second clears base+20 and leaves
            // −1, so it stops.
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                loopContinue = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
            } while (loopContinue);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952u)));
            ctx->SetS32(2, 5439488);
            // The 24-byte block pointer is stored at 5439488 − 26300 = 5413188.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
            ctx->SetS32(22, ctx->GetS32(2) + -26296);
            ctx->SetS32(5, 28);
            ctx->SetU64(31, 3543344ul);
            ctx->SetS32(18, 1);
            sub_003AD6B8(ctx, ram);
            ctx->SetS32(20, -1);
            // This lays out the 28-byte result: words 0 and 4 are 0, word 8 points at base+12, and
            // two 8-byte entries follow from base+12.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(17) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(0));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), ctx->GetU32(2));
            bool entryLoopContinue;
            // Each pass hands an entry address to `sub_00364268`, then clears its second word.
            // Register 18 goes 1→0→−1, so entries at base+12 and base+20 are visited, ending at
            // base+28.
            do
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3543388ul);
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                sub_00364268(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(0));
                entryLoopContinue = !(ctx->GetU64(18) == ctx->GetU64(20));
                ctx->SetS32(16, ctx->GetS32(16) + 8);
            } while (entryLoopContinue);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952u)));
            ctx->SetS32(5, 172);
            ctx->SetU64(31, 3543416ul);
            // The 28-byte block pointer is stored at 5413192 before the 172 call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(17));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3543428ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Its result, built with the block pointer in register 5, is stored at 5439488 − 26312
            // = 5413176.
            sub_0037C7C0(ctx, ram);
            ctx->SetS32(3, 5439488);
            ctx->SetU64(31, 3543440ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940984u), ctx->GetU32(2));
            sub_00360DF8(ctx, ram);
            ctx->SetU64(31, 3543448ul);
            ctx->SetS32(4, 128);
            sub_0039AD70(ctx, ram);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 5439488);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            // The last store places 1 at 5439488 − 26292 = 5413196, after every helper call has
            // run.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294941004u), ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // Register 31 is the value restored from stack offset 64, not the last value loaded
            // before a call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// This only adjusts register 29 and forwards to `sub_003611D8`. It does not call
        /// `OnReturn` itself.
        /// </summary>
        public static unsafe void sub_003611D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0036_11D0u, ctx, ram)) return;
            // Adding 128 gives back 128 bytes of stack before `sub_003611D8` runs with the same
            // context.
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            {
                sub_003611D8(ctx, ram);
                return;
            }
        }
    }
}
