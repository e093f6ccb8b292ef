/*
 * Guest functions that work on a CpuContext register file and a guest RAM buffer. They take
 * arguments in registers 4 to 8, leave results in register 2, keep stack frames under register 29
 * and hand control back through RuntimeDispatcher.OnReturn with the address in register 31. Most
 * of them act on an object passed in register 4 only when both its word at +0 and its word at +8
 * are nonzero. Several pass the pointer read from guest address 0x005108F0 to sub_001EA458. Two
 * short entries add to the stack pointer and then continue into the next function.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_0024A008 @ 0x0024A008
    public static unsafe void sub_0024A008(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before any register or guest memory is
        // changed here. Every function in this class starts this way.
        if (RuntimeDispatcher.CheckEntry(0x0024A008u, ctx, ram)) return;

        // Register 2 is first set to 0x00510000 and then used as the base, so the load reads the
        // word at guest address 0x005108F0, sign-extended to 64 bits.
        ctx->SetS32(2, 0x00510000);
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x8F0))));
        // A zero pointer at 0x005108F0 makes the function return 3 in register 2 instead of
        // dereferencing it.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 0x03);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Otherwise the result is the word at offset 0x24 of the object that pointer addresses.
        // For example, a pointer of 0x00600000 returns the word at 0x00600024.
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x24))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A028 @ 0x0024A028
    public static unsafe void sub_0024A028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A028u, ctx, ram)) return;

        // Opens a 16-byte frame and saves the 64-bit return address at its base so it survives the
        // nested call below.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31));
        // Reads the word at the address in register 4; zero there skips all work.
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4)))));
        // The comparison is captured first because the reload of register 31 sits between the test
        // and the branch. On paths without a call, that reload just rewrites the unchanged value.
        bool branchTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
        if (!branchTaken0)
        {
            // The second guard reads the word at register 4 + 8. Its result is taken before
            // register 2 is overwritten with 0x00510000, which happens on both outcomes, so a
            // skipped call still leaves 0x00510000 in register 2.
            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 0x08))));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (!branchTaken1)
            {
                // Arguments for sub_001EA458 are set up here. Register 6 gets the caller's
                // register 5, register 5 the constant 0x22 and register 4 the pointer stored at
                // 0x005108F0. Registers 7 to 9 and the low 32 bits of FPU register 12 are zeroed.
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
                ctx->SetS32(5, 0x22);
                ctx->SetU64(4, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x8F0))));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 31 is set to the guest return address 0x0024A068 before the direct
                // call. It is reloaded from the frame afterwards because the call setup replaced
                // the caller's value.
                ctx->SetU64(31, 0x0024A068UL);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
            }
        }
        // Frees the frame on every path and returns to the address saved at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A078 @ 0x0024A078
    public static unsafe void sub_0024A078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A078u, ctx, ram)) return;

        // Opens a 32-byte frame with the return address at sp+0x10; sp+0 is left free for the word
        // stored below.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // The object pointer is moved to register 7 because register 4 is reused for the global
        // pointer before the object's fields are written.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 0x10), ctx->GetU64(31));
        // Same two guards as sub_0024A028: the words at +0 and +8 of the object must both be
        // nonzero.
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(7)))));
        bool branchTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0x10)));
        if (!branchTaken0)
        {
            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(7) + 0x08))));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (!branchTaken1)
            {
                // Builds the address of the object's own +0x18 area and writes it into the
                // object's +0x10 field. For example, an object at 0x00600000 gets 0x00600018
                // stored at 0x00600010.
                ctx->SetS32(3, ctx->GetS32(7) + 0x18);
                ctx->SetU64(4, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x8F0))));
                // sub_001EA458 is called here with constant 0x14 in register 5 and zero in
                // registers 6 to 9 and in the low word of FPU register 12.
                ctx->SetU64(5, (ulong)0x14);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(7) + 0x10), ctx->GetU32(3));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
                // Register 7 can be cleared at this point because its last use as the object base
                // was the store just above.
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // The same +0x18 address is also written to sp+0 of this frame before the call.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU32(3));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0024A0C8UL);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0x10)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A0D8 @ 0x0024A0D8
    public static unsafe void sub_0024A0D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A0D8u, ctx, ram)) return;

        // Opens a 144-byte frame and saves the full 128-bit contents of registers 16 to 21
        // (sp+0x80 down to sp+0x30) and the return address at sp+0x20. These registers are
        // overwritten below to carry values across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Shifting register 6 left by 16 and then arithmetic right by 16 keeps only its low 16
        // bits, sign-extended, in register 19. For example, 0x0001FFFE becomes 0xFFFE0000 and then
        // -2.
        ctx->SetU64(6, (ulong)(int)((uint)(ctx->GetS32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x70), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x60), ctx->GetVec(18));
        // Arguments are parked in the saved registers: 17 holds the caller's register 5, 18 the
        // object from register 4, 20 register 7 and 21 register 8.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x50), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x40), ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x30), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 0x20), ctx->GetU64(31));
        // Zero at the object's +0 returns 0 in register 2 with no side effects.
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18)))));
        bool branchTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        if (!branchTaken0)
        {
            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 0x08))));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is restored here already, which is harmless because it is not changed
            // until the deep path, and that path restores it again afterwards.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
            if (!branchTaken1)
            {
                // Register 2 is set to -2 on both outcomes. A zero in register 17 therefore
                // returns -2, and the next test compares register 19 against that same -2.
                bool branchTaken2 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, -2);
                if (!branchTaken2)
                {
                    // A sign-extended register 19 of -2 also returns -2 and skips the work; only
                    // other values continue.
                    bool branchTaken3 = ctx->GetU64(19) == ctx->GetU64(2);
                    ctx->SetU64(4, (ulong)0x00590000);
                    if (!branchTaken3)
                    {
                        // Calls sub_004128A0 with register 4 = 0x00590180 and register 5 still
                        // holding the caller's register 5. Register 16 is set to object + 0x18,
                        // which serves as a list node after the calls.
                        ctx->SetS32(4, ctx->GetS32(4) + 0x180);
                        ctx->SetU64(31, 0x0024A140UL);
                        ctx->SetS32(16, ctx->GetS32(18) + 0x18);
                        sub_004128A0(ctx, ram);
                        // Starts a 20-byte record at sp+0: register 19 at sp+0, register 17 at
                        // sp+4 and zero in sp+8, sp+0xC and sp+0x10. Those three are filled after
                        // the indirect call.
                        ctx->SetU64(3, (ulong)0x004A0000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x04), ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU32(19));
                        ctx->SetU64(5, (ulong)0x00580000);
                        // Register 6 is the pointer stored at 0x004A0678, and register 5 is
                        // 0x00580000 - 0x4D18 = 0x0057B2E8.
                        ctx->SetU64(6, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 0x678))));
                        ctx->SetS32(5, ctx->GetS32(5) + -0x4D18);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x08), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x0C), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x10), ctx->GetU32(0));
                        // Dispatches through a table whose address is the first word of the object
                        // in register 6. The signed 16-bit value at table+0x28 is added to that
                        // object pointer to form register 4, and the word at table+0x2C is the
                        // code address called. For example, an adjustment of -8 with object
                        // 0x00700000 passes 0x006FFFF8.
                        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(6)))));
                        ctx->SetU64(4, (ulong)(long)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(2) + 0x28))));
                        ctx->SetU64(3, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x2C))));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0024A178UL);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        // CallIndirect hands the target to the dispatcher with register 31 =
                        // 0x0024A178 as the return address.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // sub_001249B0 gets register 4 = object + 0x20, register 5 = 0x1C,
                        // register 6 = 4 and register 7 = 0. Meanwhile the record is completed:
                        // the raw bits of FPU register 0 as left by the indirect call go to sp+8,
                        // register 20 to sp+0xC and register 21 to sp+0x10.
                        ctx->SetS32(4, ctx->GetS32(18) + 0x20);
                        ctx->SetU64(5, (ulong)0x1C);
                        ctx->SetU64(6, (ulong)0x04);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x0C), ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x08), ctx->GetFpuBits(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0024A198UL);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x10), ctx->GetU32(21));
                        sub_001249B0(ctx, ram);
                        // Register 2 is the value sub_001249B0 returned. The paired left/right
                        // loads and stores move two 8-byte pieces with no alignment requirement,
                        // so sp+0 to sp+0x0F lands at register 2 + 8 to + 0x17, and the word at
                        // sp+0x10 goes to + 0x18.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(29) + 0x7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetS32(29)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetS32(29) + 0xF));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetS32(29) + 0x8));
                        ctx->SetU64(5, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 0x10))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(2) + 0xF));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetS32(2) + 0x8));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetS32(2) + 0x17));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetS32(2) + 0x10));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + 0x18), ctx->GetU32(5));
                        // Links node register 2 in just before the node at register 16 in a doubly
                        // linked list whose next link is at +0 and previous link at +4. The steps
                        // are node.next = head, node.prev = head.prev, head.prev.next = node and
                        // head.prev = node. Both reads of head.prev come before the last store
                        // changes it.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2)), ctx->GetU32(16));
                        ctx->SetU64(3, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 0x04))));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + 0x04), ctx->GetU32(3));
                        ctx->SetU64(3, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 0x04))));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 0x04), ctx->GetU32(2));
                        // Register 16 is restored after its last use as the list node. Register 2
                        // still holds the new node, which is this path's result.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
                    }
                }
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
        }
        // Common exit: reloads registers 17 to 21 and the return address, frees the 144 bytes and
        // returns.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x70)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x60)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x50)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x40)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x30)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0x20)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A200 @ 0x0024A200
    public static unsafe void sub_0024A200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A200u, ctx, ram)) return;

        // Opens a 144-byte frame saving registers 16 to 21 and the return address at the same
        // offsets as sub_0024A0D8.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 19 becomes the sign-extended low 16 bits of register 6, as in sub_0024A0D8.
        ctx->SetU64(6, (ulong)(int)((uint)(ctx->GetS32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x60), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x50), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x40), ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x30), ctx->GetVec(21));
        // The caller's register 5 is moved to register 4 here. It is tested for zero and then
        // passed to sub_00412B08.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80), ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x70), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 0x20), ctx->GetU64(31));
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18)))));
        bool branchTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        // Tracks whether register 17 still needs reloading at exit. It is cleared only on paths
        // that already reloaded it from sp+0x70 and left it unchanged, so the exit restore runs
        // only where register 17 may still hold a value from this function.
        bool restoreVec17 = true;
        if (!branchTaken0)
        {
            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 0x08))));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
            if (!branchTaken1)
            {
                // Zero in the caller's register 5 returns -2, as does a register 19 equal to -2.
                bool branchTaken2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, -2);
                if (!branchTaken2)
                {
                    bool branchTaken3 = ctx->GetU64(19) == ctx->GetU64(2);
                    // Register 17 is restored before the -2 test. On the -2 path that restore is
                    // final, while the other path overwrites register 17 with the call result and
                    // keeps the flag set.
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x70)));
                    if (branchTaken3)
                    {
                        restoreVec17 = false;
                    }
                    else
                    {
                        // sub_00412B08 is called with the caller's register 5 in register 4 and 1
                        // in register 5. Its register 2 result becomes register 17, the value
                        // later passed to sub_004128A0 and stored at sp+4.
                        ctx->SetU64(31, 0x0024A264UL);
                        ctx->SetU64(5, (ulong)0x01);
                        sub_00412B08(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        // Both guards on the object are read again after the call rather than
                        // reusing the earlier results, so a zero written by the call stops the
                        // work. In that case register 2 returns 0.
                        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18)))));
                        bool branchTaken4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
                        if (!branchTaken4)
                        {
                            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 0x08))));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x70)));
                                restoreVec17 = false;
                            }
                            else
                            {
                                // A zero result from sub_00412B08 skips the rest; register 17 is
                                // then reloaded at exit because the flag is still set.
                                bool branchTaken5 = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetU64(4, (ulong)0x00590000);
                                if (!branchTaken5)
                                {
                                    // From here the steps match sub_0024A0D8's deep path. These
                                    // are sub_004128A0 with 0x00590180 and register 17, then the
                                    // indirect call through the table of the object stored at
                                    // 0x004A0678 and then sub_001249B0. The 20-byte record is then
                                    // copied into the returned node, which is inserted before
                                    // object + 0x18.
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(4, ctx->GetS32(4) + 0x180);
                                    ctx->SetU64(31, 0x0024A298UL);
                                    ctx->SetS32(16, ctx->GetS32(18) + 0x18);
                                    sub_004128A0(ctx, ram);
                                    ctx->SetU64(3, (ulong)0x004A0000);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x04), ctx->GetU32(17));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU32(19));
                                    ctx->SetU64(5, (ulong)0x00580000);
                                    ctx->SetU64(6, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 0x678))));
                                    ctx->SetS32(5, ctx->GetS32(5) + -0x4D18);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x08), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x0C), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x10), ctx->GetU32(0));
                                    ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(6)))));
                                    ctx->SetU64(4, (ulong)(long)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(2) + 0x28))));
                                    ctx->SetU64(3, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x2C))));
                                    uint target = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x0024A2D0UL);
                                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(18) + 0x20);
                                    ctx->SetU64(5, (ulong)0x1C);
                                    ctx->SetU64(6, (ulong)0x04);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x0C), ctx->GetU32(20));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x08), ctx->GetFpuBits(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x0024A2F0UL);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 0x10), ctx->GetU32(21));
                                    sub_001249B0(ctx, ram);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(29) + 0x7));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetS32(29)));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetS32(29) + 0xF));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetS32(29) + 0x8));
                                    ctx->SetU64(5, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 0x10))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(2) + 0xF));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetS32(2) + 0x8));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetS32(2) + 0x17));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetS32(2) + 0x10));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + 0x18), ctx->GetU32(5));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2)), ctx->GetU32(16));
                                    ctx->SetU64(3, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 0x04))));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + 0x04), ctx->GetU32(3));
                                    ctx->SetU64(3, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 0x04))));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3)), ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 0x04), ctx->GetU32(2));
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x80)));
        }
        // Reloads register 17 only on paths where it was changed or not yet restored.
        if (restoreVec17)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x70)));
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x60)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x50)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x40)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x30)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0x20)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A358 @ 0x0024A358
    public static unsafe void sub_0024A358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A358u, ctx, ram)) return;

        // Adds 48 to the stack pointer and continues into sub_0024A360, which then runs with that
        // stack pointer. This entry has no OnReturn of its own.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_0024A360(ctx, ram);
    }

    // Function: sub_0024A360 @ 0x0024A360
    public static unsafe void sub_0024A360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A360u, ctx, ram)) return;

        // Same shape as sub_0024A028: a 16-byte frame, both guard words at register 4 + 0 and + 8,
        // and a single call to sub_001EA458.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31));
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4)))));
        bool branchTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
        if (!branchTaken0)
        {
            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 0x08))));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (!branchTaken1)
            {
                // The argument layout differs from sub_0024A028: the caller's register 5 moves to
                // register 7, register 5 is 0x17 and register 6 is zero.
                ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
                ctx->SetS32(5, 0x17);
                ctx->SetU64(4, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x8F0))));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 31 = 0x0024A3A0 is the return address for the direct call; the saved
                // value is reloaded afterwards.
                ctx->SetU64(31, 0x0024A3A0UL);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A3C0 @ 0x0024A3C0
    public static unsafe void sub_0024A3C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A3C0u, ctx, ram)) return;

        // Opens a 32-byte frame saving the 128-bit register 16 at sp+0x10 and the return address
        // at sp+0. Register 16 holds the object for the second call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 0x10), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16)))));
        // Zero at the object's +0 restores register 16 and returns with no call.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x10)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 0x08))));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 becomes 0x00510000 whatever the +8 test gives, so a zero there returns
            // 0x00510000.
            ctx->SetS32(2, 0x00510000);
            if (!branchTaken1)
            {
                ctx->SetU64(4, (ulong)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0x8F0))));
                // Unlike sub_0024A028, this function calls sub_001EA458 only when the pointer at
                // 0x005108F0 is nonzero. It passes that pointer with 0x33 in register 5 and zeros
                // in registers 6 to 9 and FPU register 12.
                bool branchTaken2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)0x33);
                if (!branchTaken2)
                {
                    ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0024A40CUL);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001EA458(ctx, ram);
                }
                // sub_0024A570 runs with the object in register 4 whether or not the first call
                // happened, but only when the +8 word was nonzero.
                ctx->SetU64(31, 0x0024A414UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0024A570(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 0x10)));
        }
        // The return address is reloaded once at exit, since both call setups overwrote register
        // 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_0024A428 @ 0x0024A428
    public static unsafe void sub_0024A428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A428u, ctx, ram)) return;

        // Adds 32 to the stack pointer and continues into sub_0024A430. This entry has no OnReturn
        // of its own.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0024A430(ctx, ram);
    }
}
