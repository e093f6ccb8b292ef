/*
 * Routines that act on one object in emulated PS2 memory, reached through the pointer in register
 * 4. Most of them set up a frame: register 29 is the stack pointer, and registers 16 to 20 and the
 * return address in register 31 are saved in the frame and restored before OnReturn jumps to
 * register 31. Several word fields of the object are shared among them: offset 496 holds a handle
 * that is passed to sub_004525B8 and then zeroed, offset 500 holds the second argument given to
 * sub_00146F58, offset 504 points to a table of offset/function pairs used for indirect calls, and
 * fifteen words (60 bytes) start at offset 508. sub_00146F58 writes offset 504 before it calls
 * sub_00147010 and writes offset 500 after it, and sub_00147080 and sub_00147138 read those fields
 * back. Adding register 0, which reads as zero, is how a value is copied from one register to
 * another.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Leaf routine with no stack frame: it stores the words in registers 7, 5 and 6 at offsets 8,
    /// 0 and 4 of the address in register 4, so the three arguments after the pointer land in order
    /// at +0, +4 and +8.
    /// </summary>
    public static void sub_00146E88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely; every
        // routine here starts with this check, keyed on its own address.
        if (RuntimeDispatcher.CheckEntry(0x0014_6e88, ctx, ram)) return; // sub_00146E88
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces the handle at offset 496 of the object in register 4. A nonzero handle is first
    /// passed to sub_004525B8 and the field is zeroed. Then, if the second argument is nonzero,
    /// sub_004127D8 is called with it, and its result in register 2 becomes the new handle. With a
    /// zero second argument the field is left at zero.
    /// </summary>
    public static void sub_00146E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_6e98, ctx, ram)) return; // sub_00146E98
        // 48-byte frame: registers 16 and 17 go at +32 and +16 as full 128-bit values, and the
        // return address goes at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 16 keeps the object pointer and register 17 the second argument, because
        // registers 4 and 5 are reused as arguments for the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 496)));
        bool handleIsNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!handleIsNull)
        {
            // Register 31 is loaded with the address following this call, which is the value the
            // callee hands to OnReturn.
            ctx->SetU64(31, 0x0014_6ec0);
            sub_004525B8(ctx, ram);
            // Writing register 0 stores zero, so the released handle does not stay in the field.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 496), ctx->GetU32(0));
        }
        bool argIsNull = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 4 is loaded before the null test but is used only inside the branch, where
        // 5832704 + 7152 = 5839856 becomes the first argument of sub_004127D8.
        ctx->SetS32(4, 5832704);
        if (!argIsNull)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 7152);
            // Registers 6 and 7 are zeroed as the third and fourth arguments, while register 5
            // carries the second argument through.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0014_6ee4);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 496), ctx->GetU32(2));
        }
        // Restore the saved registers and the return address, then drop the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0034EE78 with the second argument moved into register 4 and object fields in the
    /// other argument registers. Register 5 gets offset 500, register 6 the address object+20,
    /// register 7 offset 200 and register 8 offset 44. Register 9 gets the word at +24 of the
    /// pointer at offset 64, or zero when that pointer is zero. Registers 10 and 11 and the stack
    /// word at frame +0 are set to 1.
    /// </summary>
    public static void sub_00146F00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_6f00, ctx, ram)) return; // sub_00146F00
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 6 holds the object pointer until every field has been read; it is turned into
        // object+20 only just before the call.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 64)));
        // The zero test is made on the loaded pointer, so the word at +24 is read only through a
        // nonzero pointer.
        bool isZero = ctx->GetU64(9) == ctx->GetU64(0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 44)));
        if (!isZero)
        {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 24)));
        }
        else
        {
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 200)));
        ctx->SetS32(2, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 500)));
        ctx->SetS32(10, 1);
        // The constant 1 in register 2 goes into the stack slot at frame +0, beside the register
        // arguments.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + 20);
        ctx->SetU64(31, 0x0014_6f48);
        ctx->SetS32(11, 1);
        sub_0034EE78(ctx, ram);
        // Only the return address was saved, so only it is restored before the 32-byte frame is
        // released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object in register 4. It calls sub_00134D38 with both arguments unchanged,
    /// stores 4915200 - 19568 = 4895632 at offset 504 and runs sub_00147010 on the object. It then
    /// stores the second argument at offset 500 and returns the object pointer in register 2.
    /// </summary>
    public static void sub_00146F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_6f58, ctx, ram)) return; // sub_00146F58
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x0014_6f74);
        // The second argument is kept in register 17, which the frame preserves, so it is still
        // available for offset 500 after both calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00134D38(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -19568);
        ctx->SetU64(31, 0x0014_6f88);
        // Offset 504 is written before sub_00147010 is called; sub_00147080 and sub_00147138 read
        // the same field.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 504), ctx->GetU32(3));
        sub_00147010(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 500), ctx->GetU32(17));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00147030 while offset 504 holds 4895632. It then sets offset 504 to 4915200 -
    /// 19480 = 4895720 and calls sub_00403270 with object+20 and 2. If bit 0 of the second argument
    /// is set, sub_003C0480 is also called on the object.
    /// </summary>
    public static void sub_00146FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_6fa8, ctx, ram)) return; // sub_00146FA8
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -19568);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0014_6fd0);
        // Offset 504 gets the same value that sub_00146F58 stores, so sub_00147030 runs with that
        // value in place.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 504), ctx->GetU32(2));
        sub_00147030(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        ctx->SetS32(2, ctx->GetS32(2) + -19480);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x0014_6fe8);
        // Offset 504 is switched to 4895720 before sub_00403270 is called.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 504), ctx->GetU32(2));
        sub_00403270(ctx, ram);
        // Only bit 0 of the second argument matters: for example, 3 gives 1 and the extra call
        // runs, while 2 gives 0 and it is skipped.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        bool flagClear = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored before the branch and again after sub_003C0480, so both paths
        // leave it restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x0014_6ffc);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Wraps sub_00135FF0, passing its arguments unchanged, and always returns 1 in register 2
    /// whatever the callee left there.
    /// </summary>
    public static void sub_00147010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7010, ctx, ram)) return; // sub_00147010
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x0014_7020);
        sub_00135FF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the handle at offset 496 is nonzero, passes it to sub_004525B8 and zeroes the field. It
    /// then calls sub_0047C480 with object+508, 0 and 60, which is the span of the fifteen words at
    /// offset 508.
    /// </summary>
    public static void sub_00147030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7030, ctx, ram)) return; // sub_00147030
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 496)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Both branches compute object+508 as the first argument; the release branch does so
            // after the handle field is zeroed.
            ctx->SetS32(4, ctx->GetS32(16) + 508);
        }
        else
        {
            ctx->SetU64(31, 0x0014_7054);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 496), ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 508);
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0014_706c);
        ctx->SetS32(6, 60);
        sub_0047C480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes two indirect calls through the table at offset 504, first entry +64/+68 and then
    /// +56/+60. Each entry is a signed 16-bit offset, added to the object pointer to form register
    /// 4, and a word used as the call target. sub_00135FF0 is then called on the object itself.
    /// </summary>
    public static void sub_00147080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7080, ctx, ram)) return; // sub_00147080
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 504)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68)));
        // For example, a halfword of 20 at table+64 calls the word at table+68 with object+20 in
        // register 4.
        uint firstTarget = ctx->GetU32(5);
        ctx->SetU64(31, 0x0014_70a4);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // Offset 504 is read again after the first call rather than taken from register 2, which
        // that call may overwrite as its return register.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 504)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60)));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0014_70b8);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        ctx->SetU64(31, 0x0014_70c0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00135FF0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the value in register 6 into one of the words at offset 508 of the object in register
    /// 4; the slot is picked from the key in register 5.
    /// </summary>
    public static void sub_001470D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_70d0, ctx, ram)) return; // sub_001470D0
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Keys 26 to 40 map straight to slots 0 to 14. For keys below 26 the unsigned test key -
        // 26 < 15 fails, because the difference wraps to a large value.
        ctx->SetS32(3, ctx->GetS32(5) + -26);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(2, (ctx->GetU64(3) < 15) ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        bool notInRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!notInRange)
        {
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        }
        else
        {
            // Keys below 26 are passed to sub_00129E30, and its result minus 26 is the slot; every
            // key of 41 or above goes to slot 14.
            ctx->SetU64(2, (ctx->GetU64(5) < 26) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 14);
            }
            else
            {
                ctx->SetU64(31, 0x0014_7110);
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                sub_00129E30(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(2) + -26);
            }
        }
        // The slot is masked to 8 bits and scaled by 4. For example, key 30 gives slot 4, and the
        // store lands at object + 16 + 508 = object + 524.
        ctx->SetU64(2, ctx->GetU64(2) & 255);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 508), ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing when offset 500 of the object in register 4 is zero. Otherwise it fills a
    /// 60-byte stack buffer through sub_00133048 and makes two indirect calls for each counted
    /// word. The first call goes through the table pointed to by offset 508 of the object at offset
    /// 500. The second goes through this object's table at offset 504 and also receives the first
    /// call's result.
    /// </summary>
    public static void sub_00147138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7138, ctx, ram)) return; // sub_00147138
        // 176-byte frame: registers 16 to 20 sit at +96 to +160, the return address at +80, the
        // buffer at +0 to +59 and the count at +64.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 500)));
        bool noTable = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noTable)
        {
            // The buffer at the frame base is passed to sub_0047C480 with 0 and 60 before it is
            // filled; register 20, the loop counter, starts at zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 60);
            ctx->SetU64(31, 0x0014_7178);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 500)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The count word at frame +64 is zeroed first, so if the callee leaves it unchanged
            // the loop is skipped.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(7, 15);
            ctx->SetU64(31, 0x0014_7194);
            ctx->SetS32(8, ctx->GetS32(29) + 64);
            // Arguments: register 4 is the object at offset 500, register 5 the caller's second
            // argument, register 6 the buffer, register 7 the value 15 and register 8 the count
            // address.
            sub_00133048(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
            bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
            if (!countIsZero)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 500)));
                while (true)
                {
                    // The counter is incremented at the top of the loop, so with a count of 3 the
                    // loop runs for counter values 1, 2 and 3, and stops when the test 3 < 3
                    // fails.
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 504)));
                    // Register 6 holds the object at offset 500. Its own field at 508 points to
                    // the table whose halfword at +120 adjusts register 4 and whose word at +124
                    // is the first target.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 508)));
                    ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 24)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 120)));
                    ctx->SetS32(16, ctx->GetS32(16) + 24);
                    // Register 18 walks the buffer four bytes at a time; the current word is the
                    // second argument to both calls.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0)));
                    ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 124)));
                    uint firstTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0014_71D4);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0)));
                    // The first call's return value becomes register 6, the third argument of the
                    // second call.
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    // The second call uses this object's table at offset 504: the halfword at +24
                    // is added to the object pointer for register 4, and the word at +28 is the
                    // target.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    uint secondTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0014_71EC);
                    // Register 18 advances after the buffer word has been loaded for the second
                    // call, ready for the next pass.
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                    // The count is read again from the frame on each pass rather than kept in a
                    // register.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                    ctx->SetU64(2, (ctx->GetU64(20) < ctx->GetU64(2)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // Offset 500 is reloaded on each pass, because register 6 was replaced by the
                    // first call's result.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 500)));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns as soon as the entry check passes, touching no register or memory.
    /// </summary>
    public static void sub_00147220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7220, ctx, ram)) return; // sub_00147220
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the value in register 5 at offset 196. It then copies to offset 492 one of two words
    /// from the table at 4915200 - 22896 = 4892304: index 0 when the value is nonzero, index 1 when
    /// it is zero.
    /// </summary>
    public static void sub_00147228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7228, ctx, ram)) return; // sub_00147228
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool valueIsZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 196), ctx->GetU32(5));
        if (!valueIsZero)
        {
            // The register 2 set here is overwritten below; only register 3, the index, carries
            // on.
            ctx->SetS32(2, 1);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, 1);
        }
        ctx->SetS32(2, 4915200);
        // Example: a value of 5 gives index 0 and reads 4892304, while a value of 0 gives index 1
        // and reads 4892308.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -22896);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 492), ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0034EFB0 with the second argument in register 4. Offset 500 goes in register 5,
    /// object+508 in 6, object+20 in 7, offset 200 in 8 and offset 44, read as object+20+24, in 9.
    /// Register 10 gets the word at +24 of the pointer at offset 64, or zero when that pointer is
    /// zero. These are the fields sub_00146F00 passes, moved up one register, with object+508 added
    /// and no constant-1 arguments.
    /// </summary>
    public static void sub_00147268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_7268, ctx, ram)) return; // sub_00147268
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The object pointer is moved to register 2 so that register 4 can take the second
        // argument.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(7, ctx->GetS32(2) + 20);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(2) + 508);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 64)));
        bool isZero = ctx->GetU64(10) == ctx->GetU64(0);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 24)));
        if (!isZero)
        {
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 24)));
        }
        else
        {
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 200)));
        ctx->SetU64(31, 0x0014_72A4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 500)));
        sub_0034EFB0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
