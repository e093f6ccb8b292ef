/*
 * Three routines that act on a register file (CpuContext) and a RAM image through Ps2Memory. The
 * two larger ones share an object whose address comes in register 4, with a use count at offset
 * 948 and a flag at offset 924. sub_00421568 raises the count. When the count is 0 and the flag is
 * clear, it first builds the values stored at offsets 8, 12, 16, 20 and 944 and sets the flag.
 * sub_00421788 lowers the count and, when it reaches 0 with the flag set, hands those same values
 * back to matching calls and clears the flag, so the two must be called in pairs. sub_004218E0
 * loads a halfword and passes control to sub_004218E8.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00421568(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, before any frame is opened or
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x421568u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 0 is used as zero throughout, so adding it copies register 4, the object
        // address, into register 16, where it survives the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 948u));
        // A nonzero count skips straight to the increment at the end, so a count of 2 simply
        // becomes 3.
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (!b)
        {
        // When the count is 0 but flag 924 is already set, the code only reloads the count and
        // increments it to 1, with no rebuild.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 924u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 948u));
        }
        else
        {
        // Call through a table: the word at 4849664+1656 is an object whose first word points to a
        // table. The signed halfword at table+32 is added to that object as the first argument,
        // and the word at table+36 is the call target.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, ctx->GetS32(16) + 936);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
        uint c = ctx->GetU32(3);
        ctx->SetU64(31, 4330932u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        // Arguments for sub_00419900 are built as base-plus-offset addresses. The addresses in
        // registers 5 (5242880+9768) and 7 (5242880+8144) are the same ones sub_00421788 passes to
        // sub_003DE540 and sub_00488E90.
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, 5242880);
        ctx->SetS32(7, 5242880);
        ctx->SetS32(9, -1);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(11, 1);
        ctx->SetS32(4, ctx->GetS32(4) + 20320);
        ctx->SetS32(5, ctx->GetS32(5) + 9768);
        ctx->SetS32(7, ctx->GetS32(7) + 8144);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4330980u);
        ctx->SetS32(8, -1);
        sub_00419900(ctx, ram);
        ctx->SetU64(31, 4330988u);
        ctx->SetS32(17, 4390912);
        // Three rounds follow: each result of sub_003BD250 goes as register 4 to sub_003BFC60 with
        // the pairs (32,64), (128,64) and (40,64). The results are stored at offsets 8, 12 and 20,
        // and sub_00421788 gives each one back to sub_003BFF60.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 32);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4331012u);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 4331020u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 128);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4331044u);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 4331052u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 40);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4331076u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        // Builds a block at sp+16 whose words at +20 and +24 are 1 and at +36 is 0. Its address
        // goes to sub_00482560, and the result is stored at offset 16.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        ctx->SetU64(31, 4331104u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        sub_00482560(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        goto L1;
        L0:
        ctx->SetS32(4, -65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        if (ctx->GetU64(3) == ctx->GetU64(4))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        goto L2;
        }
        ctx->SetS32(4, -65536);
        ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
        do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
        L1:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        L2:
        ctx->SetS32(5, int.MinValue);
        ctx->SetU64(5, ctx->GetU64(5) | 529ul);
        ctx->SetU64(31, 4331204u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485A38(ctx, ram);
        // After sub_00485A38, the word at +36 of the object stored at offset 20 is tested. While
        // it is zero, the code counts down and calls again with no retry limit, so the build
        // cannot continue until that word is nonzero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 65536);
        if (e) goto L0;
        // Eleven words of the object are zeroed: offsets 24, 28, 32, 52, 824, 828, 912, 916, 920,
        // 928 and 932.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 824u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 828u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 912u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 916u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 920u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 928u, ctx->GetU32(0));
        ctx->SetU64(31, 4331268u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 932u, ctx->GetU32(0));
        // The result of sub_003BD250 is passed with 408 and 0 to sub_003BFB58, and the result is
        // stored at offset 944. It is the fourth value that sub_00421788 hands to sub_003BFF60.
        sub_003BD250(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4331284u);
        ctx->SetS32(5, 408);
        sub_003BFB58(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 944u, ctx->GetU32(2));
        // Table call on the object itself: its table pointer is at offset 4, the signed halfword
        // at table+64 is added to the object address as the first argument, and the word at
        // table+68 is the target. The second argument is 0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
        uint f = ctx->GetU32(3);
        ctx->SetU64(31, 4331312u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetU64(31, 4331320u);
        // The value from sub_00482560 goes to sub_004825A0. Teardown makes the same call before
        // releasing anything.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        sub_004825A0(ctx, ram);
        // sub_00485C18 receives the object at offset 20, 1 and 1, the values from offsets 8 and 12
        // each followed by 32, and 4390912+20616. The object address is also written at sp+0 as a
        // further argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(11, ctx->GetS32(17) + 20616);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(5, 1);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        ctx->SetS32(8, 32);
        ctx->SetU64(31, 4331360u);
        ctx->SetS32(10, 32);
        sub_00485C18(ctx, ram);
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 924u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 948u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        }
        // Every path meets here: the count plus one is written back to offset 948, so a count of 0
        // becomes 1.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 948u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00421788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x421788u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 948u));
        // A count of 0 returns with nothing written, so the count never goes below 0. The
        // decrement in register 2 is computed before the test but stored only when the count was
        // nonzero.
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        if (!b)
        {
        // If the count after the decrement is still nonzero, it is stored and the routine returns,
        // so 3 becomes 2.
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 948u, ctx->GetU32(2));
        if (!c)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 924u));
        // When the count reaches 0 with flag 924 clear, only the 0 is stored and nothing is
        // released.
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(17) + 832);
        if (!d)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 832u));
        ctx->SetS32(5, -65536);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint e = ctx->GetU32(2);
        ctx->SetU64(31, 4331488u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(e, ctx, ram);
        ctx->SetU64(31, 4331496u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        sub_004825A0(ctx, ram);
        // sub_003DE540 fills the word at sp+0, which is then passed to sub_00489128; the result is
        // kept in register 16.
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4331512u);
        ctx->SetS32(5, ctx->GetS32(5) + 9768);
        sub_003DE540(ctx, ram);
        ctx->SetU64(31, 4331520u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        sub_00489128(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool f = ctx->GetS64(16) < 0L;
        ctx->SetS32(6, 5242880);
        if (!f)
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 8144);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4331552u);
        ctx->SetS32(7, ctx->GetS32(29) + 16);
        sub_00488E90(ctx, ram);
        bool g = ctx->GetS64(2) < 0L;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (g) goto L0;
        ctx->SetU64(31, 4331568u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00489098(ctx, ram);
        bool h = ctx->GetS64(2) < 0L;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!h)
        {
        ctx->SetU64(31, 4331584u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        goto L1;
        }
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        L0:
        ctx->SetU64(31, 4331604u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        L1:
        ctx->SetU64(31, 4331612u);
        // Four rounds give the values at offsets 8, 12, 20 and 944 to sub_003BFF60, each paired
        // with a fresh result of sub_003BD250, mirroring how sub_00421568 created them.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(31, 4331624u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 4331632u);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetU64(31, 4331644u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 4331652u);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        ctx->SetU64(31, 4331664u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 4331672u);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 944u));
        ctx->SetU64(31, 4331684u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 4331692u);
        // The value from sub_00482560 at offset 16 goes to sub_00482570.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        sub_00482570(ctx, ram);
        // The flag is cleared before the last call. The table pointer is read again from offset
        // 832; the halfword at +24 is added to register 18 as the first argument and the word at
        // +28 is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 832u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 924u, ctx->GetU32(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint i = ctx->GetU32(2);
        ctx->SetU64(31, 4331716u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(i, ctx, ram);
        }
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004218E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4218e0u, ctx, ram)) return;
        // Zero-extends the halfword at register 3 + 4 into register 2 and hands control to
        // sub_004218E8, which runs with the same registers. This routine has no frame of its own.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
        sub_004218E8(ctx, ram);
    }
}
