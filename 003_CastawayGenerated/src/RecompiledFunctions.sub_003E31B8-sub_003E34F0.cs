/*
 * These three routines run on a CPU context (ctx) and memory (ram), using the register roles the
 * code shows: 29 is the stack pointer, 31 the return address, 4 and 5 the arguments, 2 the result,
 * and 0 reads as zero. Most calls go through RuntimeDispatcher.CallIndirect. An object's pointer
 * leads to a table, and the call reads a function address and a signed 16-bit adjustment from that
 * table. sub_003E32D8 passes twenty address pairs to sub_0040CDE0, calls sub_00452810 once, and
 * returns 1. sub_003E34F0 passes nineteen of those first addresses to sub_00412288 and calls
 * sub_004528E8 on the same single address. It also repeats the two opening table calls of
 * sub_003E32D8 with slots 24/28 instead of 16/20, in reverse order. sub_003E31B8 chains up to six
 * table calls and returns 1 or 0 in register 2 depending on their results.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and returns 1 in register 2 only when each gate
    /// passes. Slot 168/172 of that object, a global object's slot 32/36, the object's slot 176/180
    /// and a further global's slot 24/28 must each return nonzero. After that, the global at offset
    /// 16160 must return exactly 1. Any earlier zero yields 0, and sub_00413498 and sub_003E6EC8
    /// run between the gates.
    /// </summary>
    public static void sub_003E31B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped, so no
        // frame is pushed.
        if (RuntimeDispatcher.CheckEntry(4075960, ctx, ram)) return;
        // Builds a 32-byte frame with register 16 saved as 128 bits at sp+16 and the return
        // address at sp+0. Both are restored before returning, which matters because register 16
        // is overwritten below with the caller's argument.
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addi
        ctx->SetS32(3, 4849664); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // Register 16 keeps a copy of the argument because register 4 is rebuilt as an adjusted
        // object pointer before each indirect call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        // This shows the call pattern used throughout: load a global object pointer, read the
        // table pointer at its first word, then read a signed halfword at slot 16 and the function
        // address at slot 20. The halfword is added to the object pointer to form register 4.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656)); // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)); // lh
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)); // lw
        var funcAddr1 = ctx->GetU32(5);
        // The return address written before each call is the address just past the call site, e.g.
        // entry 4075960 plus 44 bytes gives 4076004, eleven instructions in.
        ctx->SetU64(31, 4076004);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(funcAddr1, ctx, ram);
        // The first gate goes through the argument object itself, using slots 168 and 172 of its
        // table.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)); // lw
        var funcAddr2 = ctx->GetU32(2);
        ctx->SetU64(31, 4076024);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
        // The test is captured before register 2 is overwritten, so it reads the call's result
        // while register 2 is reused as the base for the load at offset 1832.
        var isZero = ctx->GetU64(2) == ctx->GetU64(0); // beq
        ctx->SetS32(2, 4849664); // lui
        var runCheck = false;
        if (!isZero)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832)); // lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)); // lw
            var funcAddr3 = ctx->GetU32(2);
            ctx->SetU64(31, 4076056);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
            isZero = ctx->GetU64(2) == ctx->GetU64(0); // beq
            // Register 2 is cleared after the test so a zero result leaves 0 as the return value;
            // on the nonzero path later calls overwrite it.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
            if (!isZero)
            {
                // The argument for sub_00413498 is 5832704 - 6408 = 5826296.
                ctx->SetS32(4, 5832704); // lui
                ctx->SetU64(31, 4076076);
                ctx->SetS32(4, ctx->GetS32(4) + -6408); // addiu
                sub_00413498(ctx, ram);
                // The third gate goes back through the argument object, this time using slots 176
                // and 180.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180)); // lw
                var funcAddr4 = ctx->GetU32(2);
                ctx->SetU64(31, 4076096);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(funcAddr4, ctx, ram);
                isZero = ctx->GetU64(2) == ctx->GetU64(0); // beq
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
                if (!isZero)
                {
                    ctx->SetU64(31, 4076112);
                    // sub_003E6EC8 receives no freshly set argument registers.
                    sub_003E6EC8(ctx, ram);
                    ctx->SetS32(3, 4849664); // lui
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1664)); // lw
                    // For this global, the table pointer is read from offset 8 rather than the
                    // first word. The object in register 6 plus the halfword at slot 24 then forms
                    // register 4.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24)); // lh
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28)); // lw
                    var funcAddr5 = ctx->GetU32(2);
                    ctx->SetU64(31, 4076140);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(funcAddr5, ctx, ram);
                    // runCheck is true only if all four gates returned nonzero; each earlier
                    // failure leaves it false, and the else branch returns 0. Register 2 then
                    // becomes the base for the load at 16160.
                    runCheck = !(ctx->GetU64(2) == ctx->GetU64(0)); // beq
                    ctx->SetS32(2, 4849664); // lui
                }
            }
        }
        if (runCheck)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16160)); // lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw
            var funcAddr6 = ctx->GetU32(2);
            ctx->SetU64(31, 4076180);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(funcAddr6, ctx, ram);
            // This final gate needs the result to equal exactly 1, not merely nonzero. Register 2
            // is zeroed first, so a result of 0, 2 or any other value returns 0.
            ctx->SetS32(3, 1); // ori
            var isOne = ctx->GetU64(2) == ctx->GetU64(3); // bne
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
            if (isOne)
            {
                ctx->SetS32(2, 4849664); // lui
                // The global at offset 1648 may be null; when it is, the call is skipped but the
                // routine still returns 1, because register 2 is set to 1 before the test.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648)); // lw
                var hasTarget = !(ctx->GetU64(5) == ctx->GetU64(0)); // beq
                ctx->SetS32(2, 1); // addiu
                if (hasTarget)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)); // lh
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)); // lw
                    var funcAddr7 = ctx->GetU32(3);
                    ctx->SetU64(31, 4076228);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(funcAddr7, ctx, ram);
                    // Register 2 is reset to 1 after the call, since the callee's result would
                    // otherwise become this routine's return value.
                    ctx->SetS32(2, 1); // addiu
                }
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        }
        // Restores register 16 and the return address in the reverse of the save, then pops the
        // 32-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addi
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls slot 16/20 of two global objects, then passes twenty pairs to sub_0040CDE0. Each pair
    /// is an address plus a second address running from 5242880-3200 up to 5242880-2904 in steps of
    /// 8 to 24. An optional object at 5832704+28656 gets a slot 16/20 call carrying the
    /// 5242880-3152 entry in between. The routine finishes with sub_00452810 and returns 1.
    /// </summary>
    public static void sub_003E32D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4076248, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addi
        ctx->SetS32(2, 5963776); // lui
        // The offset 4294936180u is -31116 in unsigned form, and the 32-bit address wraps, so this
        // reads 5963776 - 31116 = 5932660.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u)); // lw
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw
        var funcAddr1 = ctx->GetU32(5);
        ctx->SetU64(31, 4076284);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(funcAddr1, ctx, ram);
        ctx->SetS32(2, 5767168); // lui
        // 4294947536u is -19760 in the same form, giving 5767168 - 19760 = 5747408.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294947536u)); // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw
        var funcAddr2 = ctx->GetU32(2);
        ctx->SetU64(31, 4076312);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
        // Each block sets register 4 to an address and register 5 to 5242880 plus a negative
        // offset, then calls sub_0040CDE0. The first pair is (5832704-6384, 5242880-3200).
        // Nineteen of these register-4 addresses reappear as arguments to sub_00412288 in
        // sub_003E34F0.
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -6384); // addiu
        ctx->SetU64(31, 4076332);
        ctx->SetS32(5, ctx->GetS32(5) + -3200); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 7152); // addiu
        ctx->SetU64(31, 4076352);
        ctx->SetS32(5, ctx->GetS32(5) + -3192); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 21856); // addiu
        ctx->SetU64(31, 4076372);
        ctx->SetS32(5, ctx->GetS32(5) + -3176); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -16576); // addiu
        ctx->SetU64(31, 4076392);
        ctx->SetS32(5, ctx->GetS32(5) + -3160); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(2, 5832704); // lui
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656)); // lw
        // This is the branch-likely form, so the null path executes only the delay-slot load of
        // register 4. The other path sets register 4 to the same value after its call, so both
        // reach the next call with register 4 = 5767168.
        if (ctx->GetU64(6) == ctx->GetU64(0)) // beql
        {
            ctx->SetS32(4, 5767168); // lui
        }
        else
        {
            // This object's table pointer sits at offset 3380, not its first word, and register 5
            // carries the 5242880-3152 entry as the second argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 3380)); // lw
            ctx->SetS32(5, 5242880); // lui
            ctx->SetS32(5, ctx->GetS32(5) + -3152); // addiu
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw
            var funcAddr3 = ctx->GetU32(2);
            ctx->SetU64(31, 4076436);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
            ctx->SetS32(4, 5767168); // lui
        }
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 32008); // addiu
        ctx->SetU64(31, 4076456);
        ctx->SetS32(5, ctx->GetS32(5) + -3144); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -30144); // addiu
        ctx->SetU64(31, 4076476);
        ctx->SetS32(5, ctx->GetS32(5) + -3128); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -9800); // addiu
        ctx->SetU64(31, 4076496);
        ctx->SetS32(5, ctx->GetS32(5) + -3112); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -23344); // addiu
        ctx->SetU64(31, 4076516);
        ctx->SetS32(5, ctx->GetS32(5) + -3096); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 8320); // addiu
        ctx->SetU64(31, 4076536);
        ctx->SetS32(5, ctx->GetS32(5) + -3088); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 11704); // addiu
        ctx->SetU64(31, 4076556);
        ctx->SetS32(5, ctx->GetS32(5) + -3064); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 15088); // addiu
        ctx->SetU64(31, 4076576);
        ctx->SetS32(5, ctx->GetS32(5) + -3048); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -19960); // addiu
        ctx->SetU64(31, 4076596);
        ctx->SetS32(5, ctx->GetS32(5) + -3024); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -26744); // addiu
        ctx->SetU64(31, 4076616);
        ctx->SetS32(5, ctx->GetS32(5) + -3016); // addiu
        // This address, 5832704 - 26744, is the one among the twenty that sub_003E34F0 does not
        // pass to sub_00412288.
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 25240); // addiu
        ctx->SetU64(31, 4076636);
        ctx->SetS32(5, ctx->GetS32(5) + -3000); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -13192); // addiu
        ctx->SetU64(31, 4076656);
        ctx->SetS32(5, ctx->GetS32(5) + -2984); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 28624); // addiu
        ctx->SetU64(31, 4076676);
        ctx->SetS32(5, ctx->GetS32(5) + -2976); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -3000); // addiu
        ctx->SetU64(31, 4076696);
        ctx->SetS32(5, ctx->GetS32(5) + -2960); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 18472); // addiu
        ctx->SetU64(31, 4076716);
        ctx->SetS32(5, ctx->GetS32(5) + -2936); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 3768); // addiu
        ctx->SetU64(31, 4076736);
        ctx->SetS32(5, ctx->GetS32(5) + -2920); // addiu
        sub_0040CDE0(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(5, 5242880); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 384); // addiu
        ctx->SetU64(31, 4076756);
        ctx->SetS32(5, ctx->GetS32(5) + -2904); // addiu
        sub_0040CDE0(ctx, ram);
        // This is the same address, 5963776 - 32264, that sub_003E34F0 passes to sub_004528E8
        // first.
        ctx->SetS32(4, 5963776); // lui
        ctx->SetU64(31, 4076768);
        ctx->SetS32(4, ctx->GetS32(4) + -32264); // addiu
        sub_00452810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        // The return value is always 1; no result from the calls above is inspected.
        ctx->SetS32(2, 1); // addiu
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addi
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_004528E8 on the address sub_003E32D8 passed to sub_00452810. It then calls
    /// sub_00412288 on nineteen of that routine's sub_0040CDE0 first addresses, in a different
    /// order, with the optional object at 5832704+28656 getting its slot 24/28 call after the
    /// second of them. It ends by calling slot 24/28 of the two global objects, in the reverse of
    /// the order sub_003E32D8 called their slots 16/20. Register 2 is not given a return value
    /// here.
    /// </summary>
    public static void sub_003E34F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4076784, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addi
        ctx->SetS32(4, 5963776); // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 4076804);
        ctx->SetS32(4, ctx->GetS32(4) + -32264); // addiu
        sub_004528E8(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076816);
        ctx->SetS32(4, ctx->GetS32(4) + -23344); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076828);
        ctx->SetS32(4, ctx->GetS32(4) + -30144); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(2, 5832704); // lui
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656)); // lw
        // As in sub_003E32D8, both the null path (via the delay slot) and the call path set
        // register 4 to 5767168 before the next call at 5767168 + 25240.
        if (ctx->GetU64(5) == ctx->GetU64(0)) // beql
        {
            ctx->SetS32(4, 5767168); // lui
        }
        else
        {
            // This is slot 24/28 of the table at offset 3380; only register 4 is set as an
            // argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 3380)); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24)); // lh
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)); // lw
            var funcAddr1 = ctx->GetU32(3);
            ctx->SetU64(31, 4076864);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(funcAddr1, ctx, ram);
            ctx->SetS32(4, 5767168); // lui
        }
        ctx->SetU64(31, 4076876);
        ctx->SetS32(4, ctx->GetS32(4) + 25240); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076888);
        ctx->SetS32(4, ctx->GetS32(4) + -9800); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4076900);
        ctx->SetS32(4, ctx->GetS32(4) + 28624); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076912);
        ctx->SetS32(4, ctx->GetS32(4) + -13192); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4076924);
        ctx->SetS32(4, ctx->GetS32(4) + 21856); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4076936);
        ctx->SetS32(4, ctx->GetS32(4) + 32008); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076948);
        ctx->SetS32(4, ctx->GetS32(4) + -16576); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076960);
        ctx->SetS32(4, ctx->GetS32(4) + -19960); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076972);
        ctx->SetS32(4, ctx->GetS32(4) + -6384); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4076984);
        ctx->SetS32(4, ctx->GetS32(4) + 7152); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4076996);
        ctx->SetS32(4, ctx->GetS32(4) + 18472); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4077008);
        ctx->SetS32(4, ctx->GetS32(4) + -3000); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4077020);
        ctx->SetS32(4, ctx->GetS32(4) + 3768); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5832704); // lui
        ctx->SetU64(31, 4077032);
        ctx->SetS32(4, ctx->GetS32(4) + 384); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4077044);
        ctx->SetS32(4, ctx->GetS32(4) + 8320); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4077056);
        ctx->SetS32(4, ctx->GetS32(4) + 11704); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(4, 5767168); // lui
        ctx->SetU64(31, 4077068);
        ctx->SetS32(4, ctx->GetS32(4) + 15088); // addiu
        sub_00412288(ctx, ram);
        ctx->SetS32(2, 5767168); // lui
        // This is the same object as the second global in sub_003E32D8 (5767168 - 19760), now
        // called through slots 24 and 28.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294947536u)); // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw
        var funcAddr2 = ctx->GetU32(5);
        ctx->SetU64(31, 4077096);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
        ctx->SetS32(2, 5963776); // lui
        // This is the same object as the first global in sub_003E32D8 (5963776 - 31116), called
        // last here.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u)); // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw
        var funcAddr3 = ctx->GetU32(2);
        ctx->SetU64(31, 4077124);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
        // Only the return address was saved, so it alone is restored before the 16-byte frame is
        // popped.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addi
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
