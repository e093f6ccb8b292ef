/*
 * Sets up the structure whose address arrives in register 4, keeps that base in register 30 and
 * returns it in register 2. It writes several header words, then calls sub_00147620 on fifteen
 * sub-blocks from base+256 to base+780 and stores a block-specific constant at +32 of each one
 * after its call returns. It records whether the second argument (register 5) is nonzero as bit 0
 * of the word at base+136. It then passes base and base+64, each with a value looked up through
 * sub_0034A810 and 32 as the third argument, to sub_003DFCD0, and finishes with sub_0012ABC0 and
 * sub_0012AD98. Registers 16–23, 30 and 31 are saved in a 176-byte stack frame on entry and
 * restored before returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0012A6B8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry itself, nothing below runs: no frame is built and
        // no field is written.
        if (RuntimeDispatcher.CheckEntry(0x12A6B8, ctx, ram)) return;
        // Register 29 is the MIPS stack pointer, and 176 bytes are reserved for it. Saved
        // registers go at sp+32..sp+160 (16 bytes each), the return address at sp+16, and spill
        // slots at sp+0..sp+12.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        ctx->SetS32(6, -275);
        // Adding register 0, the zero register, is a plain copy: register 30 holds the base
        // address for the rest of the function.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetS32(7, 7);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        ctx->SetS32(3, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Registers 16–23 are preloaded with sub-block addresses base+256, +292, +336, +380, +416,
        // +452, +488 and +524. Blocks past these are addressed later by reusing the same
        // registers.
        ctx->SetS32(18, ctx->GetS32(30) + 256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        ctx->SetS32(2, ctx->GetS32(2) + -13328);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        ctx->SetS32(16, ctx->GetS32(30) + 292);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        ctx->SetS32(17, ctx->GetS32(30) + 336);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(19, ctx->GetS32(30) + 380);
        // Zeroes the words at base+136, +140 and +144. The word at +136 is read back after all
        // sub-block calls, and its low two bits are rewritten.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 136, ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(30) + 416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 140, ctx->GetU32(0));
        ctx->SetS32(21, ctx->GetS32(30) + 452);
        // The second argument is spilled to sp+0 because register 5 is clobbered by the calls. It
        // is read back for the bit 0 flag and passed again to sub_0012AD98.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        ctx->SetS32(22, ctx->GetS32(30) + 488);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 144, ctx->GetU32(0));
        ctx->SetS32(23, ctx->GetS32(30) + 524);
        // Only the low 16 bits of -275 are stored at base+132, and the low byte of 7 at base+134.
        // The word at base+128 becomes -1.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(30) + 132, (ushort)ctx->GetU32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(30) + 134, (byte)ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 128, ctx->GetU32(3));
        // Register 31 is set to the return address before each call, so the dispatcher can resume
        // here. The address advances by the size of the code between calls.
        ctx->SetU64(31, 1222468u);
        // 4915200 + -13328 = 4901872 is stored at base+816 before the first sub_00147620 call,
        // which receives base+256.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 816, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -4456);
        ctx->SetU64(31, 1222488u);
        // Each +32 store lands on the block initialised by the previous call, just before the next
        // call. Here base+256+32 gets 4915200 - 4456 = 4910744. Later blocks get constants 592
        // lower each time, down to -12744 for base+780.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        ctx->SetS32(18, ctx->GetS32(30) + 668);
        ctx->SetS32(2, ctx->GetS32(30) + 560);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Blocks at base+560, +596 and +780 have no free saved register, so their addresses sit in
        // stack slots sp+4, sp+8 and sp+12 and are reloaded around the calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        ctx->SetS32(2, 4915200);
        // The words at +36 and +40 are zeroed only for the blocks at base+292 and base+336, and
        // only after their own sub_00147620 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -5048);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        ctx->SetU64(31, 1222528u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(30) + 740);
        ctx->SetS32(3, ctx->GetS32(30) + 596);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + -5640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(0));
        ctx->SetU64(31, 1222568u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(30) + 632);
        ctx->SetS32(2, 4915200);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -6232);
        ctx->SetU64(31, 1222592u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(30) + 704);
        ctx->SetS32(3, ctx->GetS32(30) + 780);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + -6824);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 1222624u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -7416);
        ctx->SetU64(31, 1222644u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -8008);
        ctx->SetU64(31, 1222664u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(3, ctx->GetS32(3) + -8600);
        ctx->SetU64(31, 1222684u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        // The spilled address is loaded twice: once as the call argument and again after the call.
        // That is because registers 2–7 are not preserved across sub_00147620.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(3, ctx->GetS32(3) + -9192);
        ctx->SetU64(31, 1222708u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + -9784);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1222732u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -10376);
        ctx->SetU64(31, 1222752u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -10968);
        ctx->SetU64(31, 1222772u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -11560);
        ctx->SetU64(31, 1222792u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, 2);
        ctx->SetS32(3, ctx->GetS32(3) + -12152);
        // Only the block at base+740 gets a byte value (2) at +36. It is written after its call,
        // alongside the +32 constant.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 36, (byte)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetU64(31, 1222820u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        sub_00147620(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(3, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + -12744);
        ctx->SetS32(4, -3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(3));
        // Clears bit 1 (mask -3) of the word at base+136, then sets or clears bit 0 from the
        // spilled second argument. Example: word 6, argument 5 → 6 & -3 = 4 → 4 | 1 = 5; with
        // argument 0 → 4 & -2 = 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 136));
        ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 136, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        // The test is captured before register 2 is overwritten with the "set bit 0" result. The
        // false branch then replaces that result with the masked one.
        bool _cond_205 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(3) | 1);
        if (!_cond_205)
        {
            ctx->SetS32(2, -2);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 136, ctx->GetU32(2));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 4915200);
        // Register 17 now holds 5308416 + 19760 = 5328176, used as the first argument to both
        // sub_0034A810 lookups. The second argument is 4915200 - 26280 = 4888920 here and 4888952
        // for the second lookup.
        ctx->SetS32(17, ctx->GetS32(2) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + -26280);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1222904u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        // A zero return from sub_0034A810 makes register 5 zero. Otherwise the word at the
        // returned address is loaded instead, so it is dereferenced only when nonzero.
        bool _cond_335 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond_335)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // The first sub_003DFCD0 call targets base with 32 as its third argument. The halfword at
        // base+62 is then zeroed.
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 1222928u);
        ctx->SetS32(6, 32);
        sub_003DFCD0(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(30) + 64);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(30) + 62, (ushort)ctx->GetU32(0));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + -26248);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1222956u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool _cond_454 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond_454)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // The second sub_003DFCD0 call targets base+64 with the second lookup's value and 32. The
        // halfword at base+126 is zeroed afterwards.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1222980u);
        ctx->SetS32(6, 32);
        sub_003DFCD0(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(30) + 126, (ushort)ctx->GetU32(0));
        ctx->SetU64(31, 1222992u);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        // sub_0012ABC0 runs on the base only after all sub-blocks, flags and both regions are
        // written.
        sub_0012ABC0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1223012u);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0012AD98 receives the base, the original second argument from sp+0, and zero in
        // registers 6 and 7.
        sub_0012AD98(ctx, ram);
        // The base is copied to register 2, the return value, before the saved registers are
        // restored.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control returns through the dispatcher using the return address just reloaded from
        // sp+16, not the value last set before a call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
