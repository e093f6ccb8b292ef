/*
 * Four routines work on one object whose address arrives in register 4. Each copies that address
 * into register 16, which holds it for the whole body. Each builds a stack frame from register 29
 * and hands control back through RuntimeDispatcher.OnReturn using the link value in register 31.
 * sub_00121940 fills the object from a second object given in register 5 and resets its other
 * fields. sub_00121A48 first runs sub_00121B30, which passes a nonzero word at offset 76 to
 * sub_0040DE70; it then calls sub_00111BC0 and sub_00112538 and resets much the same fields.
 * sub_00121B88 does that offset-76 step inline, calls the same helpers, and also calls
 * sub_003C0480 when bit 0 of its second argument is set; the flag word at offset 0 links the
 * routines, since bit 9 there decides whether sub_00122548 runs.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects the object to fill in register 4 and a source object in register 5; register 5
        /// itself is stored at offset 4 and register 6 at offset 8. It also writes offsets 12
        /// through 92, and the flag word at offset 0 loses bit 11.
        /// </summary>
        public static unsafe void sub_00121940(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this entry address, the body is
            // skipped entirely, so no frame is pushed and nothing is stored.
            if (RuntimeDispatcher.CheckEntry(0x00121940u, ctx, ram)) return;
            // Reserves 48 bytes. Register 16's full 128 bits go to sp+32 and register 31 to sp+16,
            // and sp+0 through sp+11 serve as a zeroed scratch block.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
            // Adding register 0, which reads as zero, copies the object address into register 16
            // so it is still available after sub_0047DC18 returns.
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(5));
            // The zero words at sp+8, sp+4 and sp+0 form the 12-byte block that is later copied
            // into the object. They are interleaved with the field copies, but all three are
            // written before the unaligned load from sp+0.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 1668)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 52)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 1676)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 56)), ctx->GetU32(2));
            // Offsets 424 and 432 move through FPU registers as raw bits, so their 32-bit patterns
            // reach offsets 60 and 64 with no numeric conversion.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 424))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 60)), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 432))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 64)), ctx->GetFpuBits(1));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 144)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 68)), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 148)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 72)), ctx->GetU32(3));
            // The left/right pair reads the 8 bytes at sp+0..7 into register 2, and register 3
            // takes the word at sp+8. The matching store pair then puts these 12 zero bytes at
            // object offsets 12 through 23 without needing those offsets to be aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 19)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 12)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 20)), ctx->GetU32(3));
            // Register 31 gets the link value that sub_0047DC18 hands to
            // RuntimeDispatcher.OnReturn; the incoming value, saved at sp+16, is restored further
            // down.
            ctx->SetU64(31, 1186228uL);
            sub_0047DC18(ctx, ram);
            // Offset 24 is built from the signed integer left in register 2 by sub_0047DC18,
            // converted to float. It is multiplied by the float at address 4849664 + 30844 =
            // 4880508 and by the bit pattern 805306368, which is placed directly into FPU register
            // 2.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(1, 805306368);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 30844))));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            // Zeroing sp+0..11 again means the second 12-byte copy, to offsets 40 through 51, does
            // not depend on whatever sub_0047DC18 left in that area.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(0));
            // The same -1 in register 4 is stored at offset 28 here and at offset 84 further down.
            ctx->SetS32(4, -1);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(0));
            // -65536 is 0xFFFF0000; OR with 63487 (0xF7FF) gives 0xFFFFF7FF. The AND below
            // therefore clears bit 11 of the flag word and keeps every other bit, so 0x0A01
            // becomes 0x0201.
            ctx->SetS32(3, -65536);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(4));
            ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(3) | 63487uL)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 32)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 36)), ctx->GetU32(0));
            // Register 31 is restored here, ahead of the remaining stores, because nothing after
            // this point calls out.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 24)), ctx->GetFpuBits(1));
            // Registers 6 and 7 can be overwritten at this point because register 6's incoming
            // value is already saved at offset 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)(ctx->GetU32(29))));
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)(ctx->GetU32(16) + 47)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)(ctx->GetU32(16) + 40)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 84)), ctx->GetU32(4));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 92)), ctx->GetU32(0));
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) & ctx->GetU64(3))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 88)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 76)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 80)), ctx->GetU32(0));
            // Restores register 16 and frees the 48-byte frame before returning to the address in
            // register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Expects the object in register 4 and copies nothing from another object. It runs three
        /// helpers, and a fourth when bit 9 is set. It then resets offsets 12 through 51, 88 and 92
        /// and keeps only bit 0 of the flag word.
        /// </summary>
        public static unsafe void sub_00121A48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00121A48u, ctx, ram)) return;
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
            // Before each call, register 31 gets a fresh link value and register 4 is reloaded
            // from register 16. This way every callee gets the object address, whatever the
            // previous call left in register 4.
            ctx->SetU64(31, 1186396uL);
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            sub_00121B30(ctx, ram);
            ctx->SetU64(31, 1186404uL);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_00111BC0(ctx, ram);
            ctx->SetU64(31, 1186412uL);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_00112538(ctx, ram);
            // The flag word is read after sub_00112538 returns, and its bit 9 (512) decides
            // whether sub_00122548 runs. A flag word of 0x0200 gives a nonzero AND, so the call is
            // made; 0x0001 gives zero, so it is skipped.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) & 512uL)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Both arms zero sp+8, so the scratch block is complete whichever path was taken.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 1186436uL);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00122548(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(0));
            }
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 19)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 12)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 20)), ctx->GetU32(3));
            ctx->SetU64(31, 1186480uL);
            sub_0047DC18(ctx, ram);
            // This is the same computation as in sub_00121940, giving offset 24 = float(register 2
            // after sub_0047DC18) × the float at 4880508 × the bits 805306368. Here the -1 is held
            // in register 2 and goes only to offset 28.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(1, 805306368);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 30844))));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(0));
            ctx->SetS32(2, -1);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(2));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 32)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 36)), ctx->GetU32(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 24)), ctx->GetFpuBits(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 47)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 40)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 92)), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 88)), ctx->GetU32(0));
            // The AND with 1 keeps only bit 0 of the flag word: 0x0A01 becomes 0x0001 and 0x0A00
            // becomes 0.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) & 1uL)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes the object in register 4. If the word at offset 76 is zero, it returns without
        /// calls and without touching the object. Otherwise it passes that word to sub_0040DE70,
        /// sets offset 84 to -1, clears bit 12 of the flag word and zeroes offset 76, so a repeat
        /// call finds zero and does nothing.
        /// </summary>
        public static unsafe void sub_00121B30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00121B30u, ctx, ram)) return;
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 76)))));
            bool branchCondition = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 4 is loaded on both paths but is used only as the base of the call argument
            // in the nonzero path.
            ctx->SetS32(4, 5767168);
            if (!branchCondition)
            {
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 1186648uL);
                // sub_0040DE70 receives register 4 = 5767168 + 21856 = 5789024, register 5 = the
                // offset-76 word, and register 6 = 1.
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 21856)));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetS32(2, -65536);
                // -65536 OR 61439 (0xEFFF) yields 0xFFFFEFFF, so the AND clears only bit 12; a
                // flag word of 0x1201 becomes 0x0201.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 61439uL)));
                ctx->SetS32(4, -1);
                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(3) & ctx->GetU64(2))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 84)), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 76)), ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes the object in register 4 and a second argument in register 5, which is kept in
        /// register 17. Register 17 is therefore saved at sp+16, beside register 16 at sp+32 and
        /// register 31 at sp+0.
        /// </summary>
        public static unsafe void sub_00121B88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00121B88u, ctx, ram)) return;
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
            // Offset 96 always receives 4915200 - 30008 = 4885192, before any test is made.
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -30008)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17));
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 96)), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 76)))));
            bool branchCondition = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 5 is copied into register 17 before the block below overwrites it with the
            // offset-76 word as the call argument.
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            if (!branchCondition)
            {
                // This block repeats sub_00121B30's body inline, with the same argument values and
                // the same writes to offsets 0, 76 and 84.
                ctx->SetS32(4, 5767168);
                ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 21856)));
                ctx->SetU64(31, 1186760uL);
                ctx->SetS32(6, 1);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 61439uL)));
                ctx->SetS32(4, -1);
                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(3) & ctx->GetU64(2))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 84)), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 76)), ctx->GetU32(0));
            }
            ctx->SetU64(31, 1186800uL);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_00111BC0(ctx, ram);
            ctx->SetU64(31, 1186808uL);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_00112538(ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) & 512uL)));
            // The bit 9 result is captured first, and register 2 is then loaded with bit 0 of the
            // saved second argument for the final test.
            bool branchCondition1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(17) & 1uL)));
            if (!branchCondition1)
            {
                ctx->SetU64(31, 1186832uL);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00122548(ctx, ram);
                // Bit 0 is recomputed after sub_00122548 because register 2 holds whatever the
                // callee left there. Without this line, the test below would read that leftover
                // value.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(17) & 1uL)));
            }
            bool branchCondition2 = ctx->GetU64(2) == ctx->GetU64(0);
            // When bit 0 of the second argument is clear, sub_003C0480 is skipped: an argument of
            // 3 calls it, while 2 does not.
            if (branchCondition2)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            }
            else
            {
                ctx->SetU64(31, 1186852uL);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            }
            // Register 16 was already restored in either arm; this restores register 17 and
            // register 31, then frees the 48-byte frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
