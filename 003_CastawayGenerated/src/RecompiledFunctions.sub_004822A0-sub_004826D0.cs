/*
 * Defines sixty-eight entry stubs, one per address from 0x4822A0 to 0x4826D0 in steps of 0x10, and
 * every one runs the same three steps against the shared CpuContext and ram pointers. A stub first
 * asks RuntimeDispatcher.CheckEntry about its own address and returns at once if that call yields
 * true. Otherwise it writes one signed constant into register slot 3, calls
 * RuntimeDispatcher.Syscall with code 0, and then passes the unsigned value of slot 31 to
 * RuntimeDispatcher.OnReturn. Stubs differ only in that address and that constant, so slot 3 is
 * the one Syscall input that tells two stubs apart.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores 20 in slot 3 before the shared Syscall; the next stub sits 0x10 higher, since
    /// 0x4822A0 + 0x10 = 0x4822B0.
    /// </summary>
    public static void sub_004822A0(CpuContext* ctx, byte* ram)
    {
        // A true result ends the stub before slot 3 is written, so neither Syscall nor OnReturn
        // runs; the address passed is the one in the method name.
        if (RuntimeDispatcher.CheckEntry(0x4822A0, ctx, ram)) return;
        // loc_4822A0 @ 0x4822A0
        ctx->SetS32(3, 20);
        // Syscall gets code 0 in every stub, so the per-stub constant reaches it only through slot
        // 3 of ctx, which is why SetS32 has to run first.
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        // Slot 31 is read only after Syscall has returned, so OnReturn sees whatever Syscall left
        // there; reading it before the call would miss such a change.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as the stub at 0x4822A0, with the constant one higher at 21.
    /// </summary>
    public static void sub_004822B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4822B0, ctx, ram)) return;
        // loc_4822B0 @ 0x4822B0
        ctx->SetS32(3, 21);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 22 to slot 3; steps and order match the stubs above.
    /// </summary>
    public static void sub_004822C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4822C0, ctx, ram)) return;
        // loc_4822C0 @ 0x4822C0
        ctx->SetS32(3, 22);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses 23, the last of the run 20 to 23 that starts at 0x4822A0.
    /// </summary>
    public static void sub_004822D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4822D0, ctx, ram)) return;
        // loc_4822D0 @ 0x4822D0
        ctx->SetS32(3, 23);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Breaks the run of small values: slot 3 gets 252 here instead of 24.
    /// </summary>
    public static void sub_004822E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4822E0, ctx, ram)) return;
        // loc_4822E0 @ 0x4822E0
        ctx->SetS32(3, 252);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pairs with the previous stub, placing 253 in slot 3, one above 252.
    /// </summary>
    public static void sub_004822F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4822F0, ctx, ram)) return;
        // loc_4822F0 @ 0x4822F0
        ctx->SetS32(3, 253);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// First negative constant; SetS32 stores -26 as a signed 32-bit value in slot 3.
    /// </summary>
    public static void sub_00482300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482300, ctx, ram)) return;
        // loc_482300 @ 0x482300
        ctx->SetS32(3, -26);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes -27, one lower than the stub at 0x482300.
    /// </summary>
    public static void sub_00482310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482310, ctx, ram)) return;
        // loc_482310 @ 0x482310
        ctx->SetS32(3, -27);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses -28; CheckEntry still runs before the negative value is written.
    /// </summary>
    public static void sub_00482320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482320, ctx, ram)) return;
        // loc_482320 @ 0x482320
        ctx->SetS32(3, -28);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Ends the run -26 to -29 at this address.
    /// </summary>
    public static void sub_00482330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482330, ctx, ram)) return;
        // loc_482330 @ 0x482330
        ctx->SetS32(3, -29);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Mirrors the stub at 0x4822E0 with the sign flipped, writing -254.
    /// </summary>
    public static void sub_00482340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482340, ctx, ram)) return;
        // loc_482340 @ 0x482340
        ctx->SetS32(3, -254);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes -255, the negative counterpart of the 253 stub's neighbour.
    /// </summary>
    public static void sub_00482350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482350, ctx, ram)) return;
        // loc_482350 @ 0x482350
        ctx->SetS32(3, -255);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Starts a run in which the magnitude of the constant equals 32 + (address - 0x482360) / 0x10,
    /// here 32 + 0 = 32.
    /// </summary>
    public static void sub_00482360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482360, ctx, ram)) return;
        // loc_482360 @ 0x482360
        ctx->SetS32(3, 32);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Magnitude 32 + 0x10 / 0x10 = 33, matching the constant written.
    /// </summary>
    public static void sub_00482370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482370, ctx, ram)) return;
        // loc_482370 @ 0x482370
        ctx->SetS32(3, 33);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x20 from 0x482360 gives 32 + 2 = 34.
    /// </summary>
    public static void sub_00482380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482380, ctx, ram)) return;
        // loc_482380 @ 0x482380
        ctx->SetS32(3, 34);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x30 gives 35; the sign stays positive.
    /// </summary>
    public static void sub_00482390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482390, ctx, ram)) return;
        // loc_482390 @ 0x482390
        ctx->SetS32(3, 35);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 32 + 4 = 36 for offset 0x40, positive like its neighbours.
    /// </summary>
    public static void sub_004823A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4823A0, ctx, ram)) return;
        // loc_4823A0 @ 0x4823A0
        ctx->SetS32(3, 36);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x50 gives 37, the last positive value before the first sign change in this run.
    /// </summary>
    public static void sub_004823B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4823B0, ctx, ram)) return;
        // loc_4823B0 @ 0x4823B0
        ctx->SetS32(3, 37);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x60 gives magnitude 38, but this stub writes it negative as -38.
    /// </summary>
    public static void sub_004823C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4823C0, ctx, ram)) return;
        // loc_4823C0 @ 0x4823C0
        ctx->SetS32(3, -38);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Back to a positive constant, 39, for offset 0x70.
    /// </summary>
    public static void sub_004823D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4823D0, ctx, ram)) return;
        // loc_4823D0 @ 0x4823D0
        ctx->SetS32(3, 39);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x80 yields 40, stored unchanged in slot 3.
    /// </summary>
    public static void sub_004823E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4823E0, ctx, ram)) return;
        // loc_4823E0 @ 0x4823E0
        ctx->SetS32(3, 40);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x90 yields 41; order of CheckEntry, SetS32, Syscall, OnReturn is unchanged.
    /// </summary>
    public static void sub_004823F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4823F0, ctx, ram)) return;
        // loc_4823F0 @ 0x4823F0
        ctx->SetS32(3, 41);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0xA0 gives magnitude 42, written as -42.
    /// </summary>
    public static void sub_00482400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482400, ctx, ram)) return;
        // loc_482400 @ 0x482400
        ctx->SetS32(3, -42);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 32 + 11 = 43 for offset 0xB0, positive.
    /// </summary>
    public static void sub_00482410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482410, ctx, ram)) return;
        // loc_482410 @ 0x482410
        ctx->SetS32(3, 43);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0xC0 gives 44, negated to -44 here.
    /// </summary>
    public static void sub_00482420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482420, ctx, ram)) return;
        // loc_482420 @ 0x482420
        ctx->SetS32(3, -44);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0xD0 gives 45 with a positive sign.
    /// </summary>
    public static void sub_00482430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482430, ctx, ram)) return;
        // loc_482430 @ 0x482430
        ctx->SetS32(3, 45);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0xE0 gives 46, stored as -46.
    /// </summary>
    public static void sub_00482440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482440, ctx, ram)) return;
        // loc_482440 @ 0x482440
        ctx->SetS32(3, -46);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0xF0 gives 47, positive.
    /// </summary>
    public static void sub_00482450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482450, ctx, ram)) return;
        // loc_482450 @ 0x482450
        ctx->SetS32(3, 47);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x100 gives 32 + 16 = 48, positive like the stub before it.
    /// </summary>
    public static void sub_00482460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482460, ctx, ram)) return;
        // loc_482460 @ 0x482460
        ctx->SetS32(3, 48);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x110 gives 49, written negative.
    /// </summary>
    public static void sub_00482470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482470, ctx, ram)) return;
        // loc_482470 @ 0x482470
        ctx->SetS32(3, -49);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x120 gives 50; slot 3 holds a positive value.
    /// </summary>
    public static void sub_00482480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482480, ctx, ram)) return;
        // loc_482480 @ 0x482480
        ctx->SetS32(3, 50);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x130 gives 51, positive.
    /// </summary>
    public static void sub_00482490(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482490, ctx, ram)) return;
        // loc_482490 @ 0x482490
        ctx->SetS32(3, 51);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x140 gives 52, written as -52.
    /// </summary>
    public static void sub_004824A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4824A0, ctx, ram)) return;
        // loc_4824A0 @ 0x4824A0
        ctx->SetS32(3, -52);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x150 gives 53, positive.
    /// </summary>
    public static void sub_004824B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4824B0, ctx, ram)) return;
        // loc_4824B0 @ 0x4824B0
        ctx->SetS32(3, 53);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x160 gives 54, negated.
    /// </summary>
    public static void sub_004824C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4824C0, ctx, ram)) return;
        // loc_4824C0 @ 0x4824C0
        ctx->SetS32(3, -54);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x170 gives 55, positive.
    /// </summary>
    public static void sub_004824D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4824D0, ctx, ram)) return;
        // loc_4824D0 @ 0x4824D0
        ctx->SetS32(3, 55);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x180 gives 56, stored as -56.
    /// </summary>
    public static void sub_004824E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4824E0, ctx, ram)) return;
        // loc_4824E0 @ 0x4824E0
        ctx->SetS32(3, -56);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x190 gives 57 with no sign change.
    /// </summary>
    public static void sub_004824F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4824F0, ctx, ram)) return;
        // loc_4824F0 @ 0x4824F0
        ctx->SetS32(3, 57);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x1A0 gives 58, written as -58.
    /// </summary>
    public static void sub_00482500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482500, ctx, ram)) return;
        // loc_482500 @ 0x482500
        ctx->SetS32(3, -58);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x1B0 gives 59, the first of eight positive constants in a row.
    /// </summary>
    public static void sub_00482510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482510, ctx, ram)) return;
        // loc_482510 @ 0x482510
        ctx->SetS32(3, 59);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x1C0 gives 60, positive.
    /// </summary>
    public static void sub_00482520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482520, ctx, ram)) return;
        // loc_482520 @ 0x482520
        ctx->SetS32(3, 60);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x1D0 gives 61, positive.
    /// </summary>
    public static void sub_00482530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482530, ctx, ram)) return;
        // loc_482530 @ 0x482530
        ctx->SetS32(3, 61);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x1E0 gives 62, positive.
    /// </summary>
    public static void sub_00482540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482540, ctx, ram)) return;
        // loc_482540 @ 0x482540
        ctx->SetS32(3, 62);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x1F0 gives 63, positive.
    /// </summary>
    public static void sub_00482550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482550, ctx, ram)) return;
        // loc_482550 @ 0x482550
        ctx->SetS32(3, 63);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x200 gives 32 + 32 = 64, positive.
    /// </summary>
    public static void sub_00482560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482560, ctx, ram)) return;
        // loc_482560 @ 0x482560
        ctx->SetS32(3, 64);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x210 gives 65, positive.
    /// </summary>
    public static void sub_00482570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482570, ctx, ram)) return;
        // loc_482570 @ 0x482570
        ctx->SetS32(3, 65);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x220 gives 66, the last of the eight positive constants.
    /// </summary>
    public static void sub_00482580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482580, ctx, ram)) return;
        // loc_482580 @ 0x482580
        ctx->SetS32(3, 66);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x230 gives 67, written negative as -67.
    /// </summary>
    public static void sub_00482590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482590, ctx, ram)) return;
        // loc_482590 @ 0x482590
        ctx->SetS32(3, -67);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x240 gives 68, positive again.
    /// </summary>
    public static void sub_004825A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4825A0, ctx, ram)) return;
        // loc_4825A0 @ 0x4825A0
        ctx->SetS32(3, 68);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x250 gives 69, positive.
    /// </summary>
    public static void sub_004825B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4825B0, ctx, ram)) return;
        // loc_4825B0 @ 0x4825B0
        ctx->SetS32(3, 69);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x260 gives 70, stored as -70.
    /// </summary>
    public static void sub_004825C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4825C0, ctx, ram)) return;
        // loc_4825C0 @ 0x4825C0
        ctx->SetS32(3, -70);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x270 gives 71, positive.
    /// </summary>
    public static void sub_004825D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4825D0, ctx, ram)) return;
        // loc_4825D0 @ 0x4825D0
        ctx->SetS32(3, 71);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x280 gives 72, written as -72.
    /// </summary>
    public static void sub_004825E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4825E0, ctx, ram)) return;
        // loc_4825E0 @ 0x4825E0
        ctx->SetS32(3, -72);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x290 gives 73, the first of ten positive constants in a row.
    /// </summary>
    public static void sub_004825F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4825F0, ctx, ram)) return;
        // loc_4825F0 @ 0x4825F0
        ctx->SetS32(3, 73);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x2A0 gives 74, positive.
    /// </summary>
    public static void sub_00482600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482600, ctx, ram)) return;
        // loc_482600 @ 0x482600
        ctx->SetS32(3, 74);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x2B0 gives 75, positive.
    /// </summary>
    public static void sub_00482610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482610, ctx, ram)) return;
        // loc_482610 @ 0x482610
        ctx->SetS32(3, 75);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x2C0 gives 76, positive.
    /// </summary>
    public static void sub_00482620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482620, ctx, ram)) return;
        // loc_482620 @ 0x482620
        ctx->SetS32(3, 76);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x2D0 gives 77, positive.
    /// </summary>
    public static void sub_00482630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482630, ctx, ram)) return;
        // loc_482630 @ 0x482630
        ctx->SetS32(3, 77);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x2E0 gives 78, positive.
    /// </summary>
    public static void sub_00482640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482640, ctx, ram)) return;
        // loc_482640 @ 0x482640
        ctx->SetS32(3, 78);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x2F0 gives 79, positive.
    /// </summary>
    public static void sub_00482650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482650, ctx, ram)) return;
        // loc_482650 @ 0x482650
        ctx->SetS32(3, 79);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x300 gives 32 + 48 = 80, positive.
    /// </summary>
    public static void sub_00482660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482660, ctx, ram)) return;
        // loc_482660 @ 0x482660
        ctx->SetS32(3, 80);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x310 gives 81, positive.
    /// </summary>
    public static void sub_00482670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482670, ctx, ram)) return;
        // loc_482670 @ 0x482670
        ctx->SetS32(3, 81);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x320 gives 82, the last of the ten positive constants.
    /// </summary>
    public static void sub_00482680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482680, ctx, ram)) return;
        // loc_482680 @ 0x482680
        ctx->SetS32(3, 82);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x330 gives 83, stored as -83.
    /// </summary>
    public static void sub_00482690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x482690, ctx, ram)) return;
        // loc_482690 @ 0x482690
        ctx->SetS32(3, -83);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x340 gives 84, positive.
    /// </summary>
    public static void sub_004826A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4826A0, ctx, ram)) return;
        // loc_4826A0 @ 0x4826A0
        ctx->SetS32(3, 84);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x350 gives 85, written negative as -85.
    /// </summary>
    public static void sub_004826B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4826B0, ctx, ram)) return;
        // loc_4826B0 @ 0x4826B0
        ctx->SetS32(3, -85);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Offset 0x360 gives 86, positive.
    /// </summary>
    public static void sub_004826C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4826C0, ctx, ram)) return;
        // loc_4826C0 @ 0x4826C0
        ctx->SetS32(3, 86);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Last stub: offset 0x370 / 0x10 = 55, so 32 + 55 = 87, the value written to slot 3 before the
    /// shared Syscall and OnReturn steps.
    /// </summary>
    public static void sub_004826D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4826D0, ctx, ram)) return;
        // loc_4826D0 @ 0x4826D0
        ctx->SetS32(3, 87);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
