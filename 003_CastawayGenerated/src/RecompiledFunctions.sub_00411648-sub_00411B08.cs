/*
 * Runs guest routines against a MIPS-style register file: each method takes the CPU context and
 * guest RAM, lets RuntimeDispatcher.CheckEntry decide whether to skip the body, and ends by
 * passing the return address in register 31 to RuntimeDispatcher.OnReturn. Arguments arrive in
 * registers 4 to 8, results leave in register 2, and register 29 is the stack pointer. Routines
 * that call others reserve a frame, spill register 31 and the saved registers 16 to 19 they use,
 * and reload them before returning. Four identical routines run a fixed series of calls on fields
 * of an object passed in register 4; three obtain an object through a chain of calls and store
 * their fourth argument at its offset 8; the rest are one-call wrappers or return 1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object address in register 4 and a flag word in register 5. It runs a fixed series
    /// of calls on regions of the object at offsets 3352, 3332, 84, 64, 24 and 0, in that order,
    /// and finally calls sub_003C0480 on the object only when bit 0 of the flag is set. The 48-byte
    /// frame holds register 31 at offset 0, register 17 at 16 and register 16 at 32.
    /// </summary>
    public static unsafe void sub_00411648(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is allocated and
        // no registers are changed here.
        if (RuntimeDispatcher.CheckEntry(0x411648u, ctx, ram)) return;
        // The frame must be reserved before the stores below, which address it relative to the new
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Builds a 32-bit constant in two steps: 5242880 + 7832 = 5250712, which is stored at
        // object offset 3380 further down.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 7832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Adding register 0 (always zero in the MIPS convention) makes this a plain copy; the
        // object address moves into register 16 so it survives the calls that overwrite register
        // 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        // A nonzero word at object offset 68 selects the call to sub_00412288; zero skips it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        bool branch = ctx->GetU64(3) == ctx->GetU64(0);
        // The flag is copied into register 17 because register 5 is reused as an argument for
        // every call below, and bit 0 of the original value is only tested at the end.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branch)
        {
            // Register 31 is set to the guest address just past the call so the callee's OnReturn
            // has a valid return point.
            ctx->SetU64(31, 0x41167Cu);
            sub_00412288(ctx, ram);
        }

        ctx->SetS32(4, ctx->GetS32(16) + 3352);
        ctx->SetU64(31, 0x411688u);
        // Register 4 has just become object + 3352, so this reads the word at object + 3364 as the
        // second argument.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 3332);
        ctx->SetU64(31, 0x411694u);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(31, 0x4116A0u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x4116ACu);
        ctx->SetS32(4, ctx->GetS32(16) + 64);
        sub_003DE4A8(ctx, ram);
        // Second constant: 5242880 - 6976 = 5235904, written to object offset 0 before the last
        // two calls run on offsets 24 and 0.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x4116C4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4116D0u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // Only bit 0 of the saved flag matters; for example a flag of 2 gives 0 here and skips
        // sub_003C0480, while 3 gives 1 and makes the call.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Both branches restore register 16 from the frame; only the else branch makes the
            // extra call first.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x4116E4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        // Register 17 and register 31 are restored after the optional call, so the caller sees its
        // own saved values again.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Register 2 is not set on purpose here, so it holds whatever the last call left in it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Leaf routine with no frame: it only sets register 2 to 1 and returns to the address already
    /// in register 31.
    /// </summary>
    public static unsafe void sub_00411708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411708u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Forwards its incoming argument registers unchanged to sub_003BF780; register 31 is spilled
    /// to a 16-byte frame because the call overwrites it.
    /// </summary>
    public static unsafe void sub_00411710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411710u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x411720u);
        sub_003BF780(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Keeps the incoming registers 5, 6 and 7 in registers 17, 18 and 19, since they are needed
    /// after three calls. Register 4 passes untouched to sub_003BD250, whose result is passed on
    /// through sub_003BFB58 and sub_00450F08. The object returned by sub_00450F08 receives the
    /// original register 7 at offset 8, is passed with the original registers 5 and 6 to
    /// sub_0043E4C0, and is returned in register 2.
    /// </summary>
    public static unsafe void sub_00411730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411730u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x411758u);
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Arguments for sub_003BFB58: the previous result in register 4, 32 in register 5 and 0 in
        // register 6.
        ctx->SetS32(5, 32);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x411768u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x411770u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00450F08(ctx, ram);
        // The object address is held in register 16 because sub_0043E4C0 may overwrite register 2;
        // this copy, not that call's result, is what the routine returns.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Stores the original fourth argument (register 7, kept in register 19) as a word at
        // object offset 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(19));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x411788u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0043E4C0(ctx, ram);
        // The return value is the object from sub_00450F08, copied back from register 16.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // All four saved registers are reloaded from their frame slots before the 80-byte frame is
        // released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Same sequence as sub_00411648 with only the return addresses changed: object in register 4,
    /// bit 0 of register 5 selects the final call to sub_003C0480.
    /// </summary>
    public static unsafe void sub_004117A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4117A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 7832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        bool branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetU64(31, 0x4117DCu);
            sub_00412288(ctx, ram);
        }

        ctx->SetS32(4, ctx->GetS32(16) + 3352);
        ctx->SetU64(31, 0x4117E8u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 3332);
        ctx->SetU64(31, 0x4117F4u);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(31, 0x411800u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x41180Cu);
        ctx->SetS32(4, ctx->GetS32(16) + 64);
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x411824u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x411830u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x411844u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Leaf routine with no frame that only sets register 2 to 1.
    /// </summary>
    public static unsafe void sub_00411868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411868u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Forwards its incoming argument registers unchanged to sub_003BD610 and returns whatever that
    /// call leaves in register 2.
    /// </summary>
    public static unsafe void sub_00411870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411870u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x411880u);
        sub_003BD610(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Register 4 is replaced by a constant before use, so only registers 5, 6 and 7 matter as
    /// inputs; they are kept in registers 18, 19 and 17. The result of sub_00412C50 goes to
    /// sub_00452E50, and the object that returns gets the original register 7 at offset 8 before
    /// being passed with registers 5 and 6 to sub_00452F58.
    /// </summary>
    public static unsafe void sub_00411890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411890u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // First argument for sub_00412C50 built in two steps: 5832704 - 23344 = 5809360.
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(4, ctx->GetS32(4) + -23344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 24);
        ctx->SetU64(31, 0x4118C8u);
        ctx->SetS32(6, 8);
        // Called with 5809360, 24 and 8 in registers 4, 5 and 6.
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 0x4118D0u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00452E50(ctx, ram);
        // The object from sub_00452E50 is kept in register 16 and is the value returned in
        // register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Writes the original register 7 at object offset 8 before sub_00452F58 runs, so that call
        // already sees it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4118E8u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00452F58(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Same sequence as sub_00411648: object in register 4, bit 0 of register 5 selects the final
    /// call to sub_003C0480.
    /// </summary>
    public static unsafe void sub_00411908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411908u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 7832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        bool branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetU64(31, 0x41193Cu);
            sub_00412288(ctx, ram);
        }

        ctx->SetS32(4, ctx->GetS32(16) + 3352);
        ctx->SetU64(31, 0x411948u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 3332);
        ctx->SetU64(31, 0x411954u);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(31, 0x411960u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x41196Cu);
        ctx->SetS32(4, ctx->GetS32(16) + 64);
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x411984u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x411990u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x4119A4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Keeps the incoming register 5 in register 17 and register 7 in register 18 across the calls.
    /// Register 4 passes unchanged to sub_003BD250, whose result goes through sub_003BFC60 and
    /// sub_00453390. The object from sub_00453390 gets the original register 7 at offset 8 and is
    /// then passed, with an adjusted address, to a function found through a pointer table that its
    /// first word points to.
    /// </summary>
    public static unsafe void sub_004119C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4119C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x4119E8u);
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Arguments for sub_003BFC60: previous result in register 4, then 128, 16, 0 and 0 in
        // registers 5 to 8.
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 128);
        ctx->SetU64(31, 0x411A00u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 0x411A08u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00453390(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
        // The object's first word is read as the address of a table, which supplies both an
        // address adjustment and a call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The halfword at table offset 72 is sign-extended, so the adjustment can be negative; for
        // example 0xFFF8 becomes -8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
        // The target is read from table offset 76 into a local before register 4 is changed, so
        // the adjustment cannot affect which function is called.
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x411A28u);
        // Register 4 becomes object + adjustment; with an adjustment of -8 and an object at 0x1000
        // the callee receives 0xFF8. Register 5 still holds the original second argument from
        // register 17.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // Dispatches to the guest address read from the table; register 31 already holds 0x411A28
        // as the return point.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // As in the other two routines of this kind, the object address, not the indirect call's
        // result, is returned.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Same sequence as sub_00411648: object in register 4, bit 0 of register 5 selects the final
    /// call to sub_003C0480.
    /// </summary>
    public static unsafe void sub_00411A48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411A48u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 7832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        bool branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetU64(31, 0x411A7Cu);
            sub_00412288(ctx, ram);
        }

        ctx->SetS32(4, ctx->GetS32(16) + 3352);
        ctx->SetU64(31, 0x411A88u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 3332);
        ctx->SetU64(31, 0x411A94u);
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(31, 0x411AA0u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 0x411AACu);
        ctx->SetS32(4, ctx->GetS32(16) + 64);
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x411AC4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x411AD0u);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x411AE4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Leaf routine with no frame that only sets register 2 to 1.
    /// </summary>
    public static unsafe void sub_00411B08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x411B08u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
