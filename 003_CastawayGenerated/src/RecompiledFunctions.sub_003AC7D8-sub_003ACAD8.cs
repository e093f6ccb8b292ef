/*
 * Each method stands in for one routine of the emulated program and works only through the
 * register file in ctx and the emulated memory in ram. It first passes its own address to
 * RuntimeDispatcher.CheckEntry and skips its body when that returns true, and it ends by handing
 * register 31 to RuntimeDispatcher.OnReturn. Arguments arrive in registers 4 to 7 and results
 * leave in register 2. Register 29 is the stack pointer: it is lowered on entry so register 31,
 * and any of registers 16 and 17 the body overwrites, can be saved, and it is raised by the same
 * amount before returning. Two methods call through a table whose address is the word at offset 8
 * of the object in register 4, and three others store a new address there.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>
    /// Forwards to sub_003A35A8 with register 4 advanced by 12 and register 5 holding the
    /// unadvanced value; for example, 0x1000 in register 4 arrives as 0x100C with 0x1000 in
    /// register 5.
    /// </summary>
    public static unsafe void sub_003AC7D8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry runs before the stack pointer moves, so a true result returns with the stack
        // untouched by this body.
        if (RuntimeDispatcher.CheckEntry(0x003AC7D8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 31 is saved at the new stack top because the next line overwrites it with the
        // value the callee's OnReturn will receive; the 16-byte frame is undone by the matching
        // add after the call.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3852268ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Whatever sub_003A35A8 leaves in register 2 is passed back unchanged, since nothing after
        // the call writes register 2.
        sub_003A35A8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // OnReturn gets the caller's register 31 reloaded from the stack, not the value set before
        // the call.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Follows the same frame pattern as sub_003AC7D8 but calls sub_003A2580, and only register 4
    /// is advanced by 12; register 5 reaches the callee as the caller left it.
    /// </summary>
    public static unsafe void sub_003AC7F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC7F8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3852296ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        sub_003A2580(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Makes up to three calls through the table at offset 8 of the object in register 4. The
    /// entries at 88/92, 96/100 and 120/124 each pair a signed 16-bit adjustment with a target
    /// address, and the third call, made with register 5 set to 3, happens only when the object
    /// pointer is nonzero.
    /// </summary>
    public static unsafe void sub_003AC818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC818u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Register 16 is saved as a full 128-bit value at sp+16, above the 8 bytes for register 31
        // at sp, and restored the same way, so the caller sees it unchanged even though it holds
        // the object pointer here.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 88u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 92u));
        // The target is copied out of register 3 before register 4 is recomputed as object plus
        // the sign-extended halfword; for example, an object at 0x2000 with -8 stored at table+88
        // gives 0x1FF8.
        uint t0_84 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 3852348ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(t0_84, ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 96u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 100u));
        // The table address is read again from offset 8 after each call, so if a callee replaces
        // that word, the later calls use the new table's entries.
        uint t0_85 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 3852368ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(t0_85, ctx, ram);
        // The zero test on register 16 comes after the first two calls, so it guards only the
        // third. Register 5 is set to 3 on both paths and is still 3 on return even when the call
        // is skipped.
        bool branchCond0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, 3);
        if (!branchCond0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 120u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 124u));
            uint t0_86 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3852396ul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_86, ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns 0: register 2 becomes register 0 plus itself, and register 0 is the MIPS zero
    /// register. sub_003AC888, sub_003AC890, sub_003AC8A0 and sub_003AC8A8 have the same body.
    /// </summary>
    public static unsafe void sub_003AC880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC880u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC888u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC890u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Does nothing besides the entry check and the return, so register 2 keeps whatever the caller
    /// had in it. sub_003AC8E8, sub_003AC8F0, sub_003AC978, sub_003AC980, sub_003ACA68 and
    /// sub_003ACA70 are the same.
    /// </summary>
    public static unsafe void sub_003AC898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC898u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC8A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC8A0u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC8A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC8A8u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Makes the same 120/124 table call with register 5 set to 3 that sub_003AC818 ends with, but
    /// tests the pointer before reading offset 8. On zero it returns after only saving and
    /// restoring register 31.
    /// </summary>
    public static unsafe void sub_003AC8B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC8B0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // The copy in register 6 serves as both the test value and the base for the argument,
        // which lets register 4 be overwritten with the adjusted pointer.
        bool branchCond0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!branchCond0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 120u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 124u));
            uint t0_88 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3852504ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_88, ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC8E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC8E8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC8F0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and flags in register 5. It calls sub_003A2478 on object+12
    /// with 2, then sub_003ACCC8 on the object with 0. Only when bit 0 of the flags is set does it
    /// call sub_003AD028 with the word at a fixed address in register 4, the object in register 5
    /// and 32 in register 6.
    /// </summary>
    public static unsafe void sub_003AC8F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC8F8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
        (*ctx).SetU64(31, 3852572ul);
        (*ctx).SetS32(5, 2);
        // Registers 17 and 16 carry the object and the flags across these calls, because they are
        // saved on entry and restored before return; registers 4 and 5 are reloaded before each
        // call.
        sub_003A2478(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3852584ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003ACCC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        // Only bit 0 of the original register 5 decides the branch; for example, 1 or 3 take it
        // and 0 or 2 skip it.
        bool branchCond0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        // Register 2 is loaded with 5439488 on both paths, so when the bit is clear the method
        // returns 5439488 rather than a result of sub_003ACCC8. Inside the branch, adding
        // 4294940956 wraps in 32-bit arithmetic to subtracting 26340, giving the address 5413148.
        if (!branchCond0)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940956u));
            (*ctx).SetU64(31, 3852612ul);
            (*ctx).SetS32(6, 32);
            sub_003AD028(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC978u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003AC980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC980u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Stores 5177344 + 4656 = 5182000 into the word at offset 8 of the object, then calls
    /// sub_003ACCC8 with the object still in register 4 and 0 in register 5. When bit 0 of register
    /// 5 was set, it calls sub_003AD7F8 with the word at 5413144 (4294940952 wraps to minus 26344),
    /// the object, and 12.
    /// </summary>
    public static unsafe void sub_003AC988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC988u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4656);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // The new address is stored before sub_003ACCC8 runs, so that call already finds it at
        // offset 8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 3852724ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003ACCC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        bool branchCond0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        // Applies the same bit-0 test as sub_003AC8F8, with the same side effect of leaving
        // 5439488 in register 2 when the call is skipped.
        if (!branchCond0)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            (*ctx).SetU64(31, 3852752ul);
            (*ctx).SetS32(6, 12);
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Uses the 16 bytes at the bottom of its 64-byte frame as a local buffer. The buffer goes to
    /// sub_00364268 and, with the caller's register 7, to sub_003A8AC8. sub_003ACF70 on the
    /// caller's register 6 and sub_003ACF88 on the buffer then produce the two arguments for a call
    /// through the word at 5412896 + 60. Finally sub_003642D0 is called on the buffer with 2.
    /// </summary>
    public static unsafe void sub_003AC9E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AC9E8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // Register 31 goes to sp+16, not sp, because sp through sp+15 is the buffer; registers 17
        // and 16 sit above it at +32 and +48.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3852808ul);
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        sub_00364268(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3852820ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003A8AC8(ctx, ram);
        (*ctx).SetS32(16, 5439488);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3852836ul);
        (*ctx).SetS32(16, (*ctx).GetS32(16) + -26592);
        // Register 16 now holds the fixed address 5439488 - 26592 = 5412896, since the caller's
        // register 7 is no longer needed after sub_003A8AC8.
        sub_003ACF70(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3852848ul);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The sub_003ACF70 result was moved into register 17 before this call because sub_003ACF88
        // returns in register 2 and would overwrite it.
        sub_003ACF88(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 60u));
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        uint t0_89 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 3852864ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // The indirect call gets the sub_003ACF70 result in register 4 and the sub_003ACF88 result
        // in register 5.
        RuntimeDispatcher.CallIndirect(t0_89, ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3852876ul);
        (*ctx).SetS32(5, 2);
        // This is the last use of the buffer; it runs after the indirect call has returned, with 2
        // in register 5.
        sub_003642D0(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(2, 1);
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Register 2 was set to 1 after the last call, so the method returns 1 whatever the
        // callees returned.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003ACA68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACA68u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static unsafe void sub_003ACA70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACA70u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Matches sub_003AC988 except that the address stored at offset 8 is 5177344 + 4520 = 5181864.
    /// </summary>
    public static unsafe void sub_003ACA78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACA78u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4520);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 3852964ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003ACCC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        bool branchCond0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        if (!branchCond0)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            (*ctx).SetU64(31, 3852992ul);
            (*ctx).SetS32(6, 12);
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Stores 5177344 + 17464 = 5194808 at offset 8, as sub_003AC988 does with its own value, then
    /// makes the sub_003A2478 and sub_003ACCC8 calls of sub_003AC8F8. When bit 0 of register 5 is
    /// set it calls sub_003AD028 with 36 in register 6, where sub_003AC8F8 passes 32.
    /// </summary>
    public static unsafe void sub_003ACAD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACAD8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 17464);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // The store precedes both helper calls, so sub_003A2478 and sub_003ACCC8 run with the new
        // address at offset 8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
        (*ctx).SetU64(31, 3853064ul);
        (*ctx).SetS32(5, 2);
        sub_003A2478(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3853076ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003ACCC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        bool branchCond0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        // When bit 0 is clear, register 2 holds 5439488 on return, as in sub_003AC8F8; the wrapped
        // offset inside again gives the address 5413148.
        if (!branchCond0)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940956u));
            (*ctx).SetU64(31, 3853104ul);
            (*ctx).SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
