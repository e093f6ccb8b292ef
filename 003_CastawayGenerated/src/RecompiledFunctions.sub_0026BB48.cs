/*
 * Sets up two memory blocks for the structure whose address arrives in register 4, and links both
 * into it. All state lives in a CPU context whose numbered registers follow MIPS conventions: r29
 * is the stack pointer (sp), r31 the return address, r4–r7 carry arguments and r2 carries results.
 * The first block (168 bytes requested) gets zeroed words and a few constants and is stored at
 * offset 28 of the structure. The second (96 bytes) gets words at offsets 8, 12 and 16 that act as
 * a start, a next-free slot and a bound. A loop then builds 112-byte entries and appends them
 * there.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 on entry holds the caller's structure; registers 16–23, 30 and 31 are saved
        /// in the frame and restored before returning.
        /// </summary>
        public static unsafe void sub_0026BB48(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the call ends at once, before the
            // stack pointer moves or any register is saved.
            if (RuntimeDispatcher.CheckEntry(0x0026BB48u, ctx, ram)) return;
            // Reserves a 192-byte frame; saves use offsets 32 to 176, while sp + 16 and sp + 24
            // serve as scratch words whose addresses are passed to callees.
            ctx->SetS32(29, (ctx->GetS32(29) + -192));
            // FPU register 12 receives the bits of register 0, the MIPS zero register.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(23));
            // r5 = 3 is the second argument to sub_0026EDC8; the stores in between only read
            // registers, so it survives to the call.
            ctx->SetS32(5, 3);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
            // Keeps the incoming structure address in r23, a saved register, because r4 is reused
            // for every call and the structure is needed again at offsets 28 and 32.
            ctx->SetU64(23, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
            // Each call is preceded by loading r31 with the address just past it, the return
            // address the callee expects.
            ctx->SetU64(31, 0x0026BB88ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8)));
            sub_0026EDC8(ctx, ram);
            ctx->SetU64(31, 0x0026BB90ul);
            ctx->SetS32(4, 168);
            sub_003C03B0(ctx, ram);
            // Addresses are formed from a shared high part plus signed offsets: 4980736 - 8656 =
            // 4972080 goes to offset 136 and 4980736 - 5344 = 4975392 to offset 132 of the block
            // returned in r2.
            ctx->SetS32(5, 4980736);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -8656));
            ctx->SetS32(3, (ctx->GetS32(3) + -5344));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 132), ctx->GetU32(3));
            // r6 points at offset 144 of the block so that offsets 148 and 152 can be written
            // through it.
            ctx->SetS32(6, (ctx->GetS32(2) + 144));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 136), ctx->GetU32(5));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));
            // r4 = the new block and r5 = zero are the arguments for sub_0019CDD8; the stores in
            // between leave them untouched.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 20), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 24), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 48), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 40), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 64), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 56), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 80), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 72), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 96), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 88), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 112), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 104), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 120), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 128), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 140), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 144), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4), ctx->GetU32(0));
            // r3 was set to 1 above, so the words at 160 and 164 both get 1.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 164), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 160), ctx->GetU32(3));
            ctx->SetU64(31, 0x0026BC24ul);
            // Links the block into the caller's structure at offset 28 before sub_0019CDD8 runs;
            // it is read back from there at the end.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23) + 28), ctx->GetU32(2));
            sub_0019CDD8(ctx, ram);
            // Reads the word at (5308416 + 19760) + 440; a nonzero word is used directly.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (ctx->GetS32(2) + 19760));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 440)));
            bool branch_0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            // Nonzero path: the delay-slot store copies the word to 5308416 - 22852 = 5285564 (the
            // uint addition wraps) and jumps to L0.
            if (!branch_0)
            {
                const bool delay_slot = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944444u), ctx->GetU32(3));
                
                if (delay_slot) goto L0;
            }
            // Zero path: sub_0034A280's result becomes the second argument to sub_004127D8, with
            // r4 = 5832704 - 19960 and r6, r7 zero; its result is stored at the same address
            // 5285564, so both paths fill that word.
            ctx->SetU64(31, 0x0026BC48ul);
            sub_0034A280(ctx, ram);
            ctx->SetS32(4, 5832704);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (ctx->GetS32(4) + -19960));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0026BC60ul);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944444u), ctx->GetU32(2));
        L0:;
            // Second block, 96 bytes requested; it stays in r17 for the rest of the function.
            ctx->SetU64(31, 0x0026BC70ul);
            ctx->SetS32(4, 96);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, 4915200);
            // sub_001249B0 gets r17 + 20, 4, 4 and 0 in r4–r7; its result is written to offsets 8
            // and 12 of the block.
            ctx->SetS32(4, (ctx->GetS32(17) + 20));
            ctx->SetS32(2, (ctx->GetS32(2) + 17024));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(0));
            // Offset 92 first gets 4915200 + 17024 = 4932224; it is replaced by 4975456 between
            // the two sub_0019C960 calls.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 92), ctx->GetU32(2));
            ctx->SetS32(5, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
            ctx->SetU64(31, 0x0026BC9Cul);
            ctx->SetS32(6, 4);
            sub_001249B0(ctx, ram);
            // r16 = r17 + 8, so r16 + 4 and r16 + 8 address offsets 12 and 16 of the block.
            ctx->SetS32(16, (ctx->GetS32(17) + 8));
            // The zeroed word at sp + 16 is passed by address as the third argument to
            // sub_0019E3C8, with 1 in r5.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2));
            ctx->SetS32(6, (ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            // Offset 16 becomes start + 4, one 4-byte slot beyond the start word at offset 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetS32(2, (ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
            ctx->SetU64(31, 0x0026BCC8ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            sub_0019E3C8(ctx, ram);
            // Offset 12 is set to start + 4 after sub_0019E3C8 returns; if that call left offset 8
            // unchanged, offsets 12 and 16 are now equal, so the loop's first compare finds no
            // room and calls sub_0019B760.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The constant's bits pass through FPU register 0 and are stored unchanged at offsets
            // 36, 40, 44 and 48; offsets 24–32 and 52–60 are zeroed.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 48), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 44), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 52), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 56), ctx->GetU32(0));
            ctx->SetU64(31, 0x0026BD0Cul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 60), ctx->GetU32(0));
            // sub_0019C960 runs twice on r17, once with 4932224 at offset 92 and once with 4980736
            // - 5280 = 4975456 there.
            sub_0019C960(ctx, ram);
            ctx->SetS32(2, 4980736);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + -5280));
            ctx->SetU64(31, 0x0026BD20ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 92), ctx->GetU32(2));
            sub_0019C960(ctx, ram);
            // Loop state sits in saved registers that survive the calls: r20 and r18 hold r17 + 8,
            // r22 the slot sp + 24, r30 the value 4915200 + 17744 = 4932944, r21 the constant 1,
            // and r19 a counter starting at zero.
            ctx->SetU64(20, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(22, (ctx->GetS32(29) + 24));
            ctx->SetS32(30, (ctx->GetS32(2) + 17744));
            ctx->SetS32(21, 1);
            ctx->SetU64(18, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        L1:;
            // Each pass requests a 112-byte entry, sets offset 28 to 4915200 + 17984 = 4933184 and
            // offset 4 to 1, and zeroes offsets 0, 8–24 and 68.
            ctx->SetU64(31, 0x0026BD48ul);
            ctx->SetS32(4, 112);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, 4915200);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(3) + 17984));
            ctx->SetS32(2, (ctx->GetS32(16) + 32));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
            ctx->SetU64(31, 0x0026BD84ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 36), ctx->GetU32(0));
            // sub_00198D98 receives the entry's address plus 32; the three calls after it receive
            // the entry itself.
            sub_00198D98(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0026BD90ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 108), ctx->GetU32(0));
            sub_0019C7D8(ctx, ram);
            ctx->SetU64(31, 0x0026BD98ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0019C120(ctx, ram);
            // After sub_0019C120, offset 28 is overwritten with r30 (4932944), replacing the value
            // set when the entry was made.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(30));
            ctx->SetU64(31, 0x0026BDA4ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00199AA8(ctx, ram);
            // Compares the next-free word (offset 12) with the bound (offset 16) as unsigned
            // 64-bit values; meanwhile offset 4 of the entry is rewritten to 1 and the entry is
            // parked at sp + 24.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(21));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
            bool branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(16));
            // Room left: the entry is stored at the next-free slot and offset 12 advances by 4,
            // e.g. a next-free word of 1000 becomes 1004 with the entry at 1000.
            if (!branch_1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(2) + 4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12), ctx->GetU32(2));
                const bool delay_slot = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(16));
                
                if (delay_slot) goto L2;
            }
            // No room: sub_0019B760 gets r4 = r17 + 8, r5 = the next-free word read above, and r6
            // = sp + 24, so the entry is passed by address.
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0026BDE0ul);
            ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
            sub_0019B760(ctx, ram);
        L2:;
            // Counts r19 down and loops while it stays non-negative as a signed 64-bit value; r5 =
            // r17 is set on both exits and is the second argument to sub_0019CDE8.
            ctx->SetS32(19, (ctx->GetS32(19) + -1));
            bool branch_2 = ctx->GetS64(19) >= 0L;
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (branch_2)
            {
                goto L1;
            }
            ctx->SetU64(31, 0x0026BDF8ul);
            // The 168-byte block saved at offset 28 becomes r4, the list block is stored at offset
            // 32, and both go to sub_0019CDE8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 28)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23) + 32), ctx->GetU32(17));
            sub_0019CDE8(ctx, ram);
            // Restores each saved register from the same frame offsets and releases the 192 bytes;
            // OnReturn receives the restored r31, the caller's return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetS32(29, (ctx->GetS32(29) + 192));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
