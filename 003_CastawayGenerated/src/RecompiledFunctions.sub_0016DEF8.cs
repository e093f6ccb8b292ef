/*
 * Walks an array of 20-byte items, each four signed integers plus a pointer, found at register 18
 * + 20 with its count at register 18 + 16; registers 18 and 17 copy incoming registers 4 and 5.
 * For each item it makes one indirect call on an object reached through the item's pointer. It
 * then fills four 80-byte stack records from the item's values and passes them, with a count of 4,
 * to a function reached through register 17. Guest registers live in ctx and guest memory in ram,
 * with register 29 as stack pointer and register 31 as return address. sub_0016DC08 runs once
 * before the loop, and all work is skipped when a global word is zero.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0016DEF8(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports this entry as already handled, the method returns before
        // touching the stack pointer, so no frame is built or torn down.
        if (RuntimeDispatcher.CheckEntry(0x0016def8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + -560));
        ctx->SetS32(2, unchecked(4784128));
        // Registers 16 to 23 are spilled as full 128-bit values and FPU registers 20 to 29 as
        // 32-bit words 8 bytes apart, because the body reuses all of them and the closing reads
        // put them back from the same slots.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 448u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 432u), ctx->GetVec(18));
        // Copying incoming registers 5 and 4 into 17 and 18 keeps them across the calls below,
        // which overwrite registers 4 and 5 with their own arguments.
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8372u))));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 464u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 416u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 400u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 384u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 368u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 352u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 336u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 552u), ctx->GetFpuBits(29));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 544u), ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 536u), ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 528u), ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 520u), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 512u), ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 504u), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 496u), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 488u), ctx->GetFpuBits(21));
        // A zero here jumps straight to the register restore, so neither sub_0016DC08 nor the loop
        // runs.
        var noTable = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 480u), ctx->GetFpuBits(20));
        if (!noTable) {
        // Register 31 gets the address after the call before each call in this method, and
        // register 16, the item index, starts at 0.
        ctx->SetU64(31, unchecked(0x0016df64));
        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0016DC08(ctx, ram);
        // The count is read after sub_0016DC08 returns, so whatever that call leaves at register
        // 18 + 16 governs the loop.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 16u))));
        // A count of zero or below skips the loop; without this test the do-while would run its
        // body once with index 0.
        var noItems = ctx->GetS64(2) <= 0;
        ctx->SetS32(2, unchecked(4784128));
        if (!noItems) {
        // Loop-wide constants go into saved FPU registers: f22 is added to each difference and
        // later coordinate, f29 scales the differences, and f28 takes register 0's bits for the
        // records.
        ctx->SetS32(1, unchecked(1065353216));
        ctx->SetFpuBits(22, ctx->GetU32(1));
        ctx->SetFpuBits(28, ctx->GetU32(0));
        // Register 23 is the base of a word table indexed per item; registers 22 and 21 hold 128
        // and 255, which are written into record 0 each pass.
        ctx->SetS32(23, unchecked((int)ctx->GetS32(2) + 8176));
        ctx->SetS32(1, unchecked(1015021568));
        ctx->SetFpuBits(29, ctx->GetU32(1));
        ctx->SetS32(22, unchecked(128));
        ctx->SetS32(21, unchecked(255));
        ctx->SetS32(6, unchecked(20));
        bool moreItems;
        do {
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20u))));
        // The item offset is index × 20, e.g. index 3 gives byte 60; the 64-bit product is also
        // split into LO and HI, and only its low 32 bits become the offset.
        var product = unchecked((long)ctx->GetS32(16) * (long)ctx->GetS32(6));
        ctx->LO = (ulong)unchecked((int)product); ctx->HI = (ulong)unchecked((int)((product) >> 32)); ctx->SetS32(6, unchecked((int)product));
        ctx->SetS32(2, unchecked((int)5308416));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20136u))));
        // The word at +60 of the object whose pointer sits at 5308416 + 20136 picks a table entry:
        // it is decremented, multiplied by 4 and added to register 23, so a value of 2 selects the
        // word at register 23 + 4.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60u))));
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + ctx->GetS32(6)));
        // The item's signed words at +0, +4, +8 and +12 are each loaded into an FPU register and
        // converted from integer to float, landing in f27, f24, f20 and f26 respectively.
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4))));
        ctx->F[27] = Ps2Float.CvtSW((int)ctx->GetFpuBits(27));
        // The word at item +16 is a pointer whose +20 and +24 words decide which object the first
        // call uses.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 16u))));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u)));
        ctx->F[24] = Ps2Float.CvtSW((int)ctx->GetFpuBits(24));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u)));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5) << 2));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u)));
        ctx->F[26] = Ps2Float.CvtSW((int)ctx->GetFpuBits(26));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + ctx->GetS32(23)));
        // Two extents are derived: f21 = (f24 − f27 + f22) × f29 and f25 = (f26 − f20 + f22) ×
        // f29; both are written into the records after the first call.
        ctx->F[1] = Ps2Float.Sub(ctx->F[24], ctx->F[27]);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
        // The table word is loaded as raw bits into f23, with no conversion, and is copied
        // unchanged into every record.
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))));
        ctx->F[0] = Ps2Float.Sub(ctx->F[26], ctx->F[20]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[22]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
        ctx->F[21] = Ps2Float.Mul(ctx->F[1], ctx->F[29]);
        // The object for the first call is the item pointer's +20 word when that is nonzero,
        // otherwise the +20 word of the object at its +24 word.
        var noDirect = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->F[25] = Ps2Float.Mul(ctx->F[0], ctx->F[29]);
        if (!noDirect) {
        ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        } else {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
        var noFallback = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 7 is zeroed first so that it stays 0 when the +24 pointer is also zero.
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!noFallback) {
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u))));
        }
        }
        // The first call goes through a table at object +76: the entry at +20 is the function
        // address and the signed 16-bit value at +16 is added to the object pointer to form
        // register 4; register 5 is the saved second input and register 6 is 0.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 76u))));
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(20, unchecked((int)ctx->GetS32(16) + 1));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u))));
        var target = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, unchecked(0x0016e03c));
        ctx->SetS32(4, unchecked((int)ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // These registers are set to addresses inside the four 80-byte records at the stack
        // pointer, at +0, +80, +160 and +240, and serve as copy sources and destinations below.
        ctx->SetS32(4, unchecked((int)ctx->GetS32(29) + 96));
        ctx->SetS32(8, unchecked((int)ctx->GetS32(29) + 16));
        ctx->SetS32(9, unchecked((int)ctx->GetS32(29) + 128));
        ctx->SetS32(10, unchecked((int)ctx->GetS32(29) + 144));
        ctx->SetS32(12, unchecked((int)ctx->GetS32(29) + 80));
        ctx->SetS32(11, unchecked((int)ctx->GetS32(29) + 176));
        ctx->SetS32(13, unchecked((int)ctx->GetS32(29) + 208));
        ctx->SetS32(14, unchecked((int)ctx->GetS32(29) + 224));
        ctx->SetS32(16, unchecked((int)ctx->GetS32(29) + 160));
        ctx->SetS32(15, unchecked((int)ctx->GetS32(29) + 256));
        ctx->SetS32(24, unchecked((int)ctx->GetS32(29) + 288));
        ctx->SetS32(25, unchecked((int)ctx->GetS32(29) + 304));
        ctx->SetS32(19, unchecked((int)ctx->GetS32(29) + 240));
        ctx->SetS32(3, unchecked(-1));
        ctx->SetS32(2, unchecked(3));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + -1));
        bool countingDown;
        do {
        countingDown = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + -1));
        } while (countingDown);
        // Record 0 is written directly: its first block is f24 + f22, f20, the table word and f22;
        // the +16 block is 0, 0, 127, 128; the +32 block starts f21, f28; the +48 block is 255,
        // 255, 255, 128. The same first block also goes to +80 for record 1.
        ctx->F[0] = Ps2Float.Add(ctx->F[24], ctx->F[22]);
        ctx->SetS32(2, unchecked(127));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(2));
        ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU32(21));
        ctx->SetS32(5, unchecked(3));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(0));
        ctx->SetU64(3, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 52u), ctx->GetU32(21));
        ctx->SetS32(7, unchecked(-1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 60u), ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 28u), ctx->GetU32(22));
        // The words at +320 and +324 lie past the four records and are rewritten several times in
        // each pass.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 320u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 324u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetFpuBits(22));
        bool moreWords1;
        // Each copy loop moves four words: the counter starts at 3, is decremented before the test
        // and stops after reaching −1 (3→2, 2→1, 1→0, 0→−1). This one copies record 0's +16 block
        // to record 1.
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords1 = ctx->GetU64(5) != ctx->GetU64(7);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords1);
        // Register 6 points at record 0; its +32 block is copied word by word to +112, and its +48
        // and +64 blocks go to +128 and +144 in the two loops that follow.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 32u)));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(6) + 32));
        ctx->SetS32(7, unchecked((int)ctx->GetS32(6) + 64));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(6) + 48));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetFpuBits(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(3));
        ctx->SetS32(6, unchecked(-1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 116u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 120u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 124u), ctx->GetFpuBits(0));
        bool moreWords2;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords2 = ctx->GetU64(5) != ctx->GetU64(6);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords2);
        ctx->SetU64(4, unchecked(ctx->GetU64(10) + ctx->GetU64(0)));
        ctx->SetU64(3, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(3));
        ctx->SetS32(6, unchecked(-1));
        bool moreWords3;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords3 = ctx->GetU64(5) != ctx->GetU64(6);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords3);
        // With the copies done, record 1 is patched: its first word becomes f27 and the first two
        // words of its +32 block become f28.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(20));
        ctx->SetU64(4, unchecked(ctx->GetU64(11) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 320u), ctx->GetU32(0));
        ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 324u), ctx->GetU32(0));
        ctx->SetS32(5, unchecked(3));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetFpuBits(28));
        ctx->SetU64(3, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 116u), ctx->GetFpuBits(28));
        ctx->SetS32(7, unchecked(-1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(12) + 12u), ctx->GetFpuBits(22));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 164u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 168u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 172u), ctx->GetFpuBits(3));
        bool moreWords4;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords4 = ctx->GetU64(5) != ctx->GetU64(7);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords4);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 32u)));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(6) + 32));
        ctx->SetS32(7, unchecked((int)ctx->GetS32(6) + 64));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(6) + 48));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetFpuBits(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(13) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(3));
        ctx->SetS32(6, unchecked(-1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 196u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 200u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 204u), ctx->GetFpuBits(0));
        bool moreWords5;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords5 = ctx->GetU64(5) != ctx->GetU64(6);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords5);
        ctx->SetU64(4, unchecked(ctx->GetU64(14) + ctx->GetU64(0)));
        ctx->SetU64(3, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(3));
        ctx->SetS32(6, unchecked(-1));
        bool moreWords6;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords6 = ctx->GetU64(5) != ctx->GetU64(6);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords6);
        // Record 2 gets f24 + f22 and f26 + f22 as its first two words and f21, f25 in its +32
        // block; these stores must follow the copies, which had just written record 0's values
        // there.
        ctx->F[0] = Ps2Float.Add(ctx->F[24], ctx->F[22]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetFpuBits(21));
        ctx->F[1] = Ps2Float.Add(ctx->F[26], ctx->F[22]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 320u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 324u), ctx->GetFpuBits(25));
        ctx->SetU64(4, unchecked(ctx->GetU64(15) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetFpuBits(0));
        ctx->SetU64(3, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 164u), ctx->GetFpuBits(1));
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 196u), ctx->GetFpuBits(25));
        ctx->SetS32(6, unchecked(3));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 168u), ctx->GetFpuBits(23));
        ctx->SetS32(7, unchecked(-1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetFpuBits(22));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)));
        // Record 3 at +240 is filled by the same copy steps, with register 5 as the base and
        // register 6 as the counter.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 244u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 248u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 252u), ctx->GetFpuBits(3));
        bool moreWords7;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(6, unchecked((int)ctx->GetS32(6) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords7 = ctx->GetU64(6) != ctx->GetU64(7);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords7);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 32u)));
        ctx->SetS32(2, unchecked((int)ctx->GetS32(5) + 32));
        ctx->SetS32(7, unchecked((int)ctx->GetS32(5) + 64));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(5) + 48));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 272u), ctx->GetFpuBits(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(24) + ctx->GetU64(0)));
        ctx->SetS32(6, unchecked(3));
        ctx->SetS32(5, unchecked(-1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 276u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 280u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 284u), ctx->GetFpuBits(0));
        bool moreWords8;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(6, unchecked((int)ctx->GetS32(6) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords8 = ctx->GetU64(6) != ctx->GetU64(5);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords8);
        ctx->SetU64(4, unchecked(ctx->GetU64(25) + ctx->GetU64(0)));
        ctx->SetU64(3, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(3));
        ctx->SetS32(6, unchecked(-1));
        bool moreWords9;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
        ctx->SetS32(5, unchecked((int)ctx->GetS32(5) + -1));
        ctx->SetS32(3, unchecked((int)ctx->GetS32(3) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(2));
        moreWords9 = ctx->GetU64(5) != ctx->GetU64(6);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(4) + 4));
        } while (moreWords9);
        // Record 3 is patched to f27 and f26 + f22 with f28, f25 at +32. Across the four records
        // the first two words take every pairing of f24 + f22 or f27 with f20 or f26 + f22, and
        // the +32 pair every pairing of f21 or f28 with f28 or f25.
        ctx->F[0] = Ps2Float.Add(ctx->F[26], ctx->F[22]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 276u), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetFpuBits(27));
        // Register 5 (the first record) and register 6 (the count 4) become arguments for the
        // second call, and register 16 gets the next index back from register 20.
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 248u), ctx->GetFpuBits(23));
        ctx->SetS32(6, unchecked(4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 244u), ctx->GetFpuBits(0));
        ctx->SetU64(16, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 320u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 324u), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 272u), ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 12u), ctx->GetFpuBits(22));
        // The second call goes through the table at +96 of the saved second input, with the
        // function address at +28 and a signed 16-bit adjustment at +24 added to register 17 to
        // form register 4.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 96u))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 24u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 28u))));
        var callback = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, unchecked(0x0016e3ac));
        ctx->SetS32(4, unchecked((int)ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callback, ctx, ram);
        // The count is reread after both calls, so a count changed by either is honoured; the loop
        // runs while the next index is below it in a signed compare, e.g. a count of 3 runs
        // indices 0, 1 and 2.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 16u))));
        ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
        moreItems = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 6 held the record count for the second call, so the 20-byte stride is restored
        // before the next pass.
        ctx->SetS32(6, unchecked(20));
        } while (moreItems);
        }
        }
        // Every path reaches these reads, including both early skips, and they reload the saved
        // registers from the same frame slots; register 31 must be back before OnReturn receives
        // it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 464u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 448u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 432u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 416u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 400u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 384u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 368u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 352u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 336u)));
        ctx->SetFpuBits(29, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 552u)));
        ctx->SetFpuBits(28, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 544u)));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 536u)));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 528u)));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 520u)));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 512u)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 504u)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 496u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 488u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 480u)));
        // Releases the 560-byte frame and returns control through the dispatcher using the
        // restored return address.
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 560));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
