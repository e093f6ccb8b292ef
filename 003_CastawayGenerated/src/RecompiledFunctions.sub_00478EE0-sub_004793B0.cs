/*
 * Thirteen routines run against a CpuContext register file and a flat RAM byte array, passing
 * values in numbered registers: arguments in 4 to 8, results in 2, the stack pointer in 29 and the
 * link value in 31. Register 0 reads as zero, so adding it is a plain copy. Routines that call
 * others open a frame in RAM, save register 31 and registers from 16 up, and restore them before
 * OnReturn. Two helpers rank the bits of VU0 control register 29 into a code from 0 to 4, and two
 * callers use that code to index a table of code addresses, sometimes setting a bit in control
 * register 28. The rest write fixed values to fixed addresses, poll two blocks through
 * sub_00485A38 and then check a result from sub_0047A190 and cache a flag, or call a stored code
 * address while register 28 is swapped.
 */
#nullable disable

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains all recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x00478EE0
    /// </summary>
    public static void sub_00478EE0(CpuContext* ctx, byte* ram)
    {
        // Every method starts this way: when CheckEntry reports true, the body is skipped and no
        // register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x00478EE0, ctx, ram)) return;

        // Opens a 48-byte frame by moving register 29 down. Registers 16, 17 and 31 go to offsets
        // 0, 16 and 32 and are reloaded from those slots before register 29 moves back.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        // Register 16 keeps the incoming first argument across both calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 31 gets a link value inside this method before each call, because the callees
        // pass register 31 to OnReturn.
        ctx->SetU64(31, 4689660ul);
        // sub_00478B98 receives the second argument, and its result in register 2 is kept in
        // register 17.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00478B98(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4689672ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00478B20(ctx, ram);
        // Builds -1 in register 2 (0xFFFF0000 | 0xFFFF). The result of sub_00478B98 is stored at
        // offset 48 only when that word is not already 0xFFFFFFFF.
        ctx->SetS32(2, -65536);
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2)) goto L0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(17));
    L0:
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // Clears offset 32. The word at offset 0 then loses bits 2 and 3 through the -13 mask and
        // gains bits 0, 2 and 8 through OR 261 (0x105), so 0x0000000C becomes 0x00000105.
        ctx->SetS32(3, -13);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // Restores are interleaved with the field update, and the store at offset 0 still uses
        // register 16 before it is reloaded.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(2, ctx->GetU64(2) | 261ul);
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00478F68 (168 bytes, 42 instructions)
    /// </summary>
    public static void sub_00478F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00478F68, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 17 holds the first argument, the address of a word that gets bit 8 cleared. The
        // result of sub_004894F0 waits in register 7 to decide whether sub_00489540 runs.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 4689792ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        sub_004894F0(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // Reads the word at 0x1000F520 (0x10000000 | 0xF520) into register 6 and tests bit 16
        // (0x10000).
        ctx->SetS32(4, 65536);
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 62752ul);
        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetU64(3, ctx->GetU64(6) & ctx->GetU64(4));
        ctx->SetS32(2, 268435456);
        // When bit 16 is already set, nothing is written here. Otherwise the value with bit 16 set
        // goes to 0x1000F590.
        if ((ulong)ctx->GetU64(3) != 0ul) goto L0;
        ctx->SetU64(3, ctx->GetU64(6) | ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | 62864ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
        // Register 2 is reset to 0x10000000 on both paths so that L0 can OR in the next low half.
        ctx->SetS32(2, 268435456);
    L0:
        ctx->SetS32(4, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 57344ul);
        ctx->SetU64(4, ctx->GetU64(4) | 65279ul);
        ctx->SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetS32(3, 268435456);
        // The old word stays in register 16 as the result. For example, 0x300 is stored back as
        // 0x200 and 0x300 is returned.
        ctx->SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetU64(3, ctx->GetU64(3) | 62864ul);
        ctx->SetU64(4, ctx->GetU64(16) & ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(4));
        // After the update, 0x1000F590 receives the value first read from 0x1000F520, without bit
        // 16 forced on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(6));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00489540 runs only when sub_004894F0 returned nonzero. Register 2 is reloaded from
        // register 16 afterwards so the old word remains the result.
        if ((ulong)ctx->GetU64(7) == 0ul) goto L1;
        ctx->SetU64(31, 4689896ul);
        sub_00489540(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    L1:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479010 (24 bytes, 6 instructions)
    /// </summary>
    public static void sub_00479010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479010, ctx, ram)) return;

        // Read-modify-write of VU0 control register 28 that sets bit 1 (value 2) and keeps all
        // other bits. Register 2 ends holding the written value.
        ctx->SetS32(2, (int)Ps2Vu0.Cfc2(ctx, 28));
        ctx->SetU64(2, ctx->GetU64(2) | 2ul);
        Ps2Vu0.Ctc2(ctx, (uint)28, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479028 (96 bytes, 24 instructions)
    /// </summary>
    public static void sub_00479028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479028, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4689980ul);
        // Register 16 starts at 0 and is returned unless the dispatch reaches L1 or L2, which set
        // it to 1.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00479088(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Codes of 5 or more skip the table and return 0, although the paths of sub_00479088
        // itself yield only 0 to 4.
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) < (ulong)5ul ? 1L : 0L));
        if ((ulong)ctx->GetU64(2) == 0ul) goto L0;
        // The table base is 0x510000 - 0x6E90 = 0x509170, with 4-byte code addresses. For example,
        // code 3 reads the word at 0x50917C.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -28304);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));

        // 0x479064, 0x479070 and 0x479074 are L1, L2 and L3 here.
        switch ((uint)ctx->GetU32(4))
        {
            case 4690020:
                goto L1;
            case 4690032:
                goto L2;
            case 4690036:
                goto L3;
            default:
                // Any other address goes to JumpIndirect, and this method returns at once without
                // the frame restore below.
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
    L1:
        ctx->SetS32(2, (int)Ps2Vu0.Cfc2(ctx, 28));
        ctx->SetU64(2, ctx->GetU64(2) | 1ul);
        Ps2Vu0.Ctc2(ctx, (uint)28, ctx->GetU32(2));
    L2:
        ctx->SetS32(16, 1);
    L3:
    L0:
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479088 (100 bytes, 25 instructions)
    /// </summary>
    public static void sub_00479088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479088, ctx, ram)) return;

        // Tests the bits of VU0 control register 29 in order: bit 1 gives 1, bit 2 gives 2, bit 3
        // gives 3.
        ctx->SetS32(3, (int)Ps2Vu0.Cfc2(ctx, 29));
        ctx->SetU64(2, ctx->GetU64(3) & 2ul);
        if ((ulong)ctx->GetU64(2) != 0ul) goto L0;
        ctx->SetU64(2, ctx->GetU64(3) & 4ul);
        if ((ulong)ctx->GetU64(2) != 0ul) goto L1;
        ctx->SetU64(2, ctx->GetU64(3) & 8ul);
        if ((ulong)ctx->GetU64(2) != 0ul) goto L2;
        // Reached only when bits 1 to 3 are clear. Bit 0 shifted left by 2 gives 4, or 0 if it is
        // clear. A value of 0xA never gets here: it returns 1 because bit 1 is tested first.
        ctx->SetU64(2, ctx->GetU64(3) & 1ul);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;

    L0:
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;

    L1:
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;

    L2:
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x004790F0 (24 bytes, 6 instructions)
    /// </summary>
    public static void sub_004790F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004790F0, ctx, ram)) return;

        // Same read-modify-write as sub_00479010, but it sets bit 9 (512) of VU0 control register
        // 28.
        ctx->SetS32(2, (int)Ps2Vu0.Cfc2(ctx, 28));
        ctx->SetU64(2, ctx->GetU64(2) | 512ul);
        Ps2Vu0.Ctc2(ctx, (uint)28, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479108 (96 bytes, 24 instructions)
    /// </summary>
    public static void sub_00479108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479108, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4690204ul);
        // Same flow as sub_00479028, with sub_00479168 supplying the code.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00479168(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) < (ulong)5ul ? 1L : 0L));
        if ((ulong)ctx->GetU64(2) == 0ul) goto L0;
        // The table base is 0x510000 - 0x6E70 = 0x509190, 32 bytes past the table of sub_00479028.
        // Code 4 reads the word at 0x5091A0.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -28272);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));

        // 0x479144, 0x479150 and 0x479154 are L1, L2 and L3. Other addresses leave through
        // JumpIndirect without the frame restore.
        switch ((uint)ctx->GetU32(4))
        {
            case 4690244:
                goto L1;
            case 4690256:
                goto L2;
            case 4690260:
                goto L3;
            default:
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
    L1:
        ctx->SetS32(2, (int)Ps2Vu0.Cfc2(ctx, 28));
        ctx->SetU64(2, ctx->GetU64(2) | 256ul);
        Ps2Vu0.Ctc2(ctx, (uint)28, ctx->GetU32(2));
    L2:
        ctx->SetS32(16, 1);
    L3:
    L0:
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479168 (88 bytes, 22 instructions)
    /// </summary>
    public static void sub_00479168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479168, ctx, ram)) return;

        // Same ranking on higher bits of control register 29: bit 9 gives 1, bit 10 gives 2, bit
        // 11 gives 3, bit 8 gives 4, and none of them gives 0.
        ctx->SetS32(3, (int)Ps2Vu0.Cfc2(ctx, 29));
        ctx->SetU64(2, ctx->GetU64(3) & 512ul);
        if ((ulong)ctx->GetU64(2) != 0ul) goto L0;
        ctx->SetU64(2, ctx->GetU64(3) & 1024ul);
        if ((ulong)ctx->GetU64(2) != 0ul) goto L1;
        ctx->SetU64(2, ctx->GetU64(3) & 2048ul);
        if ((ulong)ctx->GetU64(2) != 0ul) goto L2;
        ctx->SetU64(2, ctx->GetU64(3) & 256ul);
        // Register 3 is preset to 4 before the bit 8 test, and L4 replaces it with 0 when that bit
        // is clear. For example, 0x100 returns 4 and 0x300 returns 1.
        ctx->SetS32(3, 4);
        if ((ulong)ctx->GetU64(2) == 0ul) goto L4;
        goto L5;

    L0:
        ctx->SetS32(3, 1);
        goto L5;

    L1:
        ctx->SetS32(3, 2);
        goto L5;

    L2:
        ctx->SetS32(3, 3);
        goto L5;

    L4:
        ctx->SetU64(3, ctx->GetU64(0));
    L5:
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x004791C0 (48 bytes, 12 instructions)
    /// </summary>
    public static void sub_004791C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004791C0, ctx, ram)) return;

        // Writes 1 to the word at 0x10003000 and uses no caller registers.
        ctx->SetS32(2, 268435456);
        ctx->SetS32(3, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 12288ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x004791F0
    /// </summary>
    public static void sub_004791F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004791F0, ctx, ram)) return;

        // Writes 1 to 0x10003810 and then 6 to 0x10003820, in that order.
        ctx->SetS32(2, 268435456);
        ctx->SetS32(4, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 14352ul);
        ctx->SetS32(3, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) | 14368ul);
        ctx->SetS32(2, 6);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479228 (56 bytes, 14 instructions)
    /// </summary>
    public static void sub_00479228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479228, ctx, ram)) return;

        // Same two writes as sub_004791F0, at 0x10003C10 and 0x10003C20.
        ctx->SetS32(2, 268435456);
        ctx->SetS32(4, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 15376ul);
        ctx->SetS32(3, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) | 15392ul);
        ctx->SetS32(2, 6);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x00479260
    /// </summary>
    public static void sub_00479260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479260, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
        // Register 19 holds 0x4A0000. The word at 0x4A4CA8 is a flag: once it is nonzero, later
        // calls go straight to sub_004793F8.
        ctx->SetS32(19, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 19624u));
        // The first argument is kept in register 18 and later passed unchanged to sub_004793F8.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        if ((ulong)ctx->GetU64(2) != 0ul) goto L7;
        ctx->SetS32(17, 5963776);
        goto L1;

    L0:
        ctx->SetS32(3, -1);
        do { ctx->SetS32(2, ctx->GetS32(2) + -1); } while ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(3));
    L1:
        ctx->SetS32(16, ctx->GetS32(17) + -11776);
        ctx->SetS32(5, int.MinValue);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 256ul);
        ctx->SetU64(31, 4690636ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485A38(ctx, ram);
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->SetS32(2, 65536);
        if ((ulong)ctx->GetU64(3) == 0ul) goto L0;
        // Register 17 keeps the first block and register 16 moves 40 bytes on, so register 17 + 76
        // is offset 36 of the second block, 0x5AD24C.
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 40);
        goto L4;

    L3:
        ctx->SetS32(3, -1);
        do { ctx->SetS32(2, ctx->GetS32(2) + -1); } while ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(3));
    L4:
        ctx->SetS32(5, int.MinValue);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 257ul);
        ctx->SetU64(31, 4690720ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485A38(ctx, ram);
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        ctx->SetS32(2, 65536);
        if ((ulong)ctx->GetU64(3) == 0ul) goto L3;
        ctx->SetU64(31, 4690740ul);
        // The result of sub_0047A190 is shifted right by 8 (arithmetic), and only that part is
        // compared with 4. For example, 0x0412 passes and 0x0310 does not.
        sub_0047A190(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 4);
        ctx->SetS32(16, ctx->GetS32(17) >> 8);
        if ((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(2)) goto L6;
        ctx->SetS32(2, 4849664);
        // On a mismatch, a nonzero word at 0x4A4CAC triggers two calls to sub_00484B68: first with
        // 0x5091A8, then with 0x5091D0, 4, 0, the shifted part and the low byte.
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19628u));
        ctx->SetS32(4, 5308416);
        if ((ulong)ctx->GetU64(3) == 0ul) goto L5;
        ctx->SetU64(31, 4690780ul);
        ctx->SetS32(4, ctx->GetS32(4) + -28248);
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -28208);
        ctx->SetU64(8, ctx->GetU64(17) & 255ul);
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 4690808ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00484B68(ctx, ram);
    L5:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L2;

    L6:
        ctx->SetS32(2, 4849664);
    L7:
        ctx->SetU64(31, 4690824ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_004793F8(ctx, ram);
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 19624u, ctx->GetU32(3));
    L2:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }

    /// <summary>
    /// Recompiled function at 0x004793B0 (108 bytes, 27 instructions)
    /// </summary>
    public static void sub_004793B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004793B0, ctx, ram)) return;

        // Reads a code address from 0x4A4CB0. When it is zero, only the bit update at L0 runs.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19632u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        if ((ulong)ctx->GetU64(3) == 0ul) goto L0;
        ctx->SetS32(2, 5963776);
        // Register 28 is saved in register 16, replaced by the word at 0x5AD4C0 for the call, and
        // restored afterwards. The 32-bit add wraps, so 0xFFFFD4C0 acts as -11072.
        ctx->SetU64(16, ctx->GetU64(28) + ctx->GetU64(0));
        ctx->SetS32(28, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294956224u));
        // The target is taken before register 31 changes, and the callee's argument is the word at
        // offset 12 of the incoming first argument.
        var __targetAddr = ctx->GetU32(3);
        ctx->SetU64(31, 4690908ul);
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        RuntimeDispatcher.CallIndirect(__targetAddr, ctx, ram);
        ctx->SetU64(28, ctx->GetU64(16) + ctx->GetU64(0));
    L0:
        { ref var __r = ref ctx->Cop0[12]; __r = __r | 65536u; }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));

    }
}
