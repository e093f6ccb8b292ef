/*
 * Runs guest MIPS routines against a CpuContext register file and the byte* ram image, one static
 * method per guest entry address. Most methods put a service number in v1, issue syscall 0 through
 * RuntimeDispatcher.Syscall and return to ra. The rest call sub_004894F0 and, only when it leaves
 * v0 nonzero, sub_00489540 around writes and polls of the word at 0x1000F000, or use a flag word
 * at 0x4A53C8. sub_004829E0 zeroes that flag, and sub_00482B28 sets it to 1 only after
 * sub_004838C8 returns nonzero, so a reset makes the next valid call run that setup again. Calls
 * are normally preceded by loading ra with the guest return address, so a callee's own OnReturn
 * sees the right target.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Loads -88 into v1 and issues syscall 0. RuntimeDispatcher.Syscall gets the whole register
    /// file, so any register it changes stays changed when OnReturn sends control back to ra. Every
    /// method down to sub_004829D0 has this same three-step shape and differs only in the v1 value.
    /// </summary>
    public static void sub_004826E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the body is skipped and the method
        // returns at once. The same guard opens every method below, always with the method's own
        // address.
        if (RuntimeDispatcher.CheckEntry(0x48_26E0u, ctx, ram)) return;

        /* 004826e0  li       v1,-0x58 */
        ctx->SetS32(v1, -88);

        /* 004826e4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004826e8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service 89. The value is loaded with SetS32, so it reaches the dispatcher as a sign-extended
    /// 32-bit number.
    /// </summary>
    public static void sub_004826F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_26F0u, ctx, ram)) return;

        /* 004826f0  li       v1,0x59 */
        ctx->SetS32(v1, 89);

        /* 004826f4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004826f8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service -90. Negative numbers are passed through unchanged, so -0x5a and 0x5a would reach
    /// the dispatcher as different values.
    /// </summary>
    public static void sub_00482700(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2700u, ctx, ram)) return;

        /* 00482700  li       v1,-0x5a */
        ctx->SetS32(v1, -90);

        /* 00482704  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482708  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2710u, ctx, ram)) return;

        /* 00482710  li       v1,0x5b */
        ctx->SetS32(v1, 91);

        /* 00482714  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482718  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2720u, ctx, ram)) return;

        /* 00482720  li       v1,0x5c */
        ctx->SetS32(v1, 92);

        /* 00482724  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482728  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Uses -92, the negation of the previous stub's 92. Each sign has its own entry address, here
    /// 0x10 bytes apart.
    /// </summary>
    public static void sub_00482730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2730u, ctx, ram)) return;

        /* 00482730  li       v1,-0x5c */
        ctx->SetS32(v1, -92);

        /* 00482734  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482738  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2740u, ctx, ram)) return;

        /* 00482740  li       v1,0x5d */
        ctx->SetS32(v1, 93);

        /* 00482744  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482748  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2750u, ctx, ram)) return;

        /* 00482750  li       v1,-0x5d */
        ctx->SetS32(v1, -93);

        /* 00482754  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482758  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2760u, ctx, ram)) return;

        /* 00482760  li       v1,0x5e */
        ctx->SetS32(v1, 94);

        /* 00482764  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482768  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2770u, ctx, ram)) return;

        /* 00482770  li       v1,-0x5e */
        ctx->SetS32(v1, -94);

        /* 00482774  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482778  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2780u, ctx, ram)) return;

        /* 00482780  li       v1,0x5f */
        ctx->SetS32(v1, 95);

        /* 00482784  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482788  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2790u, ctx, ram)) return;

        /* 00482790  li       v1,-0x5f */
        ctx->SetS32(v1, -95);

        /* 00482794  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482798  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004827A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_27A0u, ctx, ram)) return;

        /* 004827a0  li       v1,0x60 */
        ctx->SetS32(v1, 96);

        /* 004827a4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004827a8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004827B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_27B0u, ctx, ram)) return;

        /* 004827b0  li       v1,0x61 */
        ctx->SetS32(v1, 97);

        /* 004827b4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004827b8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004827C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_27C0u, ctx, ram)) return;

        /* 004827c0  li       v1,0x62 */
        ctx->SetS32(v1, 98);

        /* 004827c4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004827c8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004827D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_27D0u, ctx, ram)) return;

        /* 004827d0  li       v1,0x63 */
        ctx->SetS32(v1, 99);

        /* 004827d4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004827d8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service 100. The next stub jumps to 102 and the one after to -103, so the v1 value cannot be
    /// derived from the entry address or a neighbour and must be read from each stub's own li.
    /// </summary>
    public static void sub_004827E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_27E0u, ctx, ram)) return;

        /* 004827e0  li       v1,0x64 */
        ctx->SetS32(v1, 100);

        /* 004827e4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004827e8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service 102. It is placed at 0x4827F0, directly after the stub for 100.
    /// </summary>
    public static void sub_004827F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_27F0u, ctx, ram)) return;

        /* 004827f0  li       v1,0x66 */
        ctx->SetS32(v1, 102);

        /* 004827f4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004827f8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2800u, ctx, ram)) return;

        /* 00482800  li       v1,-0x67 */
        ctx->SetS32(v1, -103);

        /* 00482804  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482808  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2810u, ctx, ram)) return;

        /* 00482810  li       v1,-0x68 */
        ctx->SetS32(v1, -104);

        /* 00482814  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482818  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service -106. The two stubs before it use -103 and -104.
    /// </summary>
    public static void sub_00482820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2820u, ctx, ram)) return;

        /* 00482820  li       v1,-0x6a */
        ctx->SetS32(v1, -106);

        /* 00482824  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482828  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2830u, ctx, ram)) return;

        /* 00482830  li       v1,0x6b */
        ctx->SetS32(v1, 107);

        /* 00482834  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482838  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2840u, ctx, ram)) return;

        /* 00482840  li       v1,0x6c */
        ctx->SetS32(v1, 108);

        /* 00482844  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482848  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482850(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2850u, ctx, ram)) return;

        /* 00482850  li       v1,0x6d */
        ctx->SetS32(v1, 109);

        /* 00482854  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482858  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482860(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2860u, ctx, ram)) return;

        /* 00482860  li       v1,0x6e */
        ctx->SetS32(v1, 110);

        /* 00482864  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482868  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2870u, ctx, ram)) return;

        /* 00482870  li       v1,0x6f */
        ctx->SetS32(v1, 111);

        /* 00482874  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482878  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2880u, ctx, ram)) return;

        /* 00482880  li       v1,0x70 */
        ctx->SetS32(v1, 112);

        /* 00482884  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482888  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2890u, ctx, ram)) return;

        /* 00482890  li       v1,-0x70 */
        ctx->SetS32(v1, -112);

        /* 00482894  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482898  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004828A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_28A0u, ctx, ram)) return;

        /* 004828a0  li       v1,0x71 */
        ctx->SetS32(v1, 113);

        /* 004828a4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004828a8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004828B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_28B0u, ctx, ram)) return;

        /* 004828b0  li       v1,-0x71 */
        ctx->SetS32(v1, -113);

        /* 004828b4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004828b8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004828C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_28C0u, ctx, ram)) return;

        /* 004828c0  li       v1,0x72 */
        ctx->SetS32(v1, 114);

        /* 004828c4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004828c8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service 115. sub_00482A80 calls this stub with a0 pointing to a zeroed stack word and a1
    /// pointing eight bytes above it. It then polls the first word and returns the doubleword in
    /// the second.
    /// </summary>
    public static void sub_004828D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_28D0u, ctx, ram)) return;

        /* 004828d0  li       v1,0x73 */
        ctx->SetS32(v1, 115);

        /* 004828d4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004828d8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service 118 at 0x482900. From here the entry addresses are no longer evenly spaced; the next
    /// stub sits 0x20 bytes later.
    /// </summary>
    public static void sub_00482900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2900u, ctx, ram)) return;

        /* 00482900  li       v1,0x76 */
        ctx->SetS32(v1, 118);

        /* 00482904  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482908  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2920u, ctx, ram)) return;

        /* 00482920  li       v1,0x77 */
        ctx->SetS32(v1, 119);

        /* 00482924  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482928  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2930u, ctx, ram)) return;

        /* 00482930  li       v1,-0x77 */
        ctx->SetS32(v1, -119);

        /* 00482934  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482938  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2940u, ctx, ram)) return;

        /* 00482940  li       v1,0x78 */
        ctx->SetS32(v1, 120);

        /* 00482944  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482948  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2950u, ctx, ram)) return;

        /* 00482950  li       v1,-0x78 */
        ctx->SetS32(v1, -120);

        /* 00482954  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482958  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2960u, ctx, ram)) return;

        /* 00482960  li       v1,0x79 */
        ctx->SetS32(v1, 121);

        /* 00482964  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482968  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2970u, ctx, ram)) return;

        /* 00482970  li       v1,0x7a */
        ctx->SetS32(v1, 122);

        /* 00482974  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482978  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_00482990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2990u, ctx, ram)) return;

        /* 00482990  li       v1,0x7c */
        ctx->SetS32(v1, 124);

        /* 00482994  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 00482998  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    public static void sub_004829C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_29C0u, ctx, ram)) return;

        /* 004829c0  li       v1,0x7f */
        ctx->SetS32(v1, 127);

        /* 004829c4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004829c8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Service 130, the last stub of this kind in the class.
    /// </summary>
    public static void sub_004829D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_29D0u, ctx, ram)) return;

        /* 004829d0  li       v1,0x82 */
        ctx->SetS32(v1, 130);

        /* 004829d4  syscall  $0x0 */
        RuntimeDispatcher.Syscall(ctx, ram, 0);

        /* 004829d8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Builds 0x4A0000 with lui and stores zero at offset 0x53C8. That clears the 32-bit flag at
    /// 0x4A0000 + 21448 = 0x4A53C8, which sub_00482B28 tests. After this runs, the next valid call
    /// to sub_00482B28 runs sub_004838C8 again before sub_00483750.
    /// </summary>
    public static void sub_004829E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_29E0u, ctx, ram)) return;

        /* 004829e0  lui      v0,0x4a */
        ctx->SetS32(v0, 4849664);

        /* 004829e4  sw       zero,0x53c8(v0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0) + 21448, ctx->GetU32(zero));

        /* 004829e8  jr       ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Pushes a 16-byte frame holding ra, then writes 4 to 0x1000F000 and spins until bit 2 of that
    /// word reads set. After the wait it writes 4 again. Each write is followed by a call to
    /// sub_00489540 only if the sub_004894F0 call just before it left v0 nonzero. The second of
    /// those calls is made in tail position.
    /// </summary>
    public static void sub_004829F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_29F0u, ctx, ram)) return;

        /* 004829f0  addiu    sp,sp,-0x10 */
        ctx->SetS32(sp, ctx->GetS32(sp) + -16);

        /* 004829f4  sd       ra,0x0(sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 0, ctx->GetU64(ra));

        /* 004829f8  jal      0x4894f0 */
        ctx->SetU64(ra, 0x48_2A00u);
        // The v0 this call leaves is tested after the write below. That test decides whether
        // sub_00489540 runs before the polling starts.
        sub_004894F0(ctx, ram);

        /* 004829fc  lui      v1,0x1000 */
        ctx->SetS32(v1, 268435456);

        /* 00482a00  li       a0,0x4 */
        ctx->SetS32(a0, 4);

        /* 00482a04  ori      v1,v1,0xf000 */
        ctx->SetU64(v1, ctx->GetU64(v1) | 61440u);

        /* 00482a08  sw       a0,0x0(v1) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v1) + 0, ctx->GetU32(a0));

        // Captures v0 from sub_004894F0 before the branch. v1 is then reset because the
        // conditional call may change it.
        bool v0WasZero = ctx->GetU64(v0) == 0u;
        ctx->SetS32(v1, 268435456);
        if (!v0WasZero)
        {
            ctx->SetU64(ra, 0x48_2A24u);
            sub_00489540(ctx, ram);
            // Reloads v1 after sub_00489540, which is free to change it. The OR below then forms
            // 0x1000F000 (0x10000000 | 0xF000) on both paths.
            ctx->SetS32(v1, 268435456);
        }
        ctx->SetU64(v1, ctx->GetU64(v1) | 61440u);

        // Loops reading the word at 0x1000F000 until bit 2 (mask 4) is set. There is no other
        // exit, so the method does not return while that bit stays clear. On exit v0 holds exactly
        // 4.
        do
        {
            // The read is sign-extended by SetS32, but the mask keeps only bit 2, so the sign has
            // no effect on the test.
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1)));
            ctx->SetU64(v0, ctx->GetU64(v0) & 4u);
        }
        while (ctx->GetU64(v0) == 0u);

        // A fresh sub_004894F0 call. Its v0 replaces the 4 left by the loop and is what the test
        // after the write checks.
        ctx->SetU64(ra, 0x48_2A54u);
        sub_004894F0(ctx, ram);

        ctx->SetS32(v1, 268435456);
        ctx->SetS32(a0, 4);
        ctx->SetU64(v1, ctx->GetU64(v1) | 61440u);
        // Writes 4 to 0x1000F000 again once the wait has finished, the same value written before
        // polling.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v1) + 0, ctx->GetU32(a0));

        // ra is restored from the frame before the test, so the tail call below can return
        // straight to this method's caller.
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 0));

        // When v0 is nonzero, sub_00489540 is entered as a tail call. sp is popped first and ra
        // already holds the caller's address, so that call's own return ends this method. The
        // early return keeps OnReturn from running a second time.
        if (ctx->GetU64(v0) != 0u)
        {
            ctx->SetS32(sp, ctx->GetS32(sp) + 16);
            sub_00489540(ctx, ram);
            return;
        }

        // When v0 is zero, no sub_00489540 call is needed, so the frame is popped and control
        // returns to the caller.
        ctx->SetS32(sp, ctx->GetS32(sp) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Builds a 32-byte frame with a zeroed word at sp and ra at sp+16. It calls the service-115
    /// stub with a0 = sp and a1 = sp | 8, writes 4 to 0x1000F000, and waits for either bit 2 of
    /// that word or the stack word to become nonzero. It writes 4 again and returns the doubleword
    /// at sp+8 in v0. The sub_004894F0/sub_00489540 pairing is the same as in sub_004829F0.
    /// </summary>
    public static void sub_00482A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2A80u, ctx, ram)) return;

        /* 00482a80  addiu    sp,sp,-0x20 */
        ctx->SetS32(sp, ctx->GetS32(sp) + -32);

        /* 00482a84  sd       ra,0x10(sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 16, ctx->GetU64(ra));

        /* 00482a88  daddu    a0,sp,zero */
        ctx->SetU64(a0, ctx->GetU64(sp) + ctx->GetU64(zero));

        /* 00482a8c  sw       zero,0x0(sp) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 0, ctx->GetU32(zero));

        /* 00482a90  jal      0x4828d0 */
        ctx->SetU64(ra, 0x48_2A98u);
        // When bit 3 of sp is clear, sp | 8 equals sp + 8. For example, sp = 0x70000FE0 gives a1 =
        // 0x70000FE8, the doubleword read back into v0 before returning.
        ctx->SetU64(a1, ctx->GetU64(sp) | 8u);
        // a0 points at the 32-bit zero just stored. The loop below later treats that word turning
        // nonzero as one of its two exit conditions.
        sub_004828D0(ctx, ram);

        ctx->SetU64(ra, 0x48_2AA0u);
        sub_004894F0(ctx, ram);

        // Writes 4 to 0x1000F000 before waiting, matching the first write in sub_004829F0.
        ctx->SetS32(v1, 268435456);
        ctx->SetS32(a0, 4);
        ctx->SetU64(v1, ctx->GetU64(v1) | 61440u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v1) + 0, ctx->GetU32(a0));

        // v0 here is the result of sub_004894F0. It decides whether sub_00489540 runs before the
        // wait begins.
        bool v0WasZero = ctx->GetU64(v0) == 0u;
        ctx->SetS32(v1, 268435456);
        if (!v0WasZero)
        {
            ctx->SetU64(ra, 0x48_2AC4u);
            sub_00489540(ctx, ram);
            ctx->SetS32(v1, 268435456);
        }
        ctx->SetU64(v1, ctx->GetU64(v1) | 61440u);

        // Checks bit 2 of the word at 0x1000F000 first and breaks with v0 = 4 when it is set.
        // Otherwise it loads the stack word and keeps looping while that is zero, so a nonzero
        // stack word exits with v0 equal to that word. Nothing inside this method changes the
        // stack word, and there is no other exit.
        do
        {
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1)));
            ctx->SetU64(v0, ctx->GetU64(v0) & 4u);
            if (ctx->GetU64(v0) != 0u)
            {
                break;
            }
            // Only 32 bits at sp are read, matching the 32-bit zero stored before the service
            // call.
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp)));
        }
        while (ctx->GetU64(v0) == 0u);

        // A second sub_004894F0 call. Its v0 replaces the value that ended the loop and decides
        // the conditional call after the write.
        ctx->SetU64(ra, 0x48_2AF4u);
        sub_004894F0(ctx, ram);

        ctx->SetS32(v1, 4);
        // at = 0x10010000, and the offset 4294963200 is 0xFFFFF000, that is -0x1000 taken as
        // unsigned. The low 32 bits of the sum are therefore 0x1000F000, the same word written
        // before the loop.
        ctx->SetS32(at, 268500992);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(at) + 4294963200, ctx->GetU32(v1));

        // Unlike sub_004829F0, this is an ordinary call with ra set, because the frame still has
        // to be read afterwards.
        if (ctx->GetU64(v0) != 0u)
        {
            ctx->SetU64(ra, 0x48_2B14u);
            sub_00489540(ctx, ram);
        }

        // The return value is the 64-bit slot passed to the service as a1. This method itself
        // initializes only the 32-bit word at sp, not this slot.
        ctx->SetU64(v0, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 8));

        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 16));

        // Pops the 32-byte frame after both stack reads, since those reads address it through sp.
        ctx->SetS32(sp, ctx->GetS32(sp) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Accepts only a0 = 1 or 2 and keeps a1 in s1 and a2 in s2. On the first valid call, and on
    /// the first after sub_004829E0 clears the flag at 0x4A53C8, it runs sub_004838C8 with a0 = a1.
    /// It sets the flag only if that call returns nonzero. It then returns whatever
    /// sub_00483750(a1, a2) leaves in v0, or -1 when the argument is out of range or setup fails.
    /// </summary>
    public static void sub_00482B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2B28u, ctx, ram)) return;

        /* 00482b28  addiu    sp,sp,-0x40 */
        ctx->SetS32(sp, ctx->GetS32(sp) + -64);

        /* 00482b2c  addiu    a0,a0,-0x1 */
        ctx->SetS32(a0, ctx->GetS32(a0) + -1);

        /* 00482b30  sd       s2,0x20(sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 32, ctx->GetU64(s2));

        /* 00482b34  sltiu    a0,a0,0x2 */
        ctx->SetU64(a0, (ctx->GetU64(a0) < 2u) ? 1UL : 0UL);

        /* 00482b38  sd       s1,0x10(sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 16, ctx->GetU64(s1));

        /* 00482b3c  daddu    s2,a2,zero */
        ctx->SetU64(s2, ctx->GetU64(a2) + ctx->GetU64(zero));

        /* 00482b40  sd       ra,0x30(sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 48, ctx->GetU64(ra));

        /* 00482b44  daddu    s1,a1,zero */
        ctx->SetU64(s1, ctx->GetU64(a1) + ctx->GetU64(zero));

        // a0 is now 1 only when the incoming argument was 1 or 2. Subtracting 1 maps those to 0
        // and 1, which are below 2, while 0 wraps to a large unsigned value and 3 or more stays at
        // 2 or above. For example, 3 gives 2, which fails the test.
        bool argumentValid = ctx->GetU64(a0) != 0u;

        // s0 is saved at sp+0 before being reused as the flag base, and it is restored last on the
        // way out.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp), ctx->GetU64(s0));

        bool ready = false;
        if (argumentValid)
        {
            // s0 = 0x4A0000, so s0 + 21448 is the flag word at 0x4A53C8 that sub_004829E0 clears.
            ctx->SetS32(s0, 4849664);
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 21448));
            bool alreadyInitialized = ctx->GetU64(v0) != 0u;
            // a0 is loaded from s1 (the caller's a1) before the branch, so the setup call below
            // receives it.
            ctx->SetU64(a0, ctx->GetU64(s1) + ctx->GetU64(zero));

            if (alreadyInitialized)
            {
                ready = true;
            }
            else
            {
                ctx->SetU64(ra, 0x48_2B68u);
                // Setup runs only while the flag is zero. A nonzero v0 from it counts as success.
                sub_004838C8(ctx, ram);
                bool setupSucceeded = ctx->GetU64(v0) != 0u;
                // Holds the flag value 1 for the store below. On failure this v0 is replaced by -1
                // before returning.
                ctx->SetS32(v0, 1);
                if (setupSucceeded)
                {
                    // The flag is written only on success, so a failing setup is tried again on
                    // the next valid call.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 21448, ctx->GetU32(v0));
                    // a0 is reloaded from s1 because sub_004838C8 may have changed it, and
                    // sub_00483750 needs the same first argument.
                    ctx->SetU64(a0, ctx->GetU64(s1) + ctx->GetU64(zero));
                    ready = true;
                }
            }

            if (ready)
            {
                ctx->SetU64(ra, 0x48_2B80u);
                // sub_00483750 receives a0 = the caller's a1 and a1 = the caller's a2. Its v0 is
                // passed back unchanged as this method's result.
                ctx->SetU64(a1, ctx->GetU64(s2) + ctx->GetU64(zero));
                sub_00483750(ctx, ram);
            }
        }

        if (!ready)
        {
            // -1 covers both an out-of-range first argument and a failed sub_004838C8 call;
            // callers cannot tell them apart from v0.
            ctx->SetS32(v0, -1);
        }

        // Restores ra and the saved registers from the same offsets they were stored at: ra at 48,
        // s2 at 32, s1 at 16 and s0 at 0.
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 48));

        ctx->SetU64(s2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 32));

        ctx->SetU64(s1, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 16));

        ctx->SetU64(s0, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp)));

        // Pops the 64-byte frame only after all four reads, since they address it through sp.
        ctx->SetS32(sp, ctx->GetS32(sp) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
    /// <summary>
    /// Adds 64 to sp, releasing a 64-byte frame, and then runs sub_00482BB0 directly. It neither
    /// loads ra nor calls OnReturn, so where control goes next depends on sub_00482BB0 and on the
    /// ra already in the register file.
    /// </summary>
    public static void sub_00482BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48_2BA8u, ctx, ram)) return;

        ctx->SetS32(sp, ctx->GetS32(sp) + 64);

        sub_00482BB0(ctx, ram);
    }
}
