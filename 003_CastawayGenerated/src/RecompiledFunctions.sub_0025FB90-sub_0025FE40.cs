/*
 * Two routines run against an emulated MIPS register context and platform memory; each opens a
 * stack frame, saves the callee-saved registers it uses, does its work, restores them and returns
 * through the runtime dispatcher to the address reloaded into register 31. The first passes one
 * float, read through its third argument, to two helpers, then uses its second argument as a
 * selector (0, 1 or 2) to lay out four 16-byte rows of floats on its frame, hands any other
 * selector to a separate helper, and finally calls a routine with its first argument and the frame
 * block. The second reads two floats through its pointer argument, runs each through a helper,
 * scales both by one constant and sorts the pair into one of eight codes returned in register 2.
 * Before each nested call, register 31 is set to the address to resume at.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6 and are copied into saved registers 18, 17 and 16
    /// so they survive the nested calls; register 2 ends up holding the first argument.
    /// </summary>
    public static void sub_0025FB90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, nothing else runs,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0025FB90, ctx, ram)) return;
        // Adding 0xFFFFFF60 moves the stack pointer down by 160 bytes; the matching add of 0xa0
        // just before the return must stay equal to it, or the caller's stack pointer is left
        // wrong.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF60)));
        // Saved registers 16 to 18 are stored as full 128-bit vectors at sp+0x80, 0x70 and 0x60,
        // float register 20 at sp+0x90 and the return address at sp+0x50; the epilogue reads them
        // back from the same offsets.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70), ctx->GetVec(17));
        // Register 0 is the MIPS zero register, so adding it makes this and the next two register
        // writes plain copies.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), (ctx->GetU64(31)));
        ctx->SetU64(31, 0x0025FBBC);
        // The float at the address in the third argument is the single input to both helpers; it
        // is loaded into float register 12 again after the first call, as that call may have
        // overwritten it.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 0x0025FBC8);
        // The first helper's result is kept in float register 20, which is saved in the prologue,
        // so it outlives the second call; the second result is moved into float register 5 just
        // after.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        sub_0035D7F0(ctx, ram);
        ctx->SetS32(2, 1);
        // Selector 1 is tested first; selectors 0 and 2 are tested in the else branch below, and
        // every other value falls to the helper call.
        bool isOne = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetFpuBits(5, ctx->GetFpuBits(0));
        bool stored = true;
        if (isOne)
        {
            // Storing register 0 to sp+0x44 and loading it back leaves float register 2 holding
            // zero bits, used for every zero cell of the rows.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Neg(ctx->F[5]);
            // This constant bit pattern goes into float register 3 and is placed on the diagonal
            // cells that take neither helper result.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // Rows sit at sp, sp+0x10, sp+0x20 and sp+0x30, with registers 2, 3 and 4 pointing at
            // the last three; sp+0x40 to sp+0x4c is a scratch row staged before each copy.
            ctx->SetS32(5, ctx->GetS32(29) + 0x40);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
            ctx->SetS32(2, ctx->GetS32(29) + 0x10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(0));
            ctx->SetS32(3, ctx->GetS32(29) + 0x20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(29) + 0x30);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
            // With selector 1 the rows come out as [first, 0, -second, 0], [0, constant, 0, 0],
            // [second, 0, first, 0], then [0, 0, 0, constant] once the shared tail below finishes
            // the last row.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x4), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x8), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0xc), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x4), ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x8), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xc), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0xc), ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetFpuBits(0));
        }
        else
        {
            // The set-on-less-than is signed, so negative selectors make this 1 as well; they fail
            // the equality test with zero and end in the fallback branch.
            ctx->SetU64(2, ((ctx->GetS64(17) < 2) ? 1u : 0u));
            bool isBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 2 is reused as the value 2 for the selector-2 test below, after the
            // less-than result has been captured in isBelowTwo.
            ctx->SetS32(2, 2);
            if (isBelowTwo && ctx->GetU64(17) == ctx->GetU64(0))
            {
                // With selector 0 the rows come out as [constant, 0, 0, 0], [0, first, second, 0],
                // [0, -second, first, 0] and [0, 0, 0, constant], the constant now held in float
                // register 4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(29) + 0x10);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Neg(ctx->F[5]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
                ctx->SetS32(3, ctx->GetS32(29) + 0x20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(5));
                ctx->SetS32(4, ctx->GetS32(29) + 0x30);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4), ctx->GetFpuBits(20));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x8), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0xc), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x4), ctx->GetFpuBits(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x8), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xc), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(2));
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetFpuBits(0));
                // Scratch cell sp+0x4c holds the constant here so the shared tail copies it into
                // the last cell of the fourth row.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(4));
            }
            else if (!isBelowTwo && ctx->GetU64(17) == ctx->GetU64(2))
            {
                // With selector 2 the rows come out as [first, second, 0, 0], [-second, first, 0,
                // 0], [0, 0, constant, 0] and [0, 0, 0, constant].
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Neg(ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(20));
                ctx->SetS32(2, ctx->GetS32(29) + 0x10);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
                ctx->SetS32(5, ctx->GetS32(29) + 0x40);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(0));
                ctx->SetS32(3, ctx->GetS32(29) + 0x20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(2));
                ctx->SetS32(4, ctx->GetS32(29) + 0x30);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4), ctx->GetFpuBits(20));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x8), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0xc), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x8), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x4), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x8), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xc), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0xc), ctx->GetFpuBits(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
            }
            else
            {
                // No rows are written by this routine for this selector; the helper below receives
                // the frame base instead.
                stored = false;
            }
        }
        // The shared tail completes the fourth row and depends on each branch leaving register 4
        // at sp+0x30, float register 1 at zero and scratch cells sp+0x48 and sp+0x4c holding the
        // row's last two values.
        if (stored)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x4), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0xc), ctx->GetFpuBits(1));
        }
        else
        {
            // The frame base is passed as the first argument; its contents then go to the next
            // call just as the built rows would.
            ctx->SetU64(31, 0x0025FE10);
            ctx->SetU64(4, ctx->GetU64(29) + (ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
        }
        // The original first argument and the frame block at sp become the two arguments of this
        // call.
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0025FE1C);
        ctx->SetU64(5, ctx->GetU64(29) + (ctx->GetU64(0)));
        sub_0011D0B8(ctx, ram);
        // The first argument is handed back in register 2 as the return value.
        ctx->SetU64(2, ctx->GetU64(18) + (ctx->GetU64(0)));
        // Restores mirror the prologue offsets; register 31 is reloaded before the stack pointer
        // is raised, since both reads use the current frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetS32(29, (ctx->GetS32(29) + 0xa0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a code from 0 to 7 in register 2, chosen by where two scaled helper results fall
    /// against fixed thresholds.
    /// </summary>
    public static void sub_0025FE40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025FE40, ctx, ram)) return;
        // Opens a 48-byte frame (0xFFFFFFD0 is -0x30), undone by the add of 0x30 before the
        // return.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28, ctx->GetFpuBits(21));
        // Register 4 holds a pointer to two consecutive floats at offsets 0 and 4, and is kept in
        // saved register 16 across the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ctx->GetU64(31)));
        // The upper half comes from the load and the OR fills in the low bits; the combined
        // pattern becomes the scale factor in float register 20.
        ctx->SetS32(1, 1113915392);
        ctx->SetU64(1, ctx->GetU64(1) | 0x2EE0);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(31, 0x0025FE6C);
        // The float at offset 0 goes to the first helper and the float at offset 4 to the second.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_0035D8E0(ctx, ram);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4)));
        ctx->SetU64(31, 0x0025FE78);
        // The first result is scaled into float register 21 before the second call, since float
        // register 0 is overwritten by that call.
        ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        sub_0035D9E0(ctx, ram);
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetS32(1, 1102315520);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Float register 21 is compared against up to four thresholds in turn, each reached only
        // when it is not below the earlier ones; float register 1 then splits most ranges in two.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
        bool firstBelow = ctx->Cop1Condition;
        // Code 6 is preset and kept when the first comparison holds.
        ctx->SetS32(2, 6);
        if (!firstBelow)
        {
            ctx->SetS32(1, 1116143616);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                // Within the second range the code is 5 when float register 1 is below the
                // constant 0xC1B40000, otherwise 7.
                ctx->SetS32(1, unchecked((int)0xC1B40000));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool secondBelow = ctx->Cop1Condition;
                ctx->SetS32(2, 5);
                if (!secondBelow)
                {
                    ctx->SetS32(2, 7);
                }
            }
            else
            {
                ctx->SetS32(1, 1122041856);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    // Within the third range float register 1 is compared against zero bits from
                    // register 0: below gives 4, otherwise code 0 from adding register 0 to
                    // itself.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool secondBelow = ctx->Cop1Condition;
                    ctx->SetS32(2, 4);
                    if (!secondBelow)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetS32(1, 1125974016);
                    ctx->SetU64(1, ctx->GetU64(1) | 0x8000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                    bool lastBelow = ctx->Cop1Condition;
                    // Code 2 is preset for values not below the fourth threshold; below it, the
                    // code is 3 when float register 1 is below 0xC1B40000 and 1 otherwise.
                    ctx->SetS32(2, 2);
                    if (lastBelow)
                    {
                        ctx->SetS32(1, unchecked((int)0xC1B40000));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool secondBelow = ctx->Cop1Condition;
                        ctx->SetS32(2, 3);
                        if (!secondBelow)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                }
            }
        }
        // Cop1Condition still holds the last comparison made when the routine returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
