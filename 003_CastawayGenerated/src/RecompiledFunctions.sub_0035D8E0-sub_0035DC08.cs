/*
 * Each of the four methods runs a float-valued routine on the CPU context and RAM. It calls a
 * first routine whose FPU register 0 result is the default return, then reads a global word and
 * goes on only when that word is not -1 and sub_00360C18 returns zero for each float argument. A
 * float condition on an argument or on a further result then picks between returning that default
 * and building a record on the stack: word 1, an address near 0x004E0000, 64-bit results of
 * sub_003583B8, a 64-bit word at offset 24 and a zero word at offset 32. Unless the global word is
 * 2, the record's address goes to sub_003609C8; when that is skipped or returns zero, 33 is stored
 * through an address from sub_0047C2E0, a nonzero word at offset 32 is stored the same way, and
 * sub_003580C8 is called with the offset-24 word. Every method saves the registers it overwrites
 * in a stack frame, restores them from the same offsets, and hands the return address to the
 * dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one float in FPU register 12 and leaves a float in register 0. Its default result is
    /// what sub_0035E368 returns. The record path below runs only when the global word is not -1,
    /// sub_00360C18 returns zero for the argument, and sub_0035D6E8 returns a value above 1.0. The
    /// frame is 96 bytes, and every path falls through to the single restore block at the end.
    /// </summary>
    public static unsafe void sub_0035D8E0(CpuContext* ctx, byte* ram) {
        // When the dispatcher claims this entry address the method returns before touching the
        // stack pointer, so no frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0035D8E0, ctx, ram)) return;
        // 0x0035D8E0: addiu $29, $29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0x0035D8E4: sw $20, 0x50($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), (uint)(ctx->GetFpuBits(20)));
        // 0x0035D8E8: sd $16, 0x30($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)(ctx->GetU64(16)));
        // 0x0035D8EC: sw $21, 0x58($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), (uint)(ctx->GetFpuBits(21)));
        // 0x0035D8F0: sd $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), (ulong)(ctx->GetU64(31)));
        // 0x0035D8F4: jal 0x0035E368
        ctx->SetU64(31, 0x0035D8FCUL);
        // 0x0035D8F8: mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // The return address and the delay-slot copy of the argument into register 20 are both set
        // before this call, matching MIPS order where the delay-slot instruction runs before the
        // target; register 20 is then reused as the argument for each later call.
        sub_0035E368(ctx, ram);
        // 0x0035D8FC: lui $2, 0x004E
        ctx->SetS32(2, 5111808);
        // 0x0035D900: lw $16, -0x3F28($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294955952)));
        // 0x0035D904: addiu $3, $0, -0x1
        ctx->SetS32(3, -1);
        // A value of -1 in the global word read into register 16 skips all further work; register
        // 16 is also reused later to choose between the two reporting routes, so it must not be
        // overwritten before then.
        bool isMinusOne = ctx->GetU64(16) == ctx->GetU64(3);
        // The first call's float result is parked in register 21 so each early exit can put it
        // back in register 0 as the method's result.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        if (!isMinusOne)
        {
            ctx->SetU64(31, 0x0035D918UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00360C18(ctx, ram);
            // A nonzero register 2 from sub_00360C18 ends the method with the parked result;
            // register 0 is restored ahead of the test, so that exit needs no extra step.
            bool checkFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
            if (!checkFailed)
            {
                ctx->SetU64(31, 0x0035D928UL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // sub_0035D6E8 gets the original argument again, and its float result in register
                // 0 is what the threshold test below reads.
                sub_0035D6E8(ctx, ram);
                // 0x3F800000 is 1.0 in IEEE single precision, moved through general register 1
                // into FPU register 1.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                // The condition is true when 1.0 is less than the result. For example, 1.5 goes on
                // to the record path, while 1.0 or 0.75 returns the parked value.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool notAboveOne = !ctx->Cop1Condition;
                // Register 2 gets the upper half 0x004E0000 on both paths; only the taken path
                // adds the offset.
                ctx->SetS32(2, 5111808);
                if (!notAboveOne)
                {
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, ctx->GetS32(2) + -12664);
                    // The stack record starts here: word 1 at offset 0, the address 0x004E0000
                    // minus 12664 at offset 4, and word zero at offset 32, all written before
                    // sub_003583B8 can reuse registers 2 and 3.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(2)));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 0x0035D95CUL);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (uint)(ctx->GetU32(0)));
                    // sub_003583B8 receives the argument in FPU register 12 and returns a 64-bit
                    // value in register 2, which is stored twice, at offsets 8 and 16.
                    sub_003583B8(ctx, ram);
                    // Register 3 becomes zero as the sum of the zero register with itself, so
                    // offset 24 holds a 64-bit zero that is later passed to sub_003580C8.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 8), (ulong)(ctx->GetU64(2)));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 24), (ulong)(ctx->GetU64(3)));
                    ctx->SetS32(3, 2);
                    // When the global word captured in register 16 equals 2, sub_003609C8 is
                    // skipped and alreadyHandled stays false, so the route through sub_0047C2E0
                    // always runs.
                    bool isModeTwo = ctx->GetU64(16) == ctx->GetU64(3);
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)(ctx->GetU64(2)));
                    bool alreadyHandled = false;
                    if (!isModeTwo)
                    {
                        ctx->SetU64(31, 0x0035D97CUL);
                        // Register 4 gets the stack pointer, so sub_003609C8 receives the address
                        // of the record built above.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003609C8(ctx, ram);
                        // A nonzero return marks the record as handled and skips writing 33; the
                        // word at offset 32 is reloaded either way, because it may have been
                        // changed through the record pointer.
                        alreadyHandled = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    }
                    if (!alreadyHandled)
                    {
                        ctx->SetU64(31, 0x0035D98CUL);
                        // sub_0047C2E0 returns an address in register 2, and the value 33 is
                        // stored as a 32-bit word at that address.
                        sub_0047C2E0(ctx, ram);
                        ctx->SetS32(3, 33);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                        // Reloading offset 32 after the calls lets the next test see any value
                        // left there since it was stored as zero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    }
                    // Only a nonzero word at offset 32 triggers a second sub_0047C2E0 call, which
                    // stores that same word through the returned address.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x0035D9A8UL);
                        sub_0047C2E0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, 0x0035D9B8UL);
                    // Offset 24 is read back as a full 64-bit value and passed in register 4; it
                    // was written as zero above.
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    sub_003580C8(ctx, ram);
                }
                else
                {
                    // Result not above 1.0: the parked first result is restored as the return
                    // value.
                    ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                }
            }
        }
        else
        {
            // Global word of -1: the method returns the first call's result unchanged.
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
        }
        // The epilogue reads back each saved register from the same offsets the prologue used; the
        // return address must be back in register 31 before OnReturn receives it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // Adding 96 undoes the prologue's -96, so the caller's stack pointer is exact on every
        // path.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The restored return address goes to the dispatcher; the float result is whatever
        // register 0 holds at this point.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same sequence as sub_0035D8E0, except that the first routine is sub_0035E798 and
    /// the record's offset-4 address is 0x004E0000 minus 12656, eight bytes past the one used
    /// there. Inputs, gates, record layout and the 96-byte frame are otherwise identical.
    /// </summary>
    public static unsafe void sub_0035D9E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0035D9E0, ctx, ram)) return;
        // 0x0035D9E0: addiu $29, $29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0x0035D9E4: sw $20, 0x50($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), (uint)(ctx->GetFpuBits(20)));
        // 0x0035D9E8: sd $16, 0x30($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)(ctx->GetU64(16)));
        // 0x0035D9EC: sw $21, 0x58($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), (uint)(ctx->GetFpuBits(21)));
        // 0x0035D9F0: sd $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), (ulong)(ctx->GetU64(31)));
        // 0x0035D9F4: jal 0x0035E798
        ctx->SetU64(31, 0x0035D9FCUL);
        // 0x0035D9F8: mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // The result of sub_0035E798 becomes the fallback return value, parked in register 21
        // below.
        sub_0035E798(ctx, ram);
        // 0x0035D9FC: lui $2, 0x004E
        ctx->SetS32(2, 5111808);
        // 0x0035DA00: lw $16, -0x3F28($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294955952)));
        // 0x0035DA04: addiu $3, $0, -0x1
        ctx->SetS32(3, -1);
        // Again, -1 in the global word means returning without calling anything else.
        bool isMinusOne = ctx->GetU64(16) == ctx->GetU64(3);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        if (!isMinusOne)
        {
            ctx->SetU64(31, 0x0035DA18UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00360C18(ctx, ram);
            bool checkFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
            if (!checkFailed)
            {
                ctx->SetU64(31, 0x0035DA28UL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_0035D6E8(ctx, ram);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                // Same 1.0 threshold: only a result strictly above 1.0 reaches the record.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool notAboveOne = !ctx->Cop1Condition;
                ctx->SetS32(2, 5111808);
                if (!notAboveOne)
                {
                    ctx->SetS32(3, 1);
                    // Offset -12656 is the only constant inside the record that differs from the
                    // sibling method.
                    ctx->SetS32(2, ctx->GetS32(2) + -12656);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(2)));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 0x0035DA5CUL);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (uint)(ctx->GetU32(0)));
                    sub_003583B8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 8), (ulong)(ctx->GetU64(2)));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 24), (ulong)(ctx->GetU64(3)));
                    ctx->SetS32(3, 2);
                    // Register 16 still holds the global word read before the calls; a value of 2
                    // bypasses sub_003609C8.
                    bool isModeTwo = ctx->GetU64(16) == ctx->GetU64(3);
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)(ctx->GetU64(2)));
                    bool alreadyHandled = false;
                    if (!isModeTwo)
                    {
                        ctx->SetU64(31, 0x0035DA7CUL);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003609C8(ctx, ram);
                        alreadyHandled = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    }
                    if (!alreadyHandled)
                    {
                        ctx->SetU64(31, 0x0035DA8CUL);
                        sub_0047C2E0(ctx, ram);
                        ctx->SetS32(3, 33);
                        // Stores 33 through the address returned by sub_0047C2E0.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    }
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x0035DAA8UL);
                        sub_0047C2E0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, 0x0035DAB8UL);
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    // Register 4 carries the 64-bit zero from offset 24.
                    sub_003580C8(ctx, ram);
                }
                else
                {
                    ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                }
            }
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // Releases the 96-byte frame.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes two floats in FPU registers 12 and 13, copied to 20 and 21. It returns sub_0035EB38's
    /// result unless the global word is not -1, sub_00360C18 returns zero for both arguments, and
    /// both arguments compare equal to 0.0. In that case the record carries sub_003583B8 results
    /// for each argument at offsets 8 and 16 and a 64-bit zero at offset 24. A 112-byte frame also
    /// saves FPU register 22, which parks the fallback result.
    /// </summary>
    public static unsafe void sub_0035DAE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0035DAE0, ctx, ram)) return;
        // 0x0035DAE0: addiu $29, $29, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0x0035DAE4: sw $21, 0x58($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), (uint)(ctx->GetFpuBits(21)));
        // 0x0035DAE8: sw $20, 0x50($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), (uint)(ctx->GetFpuBits(20)));
        // 0x0035DAEC: mov.s $f21, $f13
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        // 0x0035DAF0: sd $16, 0x30($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)(ctx->GetU64(16)));
        // 0x0035DAF4: sw $22, 0x60($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), (uint)(ctx->GetFpuBits(22)));
        // 0x0035DAF8: sd $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), (ulong)(ctx->GetU64(31)));
        // 0x0035DAFC: jal 0x0035EB38
        ctx->SetU64(31, 0x0035DB04UL);
        // 0x0035DB00: mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // By this point register 21 holds the second argument and, through the delay slot,
        // register 20 holds the first, before sub_0035EB38 runs.
        sub_0035EB38(ctx, ram);
        // 0x0035DB04: lui $2, 0x004E
        ctx->SetS32(2, 5111808);
        // 0x0035DB08: lw $16, -0x3F28($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294955952)));
        // 0x0035DB0C: addiu $3, $0, -0x1
        ctx->SetS32(3, -1);
        bool isMinusOne = ctx->GetU64(16) == ctx->GetU64(3);
        // Register 22 parks the first result, while registers 20 and 21 stay reserved for the two
        // arguments.
        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
        if (!isMinusOne)
        {
            ctx->SetU64(31, 0x0035DB20UL);
            // The second argument is checked first, then the first; a nonzero return from either
            // ends the method with the parked result.
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            sub_00360C18(ctx, ram);
            bool firstCheckFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(22));
            if (!firstCheckFailed)
            {
                ctx->SetU64(31, 0x0035DB30UL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_00360C18(ctx, ram);
                bool secondCheckFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetFpuBits(0, ctx->GetFpuBits(22));
                if (!secondCheckFailed)
                {
                    // FPU register 0 is loaded with the zero register's bits, which give +0.0, the
                    // comparison value for both equality tests.
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(0));
                    // Work continues only when the second argument equals 0.0; otherwise the
                    // parked result is restored and returned.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, ctx->GetFpuBits(22));
                    }
                    else
                    {
                        // The first argument must also equal 0.0. For example, (0.0, 0.0) builds
                        // the record, while (0.0, 2.5) returns the first result.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                        bool notBothZero = !ctx->Cop1Condition;
                        ctx->SetFpuBits(0, ctx->GetFpuBits(22));
                        if (!notBothZero)
                        {
                            ctx->SetU64(31, 0x0035DB64UL);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            // The first argument goes to sub_003583B8, and its 64-bit result is
                            // saved at offset 8 before the second call reuses register 2; the
                            // second argument's result lands at offset 16.
                            sub_003583B8(ctx, ram);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(31, 0x0035DB70UL);
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 8), (ulong)(ctx->GetU64(2)));
                            sub_003583B8(ctx, ram);
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)(ctx->GetU64(2)));
                            ctx->SetS32(3, 5111808);
                            // Register 2 is zeroed for offset 24, and register 3 gets 0x004E0000
                            // minus 12648 for offset 4; word 1 goes to offset 0 as in the
                            // one-argument methods.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, 1);
                            ctx->SetS32(3, ctx->GetS32(3) + -12648);
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 24), (ulong)(ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(4)));
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(3)));
                            // The comparison uses register 16 from before the calls; the record
                            // and the zero word at offset 32 are complete before sub_003609C8 can
                            // read them.
                            bool isModeTwo = ctx->GetU64(16) == ctx->GetU64(2);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (uint)(ctx->GetU32(0)));
                            bool alreadyHandled = false;
                            if (!isModeTwo)
                            {
                                ctx->SetU64(31, 0x0035DBA4UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_003609C8(ctx, ram);
                                alreadyHandled = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                            }
                            if (!alreadyHandled)
                            {
                                ctx->SetU64(31, 0x0035DBB4UL);
                                sub_0047C2E0(ctx, ram);
                                ctx->SetS32(3, 33);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                            }
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x0035DBD0UL);
                                sub_0047C2E0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                // The word at offset 32 is forwarded only when nonzero, as in the
                                // other methods.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                            }
                            ctx->SetU64(31, 0x0035DBE0UL);
                            // Register 4 receives the 64-bit zero from offset 24 for sub_003580C8.
                            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                            sub_003580C8(ctx, ram);
                        }
                    }
                }
            }
        }
        else
        {
            // Global word of -1: returns the first call's result.
            ctx->SetFpuBits(0, ctx->GetFpuBits(22));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // FPU register 22, saved at offset 96, is restored along with 20 and 21 before the
        // 112-byte frame is released.
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes two floats, with FPU register 12 going to 21 and 13 going to 20, the reverse of
    /// sub_0035DAE0. It returns sub_0035EE20's result unless the global word is not -1,
    /// sub_00360C18 returns zero for both arguments, and the second argument equals 0.0; the first
    /// argument is never compared. The 128-byte frame also saves general register 17, which holds
    /// 0x004E0000 so the global word can be read again later.
    /// </summary>
    public static unsafe void sub_0035DC08(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0035DC08, ctx, ram)) return;
        // 0x0035DC08: addiu $29, $29, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0x0035DC0C: sw $21, 0x68($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104), (uint)(ctx->GetFpuBits(21)));
        // 0x0035DC10: sw $20, 0x60($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), (uint)(ctx->GetFpuBits(20)));
        // 0x0035DC14: mov.s $f21, $f12
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        // 0x0035DC18: mov.s $f20, $f13
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        // 0x0035DC1C: sd $17, 0x40($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), (ulong)(ctx->GetU64(17)));
        // 0x0035DC20: sd $16, 0x30($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)(ctx->GetU64(16)));
        // 0x0035DC24: sw $22, 0x70($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), (uint)(ctx->GetFpuBits(22)));
        // 0x0035DC28: sd $31, 0x50($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), (ulong)(ctx->GetU64(31)));
        // 0x0035DC2C: jal 0x0035EE20
        ctx->SetU64(31, 0x0035DC34UL);
        // 0x0035DC30: lui $17, 0x004E
        ctx->SetS32(17, 5111808);
        // Register 17 is set in the delay slot, before sub_0035EE20 runs, and serves directly as
        // the base for the global read that follows.
        sub_0035EE20(ctx, ram);
        // 0x0035DC34: lw $16, -0x3F28($17)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294955952)));
        // 0x0035DC38: addiu $2, $0, -0x1
        ctx->SetS32(2, -1);
        bool isMinusOne = ctx->GetU64(16) == ctx->GetU64(2);
        // Register 22 parks the fallback result, as in sub_0035DAE0.
        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
        if (!isMinusOne)
        {
            ctx->SetU64(31, 0x0035DC4CUL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // The second argument (register 20) is checked first here, then the first argument
            // (register 21).
            sub_00360C18(ctx, ram);
            bool firstCheckFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetFpuBits(0, ctx->GetFpuBits(22));
            if (!firstCheckFailed)
            {
                ctx->SetU64(31, 0x0035DC5CUL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                sub_00360C18(ctx, ram);
                bool secondCheckFailed = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetFpuBits(0, ctx->GetFpuBits(22));
                if (!secondCheckFailed)
                {
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(0));
                    // Only the second argument is tested against +0.0. For example, (3.0, 0.0)
                    // builds the record, while (3.0, 0.5) returns the first result.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                    bool notZero = !ctx->Cop1Condition;
                    ctx->SetS32(2, 5111808);
                    if (!notZero)
                    {
                        ctx->SetS32(3, 1);
                        // Record offset 4 gets 0x004E0000 minus 12640; offsets 0 and 32 get 1 and
                        // zero, as elsewhere.
                        ctx->SetS32(2, ctx->GetS32(2) + -12640);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(2)));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                        ctx->SetU64(31, 0x0035DC94UL);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (uint)(ctx->GetU32(0)));
                        // sub_003583B8 of the first argument goes to offset 8, and of the second
                        // argument to offset 16.
                        sub_003583B8(ctx, ram);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->SetU64(31, 0x0035DCA0UL);
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 8), (ulong)(ctx->GetU64(2)));
                        sub_003583B8(ctx, ram);
                        // Unlike the other methods, offset 24 is not fixed at zero. When the
                        // global word in register 16 is zero, it gets sub_003583B8 of the first
                        // argument again; otherwise it gets a 64-bit value read from a second
                        // global.
                        bool modeSet = !(ctx->GetU64(16) == ctx->GetU64(0));
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)(ctx->GetU64(2)));
                        if (!modeSet)
                        {
                            ctx->SetU64(31, 0x0035DCB0UL);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            sub_003583B8(ctx, ram);
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 24), (ulong)(ctx->GetU64(2)));
                        }
                        else
                        {
                            ctx->SetS32(2, 5111808);
                            // The second global's address is 0x004E0000 minus 12632, formed by
                            // unsigned wrap-around when the large constant is added.
                            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(2) + 4294954664)));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 24), (ulong)(ctx->GetU64(3)));
                        }
                        // The global word is read again through register 17 rather than reusing
                        // register 16, so the test against 2 sees any change made since the first
                        // read.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294955952)));
                        ctx->SetS32(2, 2);
                        bool alreadyHandled = false;
                        // A reread value of 2 skips sub_003609C8; any other value passes the
                        // record address to it.
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetU64(31, 0x0035DCDCUL);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003609C8(ctx, ram);
                            alreadyHandled = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        }
                        if (!alreadyHandled)
                        {
                            ctx->SetU64(31, 0x0035DCECUL);
                            sub_0047C2E0(ctx, ram);
                            ctx->SetS32(3, 33);
                            // Stores 33 through the address returned by sub_0047C2E0.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        }
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 0x0035DD08UL);
                            sub_0047C2E0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                        }
                        ctx->SetU64(31, 0x0035DD18UL);
                        // Register 4 carries the 64-bit word at offset 24, which in this method
                        // may be nonzero.
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                        sub_003580C8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetFpuBits(0, ctx->GetFpuBits(22));
                    }
                }
            }
        }
        else
        {
            // Global word of -1: returns the first call's result.
            ctx->SetFpuBits(0, ctx->GetFpuBits(22));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // Register 17 is restored along with 16; both were saved as full 64-bit values.
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // Releases the 128-byte frame.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
