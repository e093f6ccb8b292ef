/*
 * Fills a table in emulated memory addressed through register 16: a 32-byte header of four 64-bit
 * words, 16-byte blocks of four 32-bit words, a few scalar fields, and a run of calls to
 * sub_003DB680, sub_003DB540 and sub_003DB740. Each of those calls receives a pointer further into
 * the same table in register 4. The code works on a CpuContext register file and a flat ram
 * buffer, saving the registers it overwrites in an 80-byte frame below register 29 and restoring
 * them before handing register 31 to RuntimeDispatcher.OnReturn. Block values are staged in the
 * stack words at register 29 +0..+12 and then copied word by word to their target, so those four
 * words serve as scratch throughout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00427778(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped: no frame is
        // built and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(4355960, ctx, ram)) return;
        // Opens an 80-byte frame, with register 29 used as the stack pointer; the saves at +16,
        // +32, +48, +56 and +64 depend on this size, and the add of 80 at the end must match it.
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29) + unchecked((int)-80)))));
        ctx->SetS32(6, 14);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 1042);
        // Register 16 becomes the table base. 285212672 has its low 16 bits clear, so the OR with
        // 49152 below acts as an add and gives 285261824; every table offset in these comments is
        // measured from that value.
        ctx->SetS32(16, 285212672);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(22));
        // Builds the header word stored at +16, with register 0 as the zero operand: 32768 shifted
        // left by 45 is 2^60, and the final OR makes it 2^60 + 1.
        ctx->SetU64(5, ctx->GetU64(0) | 32768);
        ctx->SetU64(5, ctx->GetU64(5) << 45);
        ctx->SetU64(5, ctx->GetU64(5) | 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
        ctx->SetU64(16, ctx->GetU64(16) | 49152);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
        // Builds the header word stored at +0: 49152 shifted left by 46 is 2^61 + 2^60, then ORed
        // with 32768. Together with 1042 at +8 and 14 at +24, this completes the 32-byte header.
        ctx->SetU64(2, ctx->GetU64(0) | 49152);
        ctx->SetU64(2, ctx->GetU64(2) << 46);
        ctx->SetU64(2, ctx->GetU64(2) | 32768);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU64(6));
        ctx->SetS32(4, 285212672);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // Register 1 is reused as a temporary for every constant and address. FPU register 22
        // takes this bit pattern and keeps it until the registers are restored.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        // Reading back the zero just stored gives FPU register 21 all-zero bits; it is used below
        // as the zero word in blocks and as an argument.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        ctx->SetS32(1, 285278208);
        // 285278208 is 65536 above the base before its OR. Adding 4294950944 wraps in 32 bits to a
        // subtraction of 16352, giving 285261856, which is table +32, the first word after the
        // header. The first block is (zero, zero, f22, zero).
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950944, ctx->GetFpuBits(21));
        // FPU registers 4, 2, 3 and 20 are loaded with constant bit patterns, some built as an
        // upper half with a lower half ORed in. Register 20's caller value is kept in the frame at
        // +48.
        ctx->SetS32(1, 1266614272);
        ctx->SetU64(1, ctx->GetU64(1) | 65535);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 1165950976);
        ctx->SetU64(1, ctx->GetU64(1) | 65280);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950948, ctx->GetFpuBits(0));
        ctx->SetS32(1, 1132396544);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 1123942400);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950952, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950956, ctx->GetFpuBits(0));
        // The second block, at table +48, is (f2, f2, f4, zero). Its first word is stored straight
        // from f2, and the other three are read back from the stack slots after all four are
        // written.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950960, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950964, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950968, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950972, ctx->GetFpuBits(0));
        // The third block, at table +64, holds three copies of f3 followed by f20. The fourth, at
        // +80, is four copies of f20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950976, ctx->GetFpuBits(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950980, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950984, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950988, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950992, ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294950996, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951000, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951004, ctx->GetFpuBits(0));
        // Ten sub_003DB680 calls follow, each with register 4 pointing 64 bytes further on: 49248
        // − 49152 gives table +96 for the first call, and 49824 gives +672 for the last. Register
        // 4 is rebuilt from 285212672 before each call, and register 31 holds that call's return
        // address, which rises by 12 each time.
        ctx->SetU64(31, 4356344);
        ctx->SetU64(4, ctx->GetU64(4) | 49248);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356356);
        ctx->SetU64(4, ctx->GetU64(4) | 49312);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356368);
        ctx->SetU64(4, ctx->GetU64(4) | 49376);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356380);
        ctx->SetU64(4, ctx->GetU64(4) | 49440);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356392);
        ctx->SetU64(4, ctx->GetU64(4) | 49504);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356404);
        ctx->SetU64(4, ctx->GetU64(4) | 49568);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356416);
        ctx->SetU64(4, ctx->GetU64(4) | 49632);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356428);
        ctx->SetU64(4, ctx->GetU64(4) | 49696);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356440);
        ctx->SetU64(4, ctx->GetU64(4) | 49760);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356452);
        ctx->SetU64(4, ctx->GetU64(4) | 49824);
        sub_003DB680(ctx, ram);
        // The block at table +736 (wrapped offset −15648) is four copies of f20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
        ctx->SetS32(4, 285212672);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(20));
        // FPU register 12 is set to the zero bits of f21 before each sub_003DB540 call, alongside
        // the table pointer in register 4.
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951648, ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951652, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951656, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951660, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4356528);
        ctx->SetU64(4, ctx->GetU64(4) | 49904);
        // Register 4 points at table +752 for this call and at +816 for the second one.
        sub_003DB540(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetS32(1, 285278208);
        // Stores f22 at table +812, the word just before the area handed to the second
        // sub_003DB540 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951724, ctx->GetFpuBits(22));
        ctx->SetU64(31, 4356552);
        ctx->SetU64(4, ctx->GetU64(4) | 49968);
        sub_003DB540(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
        // Registers 3 and 2 hold 8 and 520 for the scalar fields written later at table +916 and
        // +920.
        ctx->SetS32(3, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(20));
        ctx->SetS32(2, 520);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(20));
        ctx->SetS32(4, 285212672);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
        // Register 5 gets the frame address, so sub_003DB740 receives a pointer to the stack words
        // at +0..+8, which are filled with f2 just before that call.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(1, 285278208);
        // The blocks at table +880 and +896 (wrapped offsets −15504 and −15488) are both four
        // copies of f20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951792, ctx->GetFpuBits(20));
        // Register 4 is set to table +944 here but is used only by the sub_003DB740 call further
        // down; nothing in between changes it.
        ctx->SetU64(4, ctx->GetU64(4) | 50096);
        ctx->SetS32(1, 1006698496);
        ctx->SetU64(1, ctx->GetU64(1) | 516);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951796, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951800, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951804, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(20));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951808, ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951812, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951816, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(1, 285278208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 4294951820, ctx->GetFpuBits(0));
        // Scalar fields follow: zero at table +912, +924 and +928, 8 at +916, 520 at +920, and f22
        // at +940.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 916, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 940, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 920, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 912, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 924, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 928, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
        ctx->SetU64(31, 4356744);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        sub_003DB740(ctx, ram);
        // Two more sub_003DB680 calls, at table +1008 and +1072, keep the 64-byte spacing used
        // earlier.
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356756);
        ctx->SetU64(4, ctx->GetU64(4) | 50160);
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 285212672);
        ctx->SetU64(31, 4356768);
        ctx->SetU64(4, ctx->GetU64(4) | 50224);
        sub_003DB680(ctx, ram);
        // 613 is written at table +1164 through register 16, so this store relies on register 16
        // still holding the base after the calls.
        ctx->SetS32(3, 613);
        // Restores register 31, the 128-bit register 16 and FPU registers 20 to 22 from the frame,
        // then releases the 80 bytes. OnReturn receives the restored return address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1164, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, unchecked((int)((int)(ctx->GetS32(29) + 80))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
