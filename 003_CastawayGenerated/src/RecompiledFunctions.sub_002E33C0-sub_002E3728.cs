/*
 * Small routines that each work on a CpuContext register file and a byte RAM image, using MIPS
 * register roles: 29 is the stack pointer, 31 the return address, 4 to 8 the arguments, 2 the
 * result, and 16 is saved and restored around calls. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body. It then opens a stack frame, saves what
 * it will overwrite, calls helpers, restores the frame and hands the return address to
 * RuntimeDispatcher.OnReturn. The routines form parallel families: three thin wrappers around
 * sub_0034A810, three that fill a three-halfword record and pass it to sub_002C9EA8, two setup
 * routines each with a matching two-field setter, and two that call indirectly through a
 * descriptor.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_002E33C0 at 0x2e33c0</summary>
    public static void sub_002E33C0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the whole body is skipped, including the stack changes, and
        // the routine returns at once; every routine here starts this way.
        if (RuntimeDispatcher.CheckEntry(0x002E33C0, ctx, ram)) return;
        // Reserve 16 bytes; the only slot used holds the saved return address, which the call
        // below would overwrite.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each constant is built as a base plus an offset: register 4 = 5308416 + 19760 = 5328176
        // and register 5 = 5046272 + 3976 = 5050248.
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + 3976);
        // Register 31 is set to 3027936 (0x2E33E0), an address inside this routine's own range,
        // just before the call; the saved copy is reloaded afterwards so OnReturn gets the
        // caller's address.
        ctx->SetU64(31, 3027936);
        // Under the MIPS convention that register 0 reads as zero, this sets the third argument to
        // 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releasing exactly the 16 bytes taken on entry leaves register 29 as the caller had it.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E33F0 at 0x2e33f0</summary>
    public static void sub_002E33F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E33F0, ctx, ram)) return;
        // 48-byte frame: sp+0..5 hold the record passed on, sp+16 the return address, and sp+32
        // the full 128-bit register 16, which is saved because it will hold the incoming argument.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Copies argument register 4 into 16 so it survives sub_002E9098, which receives the frame
        // base instead.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 3027976);
        // The callee gets the frame base as its pointer, so it can write into the record area
        // before this routine fills the first six bytes.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002E9098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, 8);
        // The address is 4849664 + 0xFFFFE770, which wraps in 32 bits to 4849664 − 6288 = 4843376;
        // the halfword there is zero-extended into register 6.
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFFE770));
        // The first argument is the saved object pointer plus 356; the second, register 5, is the
        // record's address.
        ctx->SetS32(4, ctx->GetS32(16) + 356);
        // Record layout at sp: halfword 0 = 8 here, halfword 2 = the value just loaded, halfword 4
        // = 8. sub_002E3528 and sub_002E3660 differ only in halfword 0, which is 16 and 32 there.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(6));
        ctx->SetU64(31, 3028012);
        // These stores come after sub_002E9098 has returned, so they replace whatever it left in
        // the first six bytes.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        sub_002C9EA8(ctx, ram);
        // Register 16 and the return address are restored before the frame is dropped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3440 at 0x2e3440</summary>
    public static void sub_002E3440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3440, ctx, ram)) return;
        // 32-byte frame with the return address at sp+0 and the 128-bit register 16 at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3028052);
        // The incoming object pointer is kept in register 16 across all four calls below; register
        // 4 still holds it for sub_002CA190.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002CA190(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        ctx->SetS32(2, ctx->GetS32(2) + 14000);
        ctx->SetS32(5, 1);
        // After sub_002CA190 returns, four fields are set: +344 to 0, +136 to 5060672 (5046272 +
        // 14400), +132 to 5060272 (5046272 + 14000) and +348 to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344, (uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetU64(31, 3028096);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(5));
        // sub_002E3528 builds its record and passes object + 356 onward; sub_002CBB80 then runs on
        // the same object.
        sub_002E3528(ctx, ram);
        ctx->SetU64(31, 3028104);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002CBB80(ctx, ram);
        ctx->SetS32(2, 5046272);
        // The word at offset 0 gates the rest: when it is zero, nothing more is called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var v0_17 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 5 is set to 5046272 + 3912 = 5050184 whether or not the call below happens, and
        // it becomes that call's second argument.
        ctx->SetS32(5, ctx->GetS32(2) + 3912);
        if (!v0_17)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            // A zero word at +28 also skips the call; register 6 is loaded beforehand either way.
            var v0_23 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 82575360);
            if (!v0_23)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                // The constant in register 6 has a zero low half, so the OR gives 82575360 + 22547
                // = 82597907 as the third argument.
                ctx->SetU64(6, ctx->GetU64(6) | 22547);
                ctx->SetU64(31, 3028148);
                // Arguments to sub_0027A1D0: register 4 = word at +28, 5 = 5050184, 6 = 82597907,
                // 7 = word at +124, 8 = 0.
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // On every path, the result in register 2 is the object pointer that was passed in.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E34C8 at 0x2e34c8</summary>
    public static void sub_002E34C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E34C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        ctx->SetS32(3, ctx->GetS32(3) + 14000);
        // Stores the same two values that sub_002E3440 writes at +136 and +132, then passes the
        // unchanged register 4 to sub_002CAD00.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136, ctx->GetU32(2));
        ctx->SetU64(31, 3028204);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(3));
        sub_002CAD00(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E34F8 at 0x2e34f8</summary>
    public static void sub_002E34F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E34F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        // Same shape as sub_002E33C0, with register 5 = 5046272 + 3992 = 5050264; sub_002E3630
        // uses 4008, so the three wrappers' second arguments are 16 bytes apart.
        ctx->SetS32(5, ctx->GetS32(5) + 3992);
        ctx->SetU64(31, 3028248);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3528 at 0x2e3528</summary>
    public static void sub_002E3528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3528, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 3028288);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002E9098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 8);
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFFE770));
        // Halfword 0 of the record is 16 here, while halfword 4 stays 8.
        ctx->SetS32(2, 16);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(16) + 356);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3028328);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(6));
        sub_002C9EA8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3578 at 0x2e3578</summary>
    public static void sub_002E3578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3578, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3028364);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002CA190(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        // Differs from sub_002E3440 in three places: +132 gets 5059840 (5046272 + 13920), the
        // record builder is sub_002E3660, and the constant for sub_0027A1D0 changes.
        ctx->SetS32(2, ctx->GetS32(2) + 13920);
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344, (uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetU64(31, 3028408);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(5));
        sub_002E3660(ctx, ram);
        ctx->SetU64(31, 3028416);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002CBB80(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var v0_17 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3912);
        if (!v0_17)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            var v0_23 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 532611072);
            if (!v0_23)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                // 532611072 has a zero low half, so the OR yields 532611072 + 57496 = 532668568.
                ctx->SetU64(6, ctx->GetU64(6) | 57496);
                ctx->SetU64(31, 3028460);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3600 at 0x2e3600</summary>
    public static void sub_002E3600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3600, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        ctx->SetS32(3, ctx->GetS32(3) + 13920);
        // Stores the +136/+132 pair that sub_002E3578 uses, then calls sub_002CAD00 on the same
        // object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136, ctx->GetU32(2));
        ctx->SetU64(31, 3028516);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(3));
        sub_002CAD00(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3630 at 0x2e3630</summary>
    public static void sub_002E3630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3630, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + 4008);
        ctx->SetU64(31, 3028560);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3660 at 0x2e3660</summary>
    public static void sub_002E3660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3660, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 3028600);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002E9098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 8);
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFFE770));
        // Halfword 0 of the record is 32 here.
        ctx->SetS32(2, 32);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(16) + 356);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3028640);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(6));
        sub_002C9EA8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E36B0 at 0x2e36b0</summary>
    public static void sub_002E36B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E36B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 4 points to a descriptor. It is copied to register 6 so register 4 can be
        // rebuilt as the call's first argument; register 5 reaches the target unchanged.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The signed halfword at +2 selects the path: non-negative means look up a table entry,
        // and negative means the word at +4 is used directly as the target address.
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        var v0_21 = ctx->GetS64(7) < 0;
        // The word at +8 is the base to which the final adjustment is added to form the first
        // argument.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!v0_21)
        {
            // Table path: the signed halfword at +4 is an offset from that base, and the table
            // address is read from there.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            // The index times 8 is added to the table address, and 8 bytes are read from 8 below
            // that sum, so entry index − 1 is used. Example: with index 2 and the table at T, the
            // read covers T+8..T+15, giving the target from T+12 and the adjustment halfword from
            // T+8.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right pair loads 8 bytes without needing 8-byte alignment, and the store
            // pair copies them the same way into the scratch slot at sp+0..7.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The target address is the entry's second word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        // The sign test is repeated, and the branches choose the adjustment added to the
        // descriptor's signed halfword at +0.
        var v0_36 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!v0_36)
        {
            // Adjustment = the entry's first signed halfword + the descriptor's halfword at +0; on
            // the negative path only the latter is used.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 3028760);
        // The first argument is the base word from +8 plus the adjustment, computed just before
        // the call through the address in register 3.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // The target comes from data. Register 2 is not touched after the call, so the result is
        // whatever the target leaves there.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E3728 at 0x2e3728</summary>
    public static void sub_002E3728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3728, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Same descriptor walk as sub_002E36B0, but kept in registers 7, 8 and 9, so registers 5
        // and 6 both reach the target unchanged.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
        var v0_21 = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        if (!v0_21)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
            // Same entry arithmetic: index × 8 plus the table address, then an 8-byte read
            // starting 8 below that sum.
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        }
        var v0_36 = ctx->GetS64(8) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!v0_36)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 3028880);
        // The first argument is the word at descriptor +8 plus the chosen adjustment.
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
