/*
 * Two routines that work on one object whose address arrives in register 4 and is kept in register
 * 16. sub_00442E28 fills a fixed layout of fields, hands several sub-regions to helpers and
 * returns the object address. sub_00443070 clears much of that same layout and calls a helper on
 * each sub-region. The context follows the MIPS register convention: 29 is the stack pointer, 31
 * the return address, 4 to 7 the arguments, 2 the result, 16 and 17 are saved across calls, and
 * register 0 is the zero source. For each sub-region, the second routine calls a helper 24 bytes
 * past the one the first routine used, and it visits them in reverse order.
 */
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Sets up the object at a0. It writes fixed header words, zeroes or seeds many fields, and
        /// passes eight sub-regions (offsets 20, 76, 160, 200, 212, 224, 236 and 264) to helpers.
        /// It uses a 96-byte frame that holds the saved s0 and ra and some zeroed 12-byte
        /// temporaries.
        /// </summary>
        public static unsafe void sub_00442E28(Castaway.Core.CpuContext* ctx, byte* ram) {
            // 4468264 is the method's own address from its name, written in decimal. When
            // CheckEntry reports true, nothing below runs, not even the stack adjustment.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4468264u, ctx, ram)) return;
            // s0 is saved as a full 128-bit register at sp+80 and ra as 64 bits at sp+64. Both are
            // reloaded from those slots just before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // Registers 6, 5 and 3 become 0xFF000000, 0x01000000 and 0x01FFFFFF. For register 3,
            // the low 16 bits are ORed in a few steps later. All three are combined with the word
            // at s0+16.
            ctx->SetS32(6, -16777216);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            ctx->SetS32(5, 16777216);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
            // s0 holds the object address for the whole method, because the argument registers are
            // reused for every call below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 1);
            ctx->SetS32(3, 33488896);
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
            ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
            // Register 4 still holds the 1 set just above, so the halfword at s0+12 becomes 1
            // before register 4 is reused as an argument.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 12, (ushort)ctx->GetU32(4));
            // Whatever the old word at s0+16 holds, the result is always 16777216 (0x01000000).
            // The AND with 0xFF000000 clears its low 24 bits, the OR sets bit 24, and the AND with
            // 0x01FFFFFF clears bits 25 and up.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            // 5242880 + 23208 = 5266088, the word stored at s0+0. sub_00443070 writes the same
            // value there first.
            ctx->SetS32(5, 5242880);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(5, ctx->GetS32(5) + 23208);
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 14, (ushort)ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(5));
            ctx->SetS32(4, ctx->GetS32(16) + 20);
            // Before each call, ra is set to the address just after the call site, as a MIPS jal
            // would. The callee's OnReturn therefore receives the caller's resume point.
            ctx->SetU64(31, 4468356u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            // The first helper receives s0+20 in a0.
            sub_003DFAD8(ctx, ram);
            ctx->SetU64(31, 4468364u);
            ctx->SetS32(4, ctx->GetS32(16) + 76);
            sub_00457718(ctx, ram);
            // Words sp+0, sp+4 and sp+8 are cleared to act as a 12-byte zero source. The unaligned
            // load pair reads sp+0..7 into r2 and Read32 reads sp+8. The unaligned store pair and
            // Write32 then place those 12 bytes at s0+88..99.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            // a0 = s0+160 is set here but used only by the sub_004577D8 call further down. No step
            // in between touches register 4, so any edit there must leave it intact.
            ctx->SetS32(4, ctx->GetS32(16) + 160);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
            // 1065353216 is 0x3F800000, which is 1.0 as an IEEE 754 single. It stays in FPU
            // register 0 until it is stored at s0+152.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 95);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 88);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(3));
            // The same 12-byte zero copy, this time through sp+16..24, lands at s0+116..127.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
            ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 123);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 116);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(8));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
            // s0+116..127 is copied object to object into s0+104..115, so this must come after the
            // store into 116..127 above.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 123);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 116);
            ctx->SetS32(6, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 111);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 104);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(6));
            // Zeros from sp+32..40 go to s0+140..151, and that triple is then copied to
            // s0+128..139. After this block, the 12-byte ranges at 104, 116, 128 and 140 all hold
            // zero.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 147);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 140);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(3));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 147);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 140);
            ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 135);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 128);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(8));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(0));
            ctx->SetU64(31, 4468548u);
            // The 1.0 bits go to s0+152, next to s0+156, which was just zeroed.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetFpuBits(0));
            sub_004577D8(ctx, ram);
            // The words at 172, 176, 184, 188 and 196 and the bytes at 180 and 192 start at zero.
            // sub_00443070 later passes the words at 184, 188, 172 and 176 to sub_003BFF60 and
            // then clears them again.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 200);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 180, (byte)ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 192, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 4468584u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(0));
            // Four sub-regions 12 bytes apart, at s0+200, 212, 224 and 236, each go to their own
            // helper. sub_00443070 visits them in the reverse order.
            sub_00457870(ctx, ram);
            ctx->SetU64(31, 4468592u);
            ctx->SetS32(4, ctx->GetS32(16) + 212);
            sub_00457940(ctx, ram);
            ctx->SetU64(31, 4468600u);
            ctx->SetS32(4, ctx->GetS32(16) + 224);
            sub_00457A10(ctx, ram);
            ctx->SetU64(31, 4468608u);
            ctx->SetS32(4, ctx->GetS32(16) + 236);
            sub_00457AE0(ctx, ram);
            ctx->SetS32(2, -1);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 248, (byte)ctx->GetU32(0));
            // The byte at s0+249 takes the low byte of -1, which is 255.
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 249, (byte)ctx->GetU32(2));
            ctx->SetS32(3, -1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 252, ctx->GetU32(0));
            ctx->SetS32(2, 3);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 260, ctx->GetU32(0));
            // r2 enters the loop at 3 - 1 = 2. The test is taken before the decrement, so the body
            // runs with r2 at 2, 1, 0 and -1. It stops once r2 equals r3 = -1, leaving r2 at -2,
            // and r2 is then overwritten with 1.
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            uint v_0;
            do {
                v_0 = ctx->GetU64(2) != ctx->GetU64(3) ? 1u : 0u;
                ctx->SetS32(2, ctx->GetS32(2) + -1);
            } while (v_0 != 0);
            // A fresh 12-byte zero source at sp+48..56 feeds the copies below.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
            ctx->SetS32(2, 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
            // a0 = s0+264 and a1 = 0 are set here, and a2 = 48 just before the call; these are the
            // arguments to sub_0047C480. The writes in between use other registers.
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // s0+324 gets 1 from r2, while s0+312, the byte at s0+316 and s0+320 are zeroed.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 316, (byte)ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48);
            ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56)));
            // The ranges at 116, 104, 140 and 128 are zeroed again, in the same order and with the
            // same stack-to-object and object-to-object copies as before. This time it happens
            // after the helper calls on the sub-regions.
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 123);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 116);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(8));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 123);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 116);
            ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 111);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 104);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(8));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48);
            ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 147);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 140);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(8));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 147);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 140);
            ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 135);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 128);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(8));
            ctx->SetU64(31, 4468828u);
            ctx->SetS32(6, 48);
            sub_0047C480(ctx, ram);
            // Register 2 is set to the object address, so the caller gets back the pointer it
            // passed in.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // ra and s0 are reloaded from the frame before sp is raised by 96. OnReturn then
            // receives the restored ra.
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Works on the layout filled by sub_00442E28. It takes the object in a0 and a flag value
        /// in a1, kept in s0 and s1. Bit 0 of s1 decides whether the object itself is finally
        /// handed to sub_00412CE0.
        /// </summary>
        public static unsafe void sub_00443070(Castaway.Core.CpuContext* ctx, byte* ram) {
            // 4468848 is this method's address in decimal. A true result from CheckEntry skips the
            // whole body.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(4468848u, ctx, ram)) return;
            // The 48-byte frame holds s0 at sp+32 and s1 at sp+16 as full 128-bit values, and ra
            // at sp+0.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5242880);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 23208);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 4468888u);
            // Offset 0 is written three times in this method: 5266088 (5242880 + 23208) here,
            // 5266440 later and 4929248 last. Each write comes before the calls that follow it.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            // sub_00453C10 receives the object in a0, which still holds the incoming argument.
            sub_00453C10(ctx, ram);
            // If the word at s0+256 is nonzero, it goes to sub_00412CE0 as a1, with a0 = 5832704 -
            // 16576 = 5816128, and the field is then cleared. A zero field skips both the call and
            // the clear.
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256)));
            var v_0 = ctx->GetU64(5) != 0U ? 1u : 0u;
            ctx->SetS32(4, 5832704);
            if (v_0 != 0) {
                ctx->SetU64(31, 4468908u);
                ctx->SetS32(4, ctx->GetS32(4) + -16576);
                sub_00412CE0(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256, ctx->GetU32(0));
            }
            // Bytes 248 and 249 and word 252 get the same values sub_00442E28 gave them: 0, 255
            // and 0.
            ctx->SetS32(2, -1);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 248, (byte)ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 252, ctx->GetU32(0));
            ctx->SetU64(31, 4468932u);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 249, (byte)ctx->GetU32(2));
            // Each of the words at 184, 188, 172 and 176 goes through the same steps. sub_003BD250
            // is called, its result in r2 becomes a0, the field becomes a1 for sub_003BFF60, and
            // the field is then zeroed. The byte at 192 is cleared with the 188 step and the byte
            // at 180 with the 176 step.
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184)));
            ctx->SetU64(31, 4468944u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4468952u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188)));
            ctx->SetU64(31, 4468964u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetU32(0));
            ctx->SetU64(31, 4468976u);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 192, (byte)ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172)));
            ctx->SetU64(31, 4468988u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4468996u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176)));
            ctx->SetU64(31, 4469008u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(0));
            // The sub-regions are passed to helpers with a1 = 2, in the reverse of the order
            // sub_00442E28 used: 236, 224, 212, 200, 160, then 76. Each target is 24 bytes past
            // the helper sub_00442E28 called for the same offset, for example 0x457AE0 + 0x18 =
            // 0x457AF8.
            ctx->SetS32(4, ctx->GetS32(16) + 236);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 180, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 4469028u);
            ctx->SetS32(5, 2);
            sub_00457AF8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 224);
            ctx->SetU64(31, 4469040u);
            ctx->SetS32(5, 2);
            sub_00457A28(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 212);
            ctx->SetU64(31, 4469052u);
            ctx->SetS32(5, 2);
            sub_00457958(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 200);
            ctx->SetU64(31, 4469064u);
            ctx->SetS32(5, 2);
            sub_00457888(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 160);
            ctx->SetU64(31, 4469076u);
            ctx->SetS32(5, 2);
            sub_004577F0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 76);
            ctx->SetU64(31, 4469088u);
            ctx->SetS32(5, 2);
            sub_00457730(ctx, ram);
            // Offset 0 now holds 5266440 (5242880 + 23560). If the word at s0+4 is nonzero, it
            // goes to sub_00412B00 as a0, with the object as a1. sub_00442E28 sets that word to
            // zero.
            ctx->SetS32(2, 5242880);
            ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) + 23560);
            var v_1 = ctx->GetU64(4) != 0U ? 1u : 0u;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            if (v_1 != 0) {
                ctx->SetU64(31, 4469116u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00412B00(ctx, ram);
            }
            // Offset 0 is then set to 4929248 (4915200 + 14048). The object itself goes to
            // sub_00412CE0 only when bit 0 of the a1 value saved in s1 is set, with a0 = 5816128
            // as in the s0+256 case. An even a1 skips the call.
            ctx->SetS32(2, 4915200);
            ctx->SetU64(3, ctx->GetU64(17) & 1UL);
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            var v_2 = ctx->GetU64(3) != 0U ? 1u : 0u;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            if (v_2 != 0) {
                ctx->SetS32(4, 5832704);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4469152u);
                ctx->SetS32(4, ctx->GetS32(4) + -16576);
                sub_00412CE0(ctx, ram);
            }
            // s0, s1 and ra are reloaded from the frame before sp is raised by 48 and OnReturn
            // receives the restored ra.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
