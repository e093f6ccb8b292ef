/*
 * Initializes a large structure whose address arrives in register 4, and returns that same address
 * in register 2, working on CpuContext registers and emulated ram under the MIPS calling
 * convention. The body saves registers 16–22 and 31 in a 128-byte stack frame. It clears many word
 * fields of the structure, sets a few to 1, -1 or constant values, and passes addresses inside the
 * structure to sub_003501A8, sub_00261588, sub_00261738 and sub_002F85C0. Registers 16–22 carry
 * structure addresses across those calls. Four do-while loops then clear fixed-size tables before
 * the saved registers are restored and control goes to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using Unsafe = System.Runtime.CompilerServices.Unsafe;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0018E018(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns at once, before the
        // stack pointer or any register changes, so none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x18E018u, ctx, ram)) return;
        // Allocates 128 bytes of stack through register 29. The lines below save the 128-bit
        // contents of registers 16–22 at offsets 16–112 and register 31 at offset 0, and the
        // epilogue reads them back from the same offsets before adding 128 back.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // Register 22 takes the first argument, register 4, plus register 0, the MIPS zero
        // register. All later field addresses are offsets from this base, and it is the value
        // returned in register 2.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Field addresses are set between the register saves. Register 4 = base+32 is the argument
        // to sub_003501A8, register 16 = base+84 anchors a sub-block, and registers 18–21 =
        // base+128, +136, +140, +144 are reused as arguments to later calls.
        ctx->SetS32(2, ctx->GetS32(22) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetS32(4, ctx->GetS32(22) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetS32(16, ctx->GetS32(22) + 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetS32(18, ctx->GetS32(22) + 128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetS32(19, ctx->GetS32(22) + 136);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(20, ctx->GetS32(22) + 140);
        // Clears the words at base+0, +4 and +16, then the words at base+28, +20 and +24 through
        // register 2 (base+16).
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        ctx->SetS32(21, ctx->GetS32(22) + 144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        // Register 31 receives the address that follows the call, as a MIPS jal would. The same
        // pattern comes before each call below.
        ctx->SetU64(31, 0x18E078u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        sub_003501A8(ctx, ram);
        // The constants sum to 5046262 + 10 - 6512 = 5039760, which is stored at base+228
        // (register 16 + 144). Register 3 becomes -1 and register 5 becomes 1; they are stored at
        // base+108 and base+104.
        ctx->SetS32(2, 5046262 + 10);
        ctx->SetS32(3, 0 + (0 - 1));
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        ctx->SetS32(5, 0 + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Register 16 is base+84, so this word is also register 16's offset 0. The stores that
        // follow clear base+88 through +124, except +104 and +108, which were set above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 84, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));
        ctx->SetU64(31, 0x18E0C0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(5));
        // sub_00261588 is called five times, with register 4 pointing at base+128, +132, +136,
        // +140 and +144 in turn.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x18E0C8u);
        ctx->SetS32(4, ctx->GetS32(22) + 128 + 4);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x18E0D0u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x18E0D8u);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x18E0E0u);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, unchecked((ushort)ctx->GetU32(0)));
        // Register 17 becomes 4915200 + 6912 = 4922112 and is passed in register 5 to each of the
        // four sub_00261738 calls. Register 4 is base+128 for the first of those calls, then
        // registers 19, 20 and 21.
        ctx->SetS32(17, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(17) + 6912);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, unchecked((ushort)ctx->GetU32(0)));
        // Clears every other word from base+176 to base+216.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 184, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 176, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 200, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 192, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 216, ctx->GetU32(0));
        ctx->SetU64(31, 0x18E12Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 208, ctx->GetU32(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x18E138u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x18E144u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x18E150u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(31, 0x18E158u);
        // sub_002F85C0 receives base+236 in register 4.
        ctx->SetS32(4, ctx->GetS32(22) + 236);
        sub_002F85C0(ctx, ram);
        // Clears words 36–56 of 60-byte records that start at base+404. Register 3 counts down
        // from 1, and the loop stops when it equals register 4 (-1): after one pass it is 0, after
        // two it is -1. That clears base+440..460 and base+500..520.
        ctx->SetS32(4, 0 + (0 - 1));
        ctx->SetS32(2, ctx->GetS32(22) + 404);
        ctx->SetS32(3, 0 + 1);
        bool cond;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + (0 - 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(0));
            cond = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetS32(2, ctx->GetS32(2) + 60);
        }
        while (cond);
        // Stores 1 at base+536 and base+624 and clears words 36–56 of the record at base+560
        // (base+596..616). Registers 3–25 are loaded with the start addresses of the tables
        // cleared by the next three loops. Register 2 = -1 is the stop value for the next loop.
        ctx->SetS32(3, 0 + 1);
        ctx->SetS32(2, ctx->GetS32(22) + 560);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 536, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(22) + 596 + 120);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 532, ctx->GetU32(0));
        ctx->SetS32(5, 0 + 6);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 548, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(22) + 380);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 552, ctx->GetU32(0));
        ctx->SetS32(14, ctx->GetS32(22) + 388);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 556, ctx->GetU32(0));
        ctx->SetS32(13, ctx->GetS32(22) + 396);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(0));
        ctx->SetS32(12, ctx->GetS32(22) + 524);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));
        ctx->SetS32(11, ctx->GetS32(22) + 128 + 64 + 128 + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(22) + 128 + 56 + 128 + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(22) + 128 + 60 + 128 + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetU32(0));
        ctx->SetS32(25, ctx->GetS32(22) + 632);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetU32(0));
        ctx->SetS32(24, ctx->GetS32(22) + 660);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 624, ctx->GetU32(3));
        ctx->SetS32(21, ctx->GetS32(22) + 688);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 620, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(22) + 540);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 628, ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(22) + 1136);
        ctx->SetS32(19, ctx->GetS32(22) + 760);
        ctx->SetS32(18, ctx->GetS32(22) + 752);
        ctx->SetS32(17, ctx->GetS32(22) + 756);
        ctx->SetS32(15, ctx->GetS32(22) + 1168);
        ctx->SetS32(2, 0 + (0 - 1));
        // Register 5 counts down from 6 to -1, giving seven passes. Each pass clears words 36–56
        // of a 60-byte record at base+716, +776, and so on up to +1076.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(5) + (0 - 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(0));
            cond = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(4, ctx->GetS32(4) + 60);
        }
        while (cond);
        // Sets up the third loop. Registers 3, 4, 5, 6 and 10 step by 4 from base+380, +388, +396,
        // +524 and +540, while registers 7, 8 and 9 step by 60 from base+448, +440 and +444.
        // Register 11 is copied into register 7 before register 11 is reset as the counter.
        // Register 2 = 1 is stored at base+1164.
        ctx->SetS32(2, 0 + 1);
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 1196, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 1164, ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(12) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 1200, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 1204, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(14) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 11 counts up from 0, and the loop continues while it is below 2 after the
        // increment: 1 < 2 continues and 2 < 2 stops. Each pointer therefore clears two words.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(11, ctx->GetS32(11) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(7) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
            ctx->SetS32(8, ctx->GetS32(8) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(0));
            ctx->SetS32(9, ctx->GetS32(9) + 60);
            ctx->SetU64(2, (((ctx->GetU64(11) < 0UL + 2) ? 1ul : 0ul)));
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(10, ctx->GetS32(10) + 4);
        }
        while (cond);
        // Sets up the fourth loop. Registers 3–6 and 10 step by 4 from base+632, +660, +688, +1136
        // and +1168, while registers 7, 8 and 9 step by 60 from base+760, +752 and +756.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 604, ctx->GetU32(0));
        ctx->SetU64(10, ctx->GetU64(15) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 596, ctx->GetU32(0));
        ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 600, ctx->GetU32(0));
        ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(24) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(25) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // Same shape as the previous loop but with a limit of 7: counts 1 to 6 continue and 7
        // stops, so each pointer clears seven words. The 60-byte pointers cover base+752 through
        // base+1120.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(11, ctx->GetS32(11) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(7) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
            ctx->SetS32(8, ctx->GetS32(8) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(0));
            ctx->SetS32(9, ctx->GetS32(9) + 60);
            ctx->SetU64(2, (((ctx->GetU64(11) < 0UL + 7) ? 1ul : 0ul)));
            cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(10, ctx->GetS32(10) + 4);
        }
        while (cond);
        // Returns the structure address in register 2, then restores registers 16–22 and 31 from
        // the frame and releases it. The restore has to come after the loops, because the loop
        // setup overwrote registers 17–21.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
