/*
 * These routines each work on a shared CPU register context and emulated RAM, following MIPS
 * conventions: arguments go in registers 4 to 7, results in register 2, the stack pointer is
 * register 29 and the return address is register 31. Each routine first calls
 * RuntimeDispatcher.CheckEntry and skips its body when that returns true, and each finishes
 * through RuntimeDispatcher.OnReturn with register 31. The small routines store a zero byte,
 * return at once, or call sub_00461A38 with register 5 = 0xFFFF and register 4 = 1 or 0.
 * sub_004646B0 clears and presets tables based at 4849664 (0x4A0000) and 5963776 (0x5B0000),
 * passes a stack parameter block to sub_00482560, and polls a status word until it becomes
 * nonzero. sub_004648D8 appends a pending record to a halfword stream, first taking a full-stream
 * path when the stream is close to 1024 entries.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// 0x00464650
    /// </summary>
    public static void sub_00464650(CpuContext* ctx, byte* ram) // 0x00464650
    {
        // The routine stores one byte taken from register 0, the MIPS zero register, at the
        // address in register 5, then returns through register 31.
        if (RuntimeDispatcher.CheckEntry(0x00464650u, ctx, ram)) return;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// 0x00464658
    /// </summary>
    public static void sub_00464658(CpuContext* ctx, byte* ram) // 0x00464658
    {
        if (RuntimeDispatcher.CheckEntry(0x00464658u, ctx, ram)) return;
        // This body matches sub_00464650: it writes a single zero byte at the address in register
        // 5.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// 0x00464660
    /// </summary>
    public static void sub_00464660(CpuContext* ctx, byte* ram) // 0x00464660
    {
        if (RuntimeDispatcher.CheckEntry(0x00464660u, ctx, ram)) return;
        // The body does no work of its own beyond returning to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // @0x00464660
    }
    /// <summary>
    /// 0x00464668
    /// </summary>
    public static void sub_00464668(CpuContext* ctx, byte* ram) // 0x00464668
    {
        if (RuntimeDispatcher.CheckEntry(0x00464668u, ctx, ram)) return;
        // Like sub_00464660, the routine only returns through register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // @0x00464668
    }
    /// <summary>
    /// 0x00464670
    /// </summary>
    public static void sub_00464670(CpuContext* ctx, byte* ram) // 0x00464670
    {
        if (RuntimeDispatcher.CheckEntry(0x00464670u, ctx, ram)) return;
        // The routine reserves a 16-byte frame because register 31 is overwritten before the call
        // to sub_00461A38, so the caller's return address must be saved first and reloaded
        // afterwards.
        ctx->SetS32(29, ctx->GetS32(29) + -16); // @0x00464670
        ctx->SetS32(4, 1); // @0x00464674
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // @0x00464678
        ctx->SetU64(31, 4605572UL); // @0x0046467c
        // ORing 65535 into the zero register gives register 5 the value 0xFFFF, so sub_00461A38
        // receives (1, 0xFFFF) in registers 4 and 5.
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL); // @0x00464680
        sub_00461A38(ctx, ram); // @0x00464684
        // The saved return address is reloaded before the 16-byte frame is released, and the frame
        // is freed by the same amount it reserved.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // @0x00464688
        ctx->SetS32(29, ctx->GetS32(29) + 16); // @0x0046468c
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // @0x00464690
    }
    /// <summary>
    /// 0x00464690
    /// </summary>
    public static void sub_00464690(CpuContext* ctx, byte* ram) // 0x00464690
    {
        if (RuntimeDispatcher.CheckEntry(0x00464690u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // @0x00464690
        // Adding register 0 to itself sets register 4 to 0. That is the only difference from
        // sub_00464670, which passes 1.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // @0x00464694
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // @0x00464698
        ctx->SetU64(31, 4605604UL); // @0x0046469c
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL); // @0x004646a0
        sub_00461A38(ctx, ram); // @0x004646a4
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // @0x004646a8
        ctx->SetS32(29, ctx->GetS32(29) + 16); // @0x004646ac
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // @0x004646b0
    }
    /// <summary>
    /// 0x004646b0
    /// </summary>
    public static void sub_004646B0(CpuContext* ctx, byte* ram) // 0x004646B0
    {
        bool zeroTest;
        if (RuntimeDispatcher.CheckEntry(0x004646B0u, ctx, ram)) return;
        // The 112-byte frame stores callee-saved registers 16 to 19 as full 128-bit values at
        // offsets 48 to 96 and register 31 at offset 32. This leaves offsets 0 to 31 free for the
        // parameter block built later.
        ctx->SetS32(29, ctx->GetS32(29) + -112); // @0x004646b0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // @0x004646b4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // @0x004646b8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // @0x004646bc
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // @0x004646c0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31)); // @0x004646c4
        ctx->SetU64(31, 4605648UL); // @0x004646c8
        // Register 19 keeps the base 4849664 across every call in this routine and later addresses
        // the word at offset 18828, where the result of sub_00482560 is kept.
        ctx->SetS32(19, 4849664); // @0x004646cc
        sub_0046B210(ctx, ram); // @0x004646d0
        // Register 5 becomes 5963776 - 18960, and the words at offsets 20 and 24 from it are
        // cleared.
        ctx->SetS32(5, 5963776); // @0x004646d4
        ctx->SetS32(4, 4849664); // @0x004646d8
        ctx->SetS32(5, ctx->GetS32(5) + -18960); // @0x004646dc
        // Two fields in the 4849664 block are preset: the word at +16912 gets 20496 and the word
        // at +16896 gets 40.
        ctx->SetS32(2, 20496); // @0x004646e0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20, ctx->GetU32(0)); // @0x004646e4
        ctx->SetS32(3, 40); // @0x004646e8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16912, ctx->GetU32(2)); // @0x004646ec
        ctx->SetS32(6, 4849664); // @0x004646f0
        ctx->SetS32(2, 5963776); // @0x004646f4
        ctx->SetS32(7, 5963776); // @0x004646f8
        // Registers 13, 14 and 15 point at byte tables at 5963776 minus 20616, 20520 and 20664,
        // and register 12 points at 4849664+18088. The loop below indexes each of them by the
        // counter in register 7.
        ctx->SetS32(14, ctx->GetS32(2) + -20520); // @0x004646fc
        ctx->SetS32(8, 5963776); // @0x00464700
        ctx->SetS32(2, 5963776); // @0x00464704
        ctx->SetS32(9, 5963776); // @0x00464708
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16896, ctx->GetU32(3)); // @0x0046470c
        ctx->SetS32(13, ctx->GetS32(2) + -20616); // @0x00464710
        ctx->SetS32(3, 5963776); // @0x00464714
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294948160, ctx->GetU32(0)); // @0x00464718
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294946112, ctx->GetU32(0)); // @0x0046471c
        ctx->SetS32(2, 4849664); // @0x00464720
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4294946240, ctx->GetU32(0)); // @0x00464724
        ctx->SetS32(10, 4849664); // @0x00464728
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU32(0)); // @0x0046472c
        ctx->SetS32(11, 4849664); // @0x00464730
        ctx->SetS32(15, ctx->GetS32(3) + -20664); // @0x00464734
        ctx->SetS32(12, ctx->GetS32(2) + 18088); // @0x00464738
        // The word at +18804 and the byte at +18808 of the 4849664 block are cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 18804, ctx->GetU32(0)); // @0x0046473c
        ctx->SetS32(5, 4849664); // @0x00464740
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(11) + 18808, (byte)ctx->GetU32(0)); // @0x00464744
        ctx->SetS32(4, 4849664); // @0x00464748
        ctx->SetS32(2, 4849664); // @0x0046474c
        ctx->SetS32(3, 4849664); // @0x00464750
        // Register 16 is set to -1 so that the byte stored into the register 11 table on each pass
        // is 0xFF rather than zero.
        ctx->SetS32(16, -1); // @0x00464754
        // Registers 8 and 9 walk two halfword tables (+18184, +18280), register 10 walks a word
        // table (+18376), and register 11 holds the byte table at +18136. Register 7 is the index
        // and starts at 0.
        ctx->SetS32(10, ctx->GetS32(2) + 18376); // @0x00464758
        ctx->SetS32(11, ctx->GetS32(3) + 18136); // @0x0046475c
        ctx->SetS32(9, ctx->GetS32(4) + 18280); // @0x00464760
        ctx->SetS32(8, ctx->GetS32(5) + 18184); // @0x00464764
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // @0x00464768
        // Each pass clears halfwords at registers 8 and 9, a word at register 10, and byte i of
        // the tables in registers 15, 14, 13 and 12, then writes 0xFF at byte i of register 11's
        // table. All the byte addresses are computed before the index is incremented, so they
        // share the same i.
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(8), (ushort)ctx->GetU32(0)); // @0x0046476c
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(15)); // @0x00464770
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(9), (ushort)ctx->GetU32(0)); // @0x00464774
            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(14)); // @0x00464778
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(0)); // @0x0046477c
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(13)); // @0x00464780
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0)); // @0x00464784
            ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(12)); // @0x00464788
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0)); // @0x0046478c
            ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(11)); // @0x00464790
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0)); // @0x00464794
            ctx->SetS32(7, ctx->GetS32(7) + 1); // @0x00464798
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(0)); // @0x0046479c
            ctx->SetS32(9, ctx->GetS32(9) + 2); // @0x004647a0
            ctx->SetS32(10, ctx->GetS32(10) + 4); // @0x004647a4
            ctx->SetS32(8, ctx->GetS32(8) + 2); // @0x004647a8
            // The index runs from 0 to 47. After the 48th pass register 7 is 48, the test yields 0
            // and the loop ends, so each halfword table clears 96 bytes, the word table clears 192
            // and each byte table clears 48.
            ctx->SetU64(2, ctx->GetS64(7) < 48L ? 1UL : 0UL); // @0x004647ac
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(16)); // @0x004647b0
            zeroTest = ctx->GetU64(2) != ctx->GetU64(0); // @0x004647b4
        } while (zeroTest);
        // The second loop fills two 4-entry halfword tables at +18760 and +18768 with 4096.
        // Because they sit 8 bytes apart, together they cover 16 contiguous bytes.
        ctx->SetS32(3, 4849664); // @0x004647bc
        ctx->SetS32(2, 4849664); // @0x004647c0
        ctx->SetS32(2, ctx->GetS32(2) + 18768); // @0x004647c4
        ctx->SetS32(3, ctx->GetS32(3) + 18760); // @0x004647c8
        ctx->SetS32(4, 4096); // @0x004647cc
        ctx->SetS32(7, 3); // @0x004647d0
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4)); // @0x004647d4
            ctx->SetS32(7, ctx->GetS32(7) + -1); // @0x004647d8
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4)); // @0x004647dc
            ctx->SetS32(3, ctx->GetS32(3) + 2); // @0x004647e0
            // Counting down from 3 with a test of >= 0 gives four passes: the counter goes 3, 2,
            // 1, 0, and the loop stops once it reaches -1.
            zeroTest = ctx->GetS64(7) >= 0L; // @0x004647e4
            ctx->SetS32(2, ctx->GetS32(2) + 2); // @0x004647e8
        } while (zeroTest); // @0x004647ec
        ctx->SetU64(31, 4605936UL); // @0x004647f0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // @0x004647f4
        // sub_004853F0 is called with register 4 = 0.
        sub_004853F0(ctx, ram); // @0x004647f8
        ctx->SetS32(2, 1); // @0x004647fc
        // A parameter block is built at the bottom of the frame: the words at offsets 4 and 8 are
        // set to 1, the word at offset 20 is cleared, and register 4 points at the block's start
        // for sub_00482560.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0)); // @0x00464800
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2)); // @0x00464804
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // @0x00464808
        ctx->SetU64(31, 4605960UL); // @0x0046480c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2)); // @0x00464810
        sub_00482560(ctx, ram); // @0x00464814
        // The result of sub_00482560 is stored at +18828 before it is tested, so even a negative
        // value is recorded.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 18828, ctx->GetU32(2)); // @0x0046481c
        // A negative result is reported through sub_00484B68 with the argument 5242880+26592, and
        // the routine returns -1 in register 2.
        if (!(ctx->GetS64(2) >= 0L)) // @0x00464820
        {
            ctx->SetS32(4, 5242880); // @0x00464824
            ctx->SetU64(31, 4605980UL); // @0x00464828
            ctx->SetS32(4, ctx->GetS32(4) + 26592); // @0x0046482c
            sub_00484B68(ctx, ram); // @0x00464830
            ctx->SetS32(2, -1); // @0x00464834
        }
        else
        {
            // On a non-negative result, that value goes to sub_004825A0 in register 4. Registers
            // 16 and 18 both derive 5963776-19008, the buffer that the loop passes to sub_00485A38
            // and then inspects.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // @0x00464838
            ctx->SetS32(16, 5963776); // @0x0046483c
            ctx->SetU64(31, 4606004UL); // @0x00464840
            ctx->SetS32(18, ctx->GetS32(16) + -19008); // @0x00464844
            sub_004825A0(ctx, ram); // @0x00464848
            ctx->SetS32(17, 5242880); // @0x0046484c
            // Register 5 starts at 65536, is ORed with 9029 inside the loop and is reset to 65536
            // after each pass, so sub_00485A38 always receives 74565.
            ctx->SetS32(5, 65536); // @0x00464850
            do
            {
                ctx->SetS32(4, ctx->GetS32(16) + -19008); // @0x00464854
                ctx->SetU64(5, ctx->GetU64(5) | 9029UL); // @0x00464858
                ctx->SetU64(31, 4606032UL); // @0x0046485c
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // @0x00464860
                sub_00485A38(ctx, ram); // @0x00464864
                // If sub_00485A38 returns a negative value, it is reported through sub_00484B68
                // with 5242880+26640 and the routine then spins forever, never returning from that
                // path.
                ctx->SetS32(7, 9999); // @0x00464868
                if (!(ctx->GetS64(2) >= 0L)) // @0x0046486c
                {
                    ctx->SetU64(31, 4606048UL); // @0x00464870
                    ctx->SetS32(4, ctx->GetS32(17) + 26640); // @0x00464874
                    sub_00484B68(ctx, ram); // @0x00464878
                    while (true) { }
                }
                // This delay loop starts with register 7 at 9998 and runs until the value compared
                // is -1, giving 10000 passes with no memory access.
                ctx->SetS32(2, -1); // @0x0046487c
                ctx->SetS32(7, ctx->GetS32(7) + -1); // @0x00464880
                do
                {
                    zeroTest = ctx->GetU64(7) != ctx->GetU64(2); // @0x00464884
                    ctx->SetS32(7, ctx->GetS32(7) + -1); // @0x00464888
                } while (zeroTest);
                // The loop polls the word at offset 36 of the buffer in register 18. While it
                // reads 0, sub_00485A38 is called again after the delay, so the outer loop exits
                // only once that word becomes nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)); // @0x0046488c
                zeroTest = ctx->GetU64(2) == ctx->GetU64(0); // @0x00464890
                ctx->SetS32(5, 65536); // @0x00464898
            } while (zeroTest);
            ctx->SetU64(31, 4606124UL); // @0x0046489c
            // The value saved at +18828 is passed to sub_00482580, then sub_0046B248 runs, and
            // register 2 is set to 0 as the result.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18828)); // @0x004648a0
            sub_00482580(ctx, ram); // @0x004648a4
            ctx->SetU64(31, 4606132UL); // @0x004648a8
            sub_0046B248(ctx, ram); // @0x004648ac
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // @0x004648b0
        }
        // Both the -1 and 0 results leave through this shared epilogue, which restores registers
        // 16 to 19 and 31 from the prologue offsets and releases the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // @0x004648b4
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // @0x004648b8
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // @0x004648bc
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // @0x004648c0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)); // @0x004648c4
        ctx->SetS32(29, ctx->GetS32(29) + 112); // @0x004648c8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // @0x004648cc
    }
    /// <summary>
    /// 0x004648d8
    /// </summary>
    public static void sub_004648D8(CpuContext* ctx, byte* ram) // 0x004648D8
    {
        // This flag is set when the word at +18780 reads -1 or when sub_00466EC8 returns -1, and
        // while it is true the append is skipped.
        bool aborted;
        if (RuntimeDispatcher.CheckEntry(0x004648D8u, ctx, ram)) return;
        // The 112-byte frame holds registers 16 to 21 as 128-bit values at offsets 96 down to 16,
        // and register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -112); // @0x004648d8
        ctx->SetS32(2, 4849664); // @0x004648dc
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21)); // @0x004648e0
        ctx->SetS32(4, -1); // @0x004648e4
        // The word at 4849664+18780 supplies the record's first header halfword, and each append
        // writes -1 back into it. Finding -1 here sends the routine down the reporting path.
        // Register 21 keeps the base for the final writes.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 18780)); // @0x004648e8
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); // @0x004648ec
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // @0x004648f0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // @0x004648f4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // @0x004648f8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // @0x004648fc
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20)); // @0x00464900
        aborted = ctx->GetU64(3) == ctx->GetU64(4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // @0x00464904
        // When the +18780 word is -1, three messages are reported through sub_00484B68 (5242880
        // plus 26808, 26840 and 26904) and nothing is appended.
        if (aborted) // @0x00464908
        {
            ctx->SetS32(4, 5242880); // @0x0046490c
            ctx->SetU64(31, 4606232UL); // @0x00464910
            ctx->SetS32(4, ctx->GetS32(4) + 26808); // @0x00464914
            sub_00484B68(ctx, ram); // @0x00464918
            ctx->SetS32(4, 5242880); // @0x0046491c
            ctx->SetU64(31, 4606244UL); // @0x00464920
            ctx->SetS32(4, ctx->GetS32(4) + 26840); // @0x00464924
            sub_00484B68(ctx, ram); // @0x00464928
            ctx->SetS32(4, 5242880); // @0x0046492c
            ctx->SetU64(31, 4606256UL); // @0x00464930
            ctx->SetS32(4, ctx->GetS32(4) + 26904); // @0x00464934
            sub_00484B68(ctx, ram); // @0x00464938
        }
        else
        {
            ctx->SetS32(3, 4849664); // @0x00464948
            ctx->SetS32(4, 4849664); // @0x0046494c
            // Register 2 gets the stream length n (word at +16840) plus the pending count m (word
            // at +18776) plus 3, and compares that unsigned with 1024. For example, n=1000 and
            // m=25 give 1028, which is not below 1024, so the full-stream path runs, while n=10
            // and m=5 give 18 and go straight to the append.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16840)); // @0x00464950
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0)); // @0x00464954
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 18776)); // @0x00464958
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // @0x0046495c
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // @0x00464960
            ctx->SetS32(2, ctx->GetS32(2) + 3); // @0x00464964
            ctx->SetU64(2, ctx->GetU64(2) < 1024UL ? 1UL : 0UL); // @0x00464968
            // Register 19 keeps the base for the halfword at +18072, which is written on both the
            // failure and append paths.
            ctx->SetS32(19, 4849664); // @0x0046498c
            if (!(ctx->GetU64(2) != ctx->GetU64(0))) // @0x0046496c
            {
                // The full-stream path reports through sub_00484B68 and sets the byte at +18032 to
                // 1 while the following calls run.
                ctx->SetS32(4, 5242880); // @0x00464970
                ctx->SetS32(16, 4849664); // @0x00464974
                ctx->SetS32(4, ctx->GetS32(4) + 26928); // @0x00464978
                ctx->SetU64(31, 4606328UL); // @0x0046497c
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // @0x00464980
                sub_00484B68(ctx, ram); // @0x00464984
                ctx->SetS32(2, 1); // @0x00464988
                ctx->SetU64(31, 4606340UL); // @0x00464990
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 18032, (byte)ctx->GetU32(2)); // @0x00464994
                sub_0046B160(ctx, ram); // @0x00464998
                ctx->SetS32(3, 1); // @0x0046499c
                // sub_0046B160 is called once unconditionally. If it returned 1, it is called
                // again and again until the result differs from 1.
                if (ctx->GetU64(2) == ctx->GetU64(3)) // @0x004649a0
                {
                    ctx->SetS32(16, 1); // @0x004649a4
                    do
                    {
                        ctx->SetU64(31, 4606368UL); // @0x004649a8
                        sub_0046B160(ctx, ram); // @0x004649ac
                    } while (ctx->GetU64(2) == ctx->GetU64(16)); // @0x004649b0
                }
                ctx->SetU64(31, 4606392UL); // @0x004649b4
                // sub_00466EC8 is called with register 4 = 0, and a result of -1 sets aborted.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // @0x004649b8
                sub_00466EC8(ctx, ram); // @0x004649bc
                ctx->SetS32(3, -1); // @0x004649c0
                aborted = ctx->GetU64(2) == ctx->GetU64(3);
                // The byte at +18032 is cleared on both outcomes, after aborted has already been
                // computed from register 2.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 18032, (byte)ctx->GetU32(0)); // @0x004649d4
                if (aborted) // @0x004649c4
                {
                    // On -1, the halfword at +18072 is set to 1 and the message at 5242880+26984
                    // is reported. Otherwise the message at +27032 is reported and the append goes
                    // ahead.
                    ctx->SetS32(2, 1); // @0x004649c8
                    ctx->SetS32(4, 5242880); // @0x004649cc
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 18072, (ushort)ctx->GetU32(2)); // @0x004649d0
                    ctx->SetU64(31, 4606424UL); // @0x004649d8
                    ctx->SetS32(4, ctx->GetS32(4) + 26984); // @0x004649dc
                    sub_00484B68(ctx, ram); // @0x004649e0
                }
                else
                {
                    ctx->SetS32(4, 5242880); // @0x004649e8
                    ctx->SetU64(31, 4606444UL); // @0x004649ec
                    ctx->SetS32(4, ctx->GetS32(4) + 27032); // @0x004649f0
                    sub_00484B68(ctx, ram); // @0x004649f4
                }
            }
            // This block is reached either directly from the capacity check, where aborted is
            // still false from the entry test, or after the full-stream path when sub_00466EC8 did
            // not return -1.
            if (!aborted)
            {
                // Register 8 is the halfword array at 5963776-30144. With n re-read from +16840,
                // the record's two header halfwords go to indices n+2 and n+3, taken from the
                // addresses of the words at +18780 and +18776.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16840)); // @0x004649f8
                ctx->SetS32(2, 5963776); // @0x004649fc
                ctx->SetS32(8, ctx->GetS32(2) + -30144); // @0x00464a00
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 18780)); // @0x00464a04
                ctx->SetS32(2, ctx->GetS32(6) + 2); // @0x00464a08
                ctx->SetS32(3, ctx->GetS32(6) + 3); // @0x00464a0c
                ctx->SetS32(2, (int)ctx->GetU32(2) << 1); // @0x00464a10
                // The halfword at +18072, which the failure path sets to 1, is cleared here.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 18072, (ushort)ctx->GetU32(0)); // @0x00464a14
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 18776)); // @0x00464a18
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8)); // @0x00464a1c
                ctx->SetS32(3, (int)ctx->GetU32(3) << 1); // @0x00464a20
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(5)); // @0x00464a24
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8)); // @0x00464a28
                // Register 7 is the full 32-bit count m at +18776, and only when it is positive
                // are m halfwords copied from 5963776-26048 to indices n+4 onward. Register 9
                // keeps the base for the counter at +18784.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18776)); // @0x00464a2c
                ctx->SetS32(9, 4849664); // @0x00464a30
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));
                if (!(ctx->GetS64(7) <= 0L)) // @0x00464a34
                {
                    ctx->SetS32(3, 5963776); // @0x00464a38
                    ctx->SetS32(2, ctx->GetS32(6) + 4); // @0x00464a3c
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 1); // @0x00464a40
                    ctx->SetS32(5, ctx->GetS32(3) + -26048); // @0x00464a44
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(8)); // @0x00464a48
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0)); // @0x00464a4c
                    // The loop copies one halfword per pass and counts register 4 down from m to
                    // 0. For example, m=3 copies source entries 0, 1 and 2 to indices n+4, n+5 and
                    // n+6.
                    do
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // @0x00464a50
                        ctx->SetS32(4, ctx->GetS32(4) + -1); // @0x00464a54
                        ctx->SetS32(5, ctx->GetS32(5) + 2); // @0x00464a58
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2)); // @0x00464a5c
                        ctx->SetS32(3, ctx->GetS32(3) + 2); // @0x00464a64
                    } while (ctx->GetU64(4) != ctx->GetU64(0)); // @0x00464a60
                }
                // The record is committed by setting the length to n+2+m. With n=0 and m=3, the
                // data sits at indices 4 to 6 and the next header starts at index 7. The +18780
                // word goes back to -1, the +18784 counter rises by one, m is reset to 0, and
                // register 2 leaves holding the new length.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16840)); // @0x00464a90
                ctx->SetS32(5, -1); // @0x00464a94
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18776)); // @0x00464a98
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 18784)); // @0x00464a9c
                ctx->SetS32(2, ctx->GetS32(2) + 2); // @0x00464aa0
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // @0x00464aa4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 18780, ctx->GetU32(5)); // @0x00464aa8
                ctx->SetS32(3, ctx->GetS32(3) + 1); // @0x00464aac
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16840, ctx->GetU32(2)); // @0x00464ab0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 18784, ctx->GetU32(3)); // @0x00464ab4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 18776, ctx->GetU32(0)); // @0x00464ab8
            }
        }
        // All outcomes leave through this common exit, which restores registers 16 to 21 and 31
        // and releases the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // @0x00464abc
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // @0x00464ac0
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // @0x00464ac4
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // @0x00464ac8
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // @0x00464acc
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // @0x00464ad0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // @0x00464ad4
        ctx->SetS32(29, ctx->GetS32(29) + 112); // @0x00464ad8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // @0x00464adc
    }
}
