/*
 * Small routines that work on a shared register context and a flat ram buffer, all using the same
 * register roles: registers 4 to 8 carry arguments, register 2 carries the result, register 29 is
 * the stack pointer into ram, register 31 holds the return address, and adding register 0 (the
 * zero register) to a value makes a plain copy. Each routine first calls
 * RuntimeDispatcher.CheckEntry with the number its name spells in hexadecimal (sub_00342F28 passes
 * 3419944) and skips its body when that returns true; each ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Routines that call others reserve a stack frame, save register 31
 * and any of registers 16 and 17 they use, set register 31 to a resume address before each call,
 * and restore everything before popping the frame. Several routines only forward or reorder
 * arguments between two others, some return fixed values or read words at fixed addresses, and a
 * few make a guarded call through a target stored behind the object in register 4.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Passes register 4 to sub_003BD250, then calls sub_003BFF60 with that call's result in
    /// register 4 and the original register 4 in register 5.
    /// </summary>
    public static unsafe void sub_00342F28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3419944u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Register 16 is callee-saved, so its full 128-bit value is kept at sp+16 while it holds
        // the first argument across the first call.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3419964ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3419976ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Register 2 as sub_003BFF60 leaves it is this routine's result; only registers 16, 31 and
        // 29 are restored afterwards.
        sub_003BFF60(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_003DB168 with a 16-byte scratch buffer at the stack pointer and with registers 5
    /// and 6 exchanged, then copies that buffer to the address given in register 4 and returns that
    /// address in register 2.
    /// </summary>
    public static unsafe void sub_00342F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420008u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 2 briefly holds the incoming register 5 so it can land in register 6 after
        // register 5 takes register 6's value; register 4 then points at sp, and bytes sp..sp+15,
        // just below the saved return address at sp+16, are read back after the call.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3420044ul);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        sub_003DB168(ctx, ram);
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 12u));
        // The four words pass through floating-point registers as raw bits
        // (GetFpuBits/SetFpuBits), so no numeric conversion occurs, and their order is kept: sp+0
        // goes to register 16 + 0, and so on up to +12.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetFpuBits(2));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_00347DC0 with 1056 in register 4, then hands its result to sub_0031A828 and
    /// returns whatever that leaves in register 2.
    /// </summary>
    public static unsafe void sub_00342FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420112u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420128ul);
        (*ctx).SetS32(4, 1056);
        sub_00347DC0(ctx, ram);
        (*ctx).SetU64(31, 3420136ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_0031A828(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Ends up calling sub_0031A828 with the caller's register 4: the value is parked in register
    /// 5, the body of sub_003430D8 copies register 5 into register 2, and that becomes the new
    /// register 4; that body does not read the 1056 placed in register 4.
    /// </summary>
    public static unsafe void sub_00342FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420152u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420172ul);
        (*ctx).SetS32(4, 1056);
        sub_003430D8(ctx, ram);
        (*ctx).SetU64(31, 3420180ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_0031A828(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_00348158 with the caller's register 4 unchanged and register 5 set to 2; the frame
    /// only preserves the return address.
    /// </summary>
    public static unsafe void sub_00343020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420192u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420208ul);
        (*ctx).SetS32(5, 2);
        sub_00348158(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// When register 4 is non-zero, reads a table address from the word at register 4, adds the
    /// sign-extended 16-bit value at table+48 to the object address, and calls the target stored at
    /// table+52 with that adjusted address in register 4 and 3 in register 5; a zero register 4
    /// skips the call.
    /// </summary>
    public static unsafe void sub_00343040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420224u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        var pc_0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!(pc_0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
            // Example: an object at 0x1000 whose table holds 0xFFF8 at +48 is passed as 0x0FF8,
            // because the short cast turns that halfword into -8 rather than 65528.
            var target_c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3420264ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            // The target comes from memory, so the call goes through the dispatcher instead of a
            // direct C# call, with register 31 set just before to the resume address.
            RuntimeDispatcher.CallIndirect(target_c, ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns a fixed value in register 2: 6029312 - 28680 = 6000632.
    /// </summary>
    public static unsafe void sub_00343078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420280u, ctx, ram)) return;

        (*ctx).SetS32(2, 6029312);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -28680);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Adding 4294938628 to the 32-bit address wraps modulo 2^32 and so subtracts 28668, which
    /// reads the word at 6029312 - 28668 = 6000644, 12 bytes past the value sub_00343078 returns.
    /// </summary>
    public static unsafe void sub_00343088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420296u, ctx, ram)) return;

        (*ctx).SetS32(3, 6029312);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938628u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// The offset wraps to -28664, so this reads the word at 6000648, 16 bytes past the value from
    /// sub_00343078.
    /// </summary>
    public static unsafe void sub_00343098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420312u, ctx, ram)) return;

        (*ctx).SetS32(3, 6029312);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938632u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads the 16-bit value at 6029312 - 28660 = 6000652 (20 bytes past the sub_00343078 value);
    /// the uint cast zero-extends it, so 0xFFFF comes back as 65535.
    /// </summary>
    public static unsafe void sub_003430A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420328u, ctx, ram)) return;

        (*ctx).SetS32(3, 6029312);
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294938636u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns register 5 in register 2 and ignores register 4.
    /// </summary>
    public static unsafe void sub_003430D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420376u, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Runs only the entry check and the return, leaving every register unchanged.
    /// </summary>
    public static unsafe void sub_003430E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420392u, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_003431F8 with 1056 in register 4, then passes its result to sub_00343240, which
    /// returns that same address in register 2.
    /// </summary>
    public static unsafe void sub_003430F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420400u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420416ul);
        (*ctx).SetS32(4, 1056);
        sub_003431F8(ctx, ram);
        (*ctx).SetU64(31, 3420424ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00343240(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Forwards like sub_00342FF8 but ends in sub_00343240: sub_00343238 copies register 5 (the
    /// caller's register 4) into register 2, so sub_00343240 receives the caller's original
    /// register 4.
    /// </summary>
    public static unsafe void sub_00343118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420440u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420460ul);
        (*ctx).SetS32(4, 1056);
        sub_00343238(ctx, ram);
        (*ctx).SetU64(31, 3420468ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00343240(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_00347E28 with the caller's register 4 and register 5 set to 2.
    /// </summary>
    public static unsafe void sub_00343140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420480u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420496ul);
        (*ctx).SetS32(5, 2);
        sub_00347E28(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Makes the same guarded indirect call as sub_00343040: table word at the object, signed
    /// offset halfword at +48, target at +52, register 5 = 3, and no call when register 4 is zero.
    /// </summary>
    public static unsafe void sub_00343160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420512u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        var pc_0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!(pc_0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
            var target_c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3420552ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target_c, ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 6029312 - 28640 = 6000672 in register 2.
    /// </summary>
    public static unsafe void sub_00343198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420568u, ctx, ram)) return;

        (*ctx).SetS32(2, 6029312);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -28640);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// The offset wraps to -28628, so this reads the word at 6000684, 12 bytes past the value from
    /// sub_00343198.
    /// </summary>
    public static unsafe void sub_003431A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420584u, ctx, ram)) return;

        (*ctx).SetS32(3, 6029312);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938668u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads the word at 6029312 - 28624 = 6000688, 16 bytes past the value from sub_00343198.
    /// </summary>
    public static unsafe void sub_003431B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420600u, ctx, ram)) return;

        (*ctx).SetS32(3, 6029312);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938672u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads the zero-extended halfword at 6029312 - 28620 = 6000692, 20 bytes past the
    /// sub_00343198 value, the same +12/+16/+20 layout as the group around sub_00343078.
    /// </summary>
    public static unsafe void sub_003431C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420616u, ctx, ram)) return;

        (*ctx).SetS32(3, 6029312);
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294938676u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Like sub_00342F28, passes register 4 to sub_003BD250, then gives that result in register 4
    /// and the original register 4 in register 5 to a second routine, here sub_003BFC60 with 16 in
    /// register 6 and zero in registers 7 and 8.
    /// </summary>
    public static unsafe void sub_003431F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420664u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420684ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, 16);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3420708ul);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003BFC60(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns register 5 in register 2, the same effect as sub_003430D8.
    /// </summary>
    public static unsafe void sub_00343238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420728u, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Runs sub_0031A828 on the object in register 4, then stores 5094016 at offset 0 and 5093944
    /// at offset 24 of that object, adds one to the 32-bit word at 4827760, and returns the object
    /// address in register 2.
    /// </summary>
    public static unsafe void sub_00343240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420736u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420756ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 16 keeps the object address across this call because registers 2 to 5 are
        // reused right after it.
        sub_0031A828(ctx, ram);
        (*ctx).SetS32(5, 4849664);
        (*ctx).SetS32(2, 5111808);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294945392u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -17864);
        (*ctx).SetS32(3, 5111808);
        // 5111808 - 17864 = 5093944 goes to +24 here; 5111808 - 17792 = 5094016 goes to +0 below.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -17792);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Register 2 has just taken the object address, before register 16 is reloaded from the
        // stack, so the result is the caller's pointer and not the restored register 16.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // The counter address 4849664 - 21904 = 4827760 stays in register 5, which the restores do
        // not touch, so the old value plus one is written there; the 32-bit add wraps at 2^32.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4294945392u, (*ctx).GetU32(4));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2.
    /// </summary>
    public static unsafe void sub_00343290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420816u, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Guarded indirect call like sub_00343040, but the table address comes from the word at
    /// object+60, the signed 16-bit adjustment from table+8 and the target from table+12; register
    /// 5 is 3, and a zero register 4 skips the call.
    /// </summary>
    public static unsafe void sub_00343298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420824u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        var pc_0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!(pc_0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 60u));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            var target_c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3420864ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target_c, ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_00348388 with the caller's register 4 and zero in register 5, then calls
    /// sub_00348358 on the same register 4 only when bit 0 of the caller's register 5 is set; for
    /// example 3 makes the second call and 2 does not.
    /// </summary>
    public static unsafe void sub_003432D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420880u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        // Registers 16 and 17 are saved because they carry the caller's register 5 and register 4
        // across the first call.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3420912ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00348388(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        // The test result is captured before register 16 is restored on the next line, so the
        // restore does not change which branch runs.
        var pc_0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        if (!(pc_0))
        {
            (*ctx).SetU64(31, 3420932ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00348358(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same as sub_00343298: table from object+60, adjustment halfword at +8, target at +12,
    /// register 5 = 3, skipped when register 4 is zero.
    /// </summary>
    public static unsafe void sub_00343318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3420952u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        var pc_0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!(pc_0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 60u));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            var target_c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3420992ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target_c, ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2, like sub_00343290.
    /// </summary>
    public static unsafe void sub_00343350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3421008u, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the 32-bit word at index register 5 of an array starting 44 bytes into register 4;
    /// the index is scaled by 4, so index 3 reads register 4 + 12 + 44 = register 4 + 56.
    /// </summary>
    public static unsafe void sub_00343358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3421016u, ctx, ram)) return;

        (*ctx).SetS32(5, (int)(uint)(*ctx).GetU32(5) << 2);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(5));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 44u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 5046272 + 26960 = 5073232 in register 2.
    /// </summary>
    public static unsafe void sub_00343368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3421032u, ctx, ram)) return;

        (*ctx).SetS32(2, 5046272);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 26960);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
