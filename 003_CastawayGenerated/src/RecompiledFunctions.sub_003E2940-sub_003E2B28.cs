/*
 * Two guest routines work on an emulated register file (ctx) and a flat guest memory (ram). The
 * first advances a small state machine kept in an object's words at +308 and +312 and drives calls
 * through function tables. The second fills in an object passed in register 4 and a block of
 * global words. Both reserve 48 bytes below register 29, save registers 16, 17 and 31 there,
 * restore them at the end and pass register 31 to RuntimeDispatcher.OnReturn. Arguments go in
 * registers 4 to 7, results come back in register 2, and the code treats register 0 as zero for
 * moves, tests and clearing fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Steps the object passed in register 4 from its current state at +308 toward the requested
    /// state at +312. If the current state is 2 and the request differs, it first calls a teardown
    /// sequence. A request of 1 then calls sub_004127D8, which sets up +316; the request becomes 2
    /// on success or 0 on failure. Per-step table calls run after that. Example: with +308=2,
    /// +312=1 and sub_004127D8 returning nonzero, the teardown runs and then setup, and both words
    /// end as 2.
    /// </summary>
    public static unsafe void sub_003E2940(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, prologue included, so no registers are
        // saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x003E2940, ctx, ram)) return;

        // Frame layout: register 31 at +0, register 17 at +16 and register 16 at +32, each 128-bit
        // slot holding a full vector register.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308u));
        // Register 17 is saved in the frame, so this base stays valid across calls; the pointer at
        // base+1800 is read again after calls rather than kept in register 5.
        ctx->SetS32(17, 4849664);
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
            // The comparison is captured before register 2 is reused as a base address on the next
            // line.
            bool pendingMatches = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(2, 4849664);
            if (!pendingMatches)
            {
                // Indirect-call pattern used throughout: a table entry holds a signed 16-bit
                // adjustment followed by a 32-bit target. The adjustment is added to the object
                // pointer to form register 4, and the call goes to the target.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u)));
                ctx->SetU64(31, 4073864ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                // Register 5 is loaded before the test so the table call below has it either way;
                // inside the branch it is reloaded because the calls may overwrite it.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // Teardown of a nonzero +316: sub_00454D88 gets it in register 4, then
                    // sub_0040DFA0 gets an address from base 5832704, the value itself and 1.
                    // After that +316 is cleared.
                    ctx->SetU64(31, 4073884ul);
                    sub_00454D88(ctx, ram);
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                    ctx->SetS32(4, (ctx->GetS32(4) + -13192));
                    ctx->SetU64(31, 4073904ul);
                    ctx->SetS32(6, 1);
                    sub_0040DFA0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316u, ctx->GetU32(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52u)));
                ctx->SetU64(31, 4073932ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // The word at +32 of the object points to its own table; its entries are called
                // with the object pointer, adjusted, in register 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44u)));
                ctx->SetU64(31, 4073952ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
        }

        // If the block below is skipped, this is the value later written to +308.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
        ctx->SetS32(2, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76u)));
            ctx->SetU64(31, 4073996ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 32u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 36u)));
            ctx->SetU64(31, 4074016ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            // sub_004127D8 receives an address built from base 5832704, the word at +320 and two
            // zero arguments; its result in register 2 becomes the new +316.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
            ctx->SetS32(4, (ctx->GetS32(4) + -13192));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4074040ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316u, ctx->GetU32(2));
            // On a nonzero result, the table call at +40 runs on the +1800 object and sub_00454D50
            // gets +316, +324 and +328. The request then advances to 2; on zero it drops to 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44u)));
                ctx->SetU64(31, 4074072ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 324u));
                ctx->SetU64(31, 4074088ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 328u));
                sub_00454D50(ctx, ram);
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(0));
            }
            // +320 is cleared on both outcomes, so a later setup has to store it again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetU32(0));
            // Both values are read again because the calls above may have changed memory and
            // registers.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
        }

        // The request, as it stands after any setup, becomes the current state, so +308 ends equal
        // to +312 at this point.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 56u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60u)));
        ctx->SetU64(31, 4074140ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
        // Register 2 is reloaded in both branches because sub_00454DC8 may overwrite it.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        else
        {
            ctx->SetU64(31, 4074160ul);
            sub_00454DC8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 176u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 180u)));
        ctx->SetU64(31, 4074180ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 64u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68u)));
        ctx->SetU64(31, 4074204ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 184u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 188u)));
        ctx->SetU64(31, 4074224ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
        // With a nonzero +316, sub_00454E00 is asked about it, and a nonzero answer clears the
        // request at +312. +308 keeps its value until the next pass copies it.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4074244ul);
            sub_00454E00(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(0));
            }
        }
        ctx->SetU64(31, 4074260ul);
        // sub_003DF2F0 is the last call, made before the saved registers are restored.
        sub_003DF2F0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills in the object passed in register 4, kept in register 17, and returns the same pointer
    /// in register 2. Its sub-object at +36 is set up through two calls, and a block of global
    /// words is set to fixed values.
    /// </summary>
    public static unsafe void sub_003E2B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2B28, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Word 0 gets one address before sub_003DA828 runs with the object in register 4 and 5 in
        // register 5. Word 0 is overwritten with a second address after that call, so the order of
        // these stores matters.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, (ctx->GetS32(2) + -5232));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(5, 5);
        ctx->SetU64(31, 4074320ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
        sub_003DA828(ctx, ram);
        // Register 16 holds object+36 across both following calls, which take it as their first
        // argument.
        ctx->SetS32(16, (ctx->GetS32(17) + 36));
        ctx->SetS32(2, 5242880);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (ctx->GetS32(2) + -2808));
        ctx->SetU64(31, 4074344ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
        sub_003E1D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 4074360ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_003E1E38 gets the sub-object, 2 and 0.
        sub_003E1E38(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1592u));
        ctx->SetS32(5, 5767168);
        // Words +4 and +8 are cleared and +12 is set to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        ctx->SetS32(1, 1015545856);
        ctx->SetU64(1, ctx->GetU64(1) | 34953ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
        if (ctx->GetU64(4) == ctx->GetU64(3))
        {
            ctx->SetS32(1, 1017315328);
            ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }
        // The large unsigned offset wraps in 32-bit addition, so this stores at 5767168 − 19756.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294947540u, ctx->GetFpuBits(0));
        ctx->SetS32(4, 5767168);
        ctx->SetU64(31, 4074436ul);
        ctx->SetS32(4, (ctx->GetS32(4) + -20272));
        sub_003DB680(ctx, ram);
        // FPU register 1 gets a fixed bit pattern and FPU register 0 gets register 0's value,
        // zero, for the stores below.
        ctx->SetS32(9, 5767168);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, (ctx->GetS32(9) + -20176));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(7, (ctx->GetS32(3) + 24));
        ctx->SetS32(5, 5767168);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(1));
        ctx->SetS32(4, (ctx->GetS32(5) + -20208));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294947088u, ctx->GetFpuBits(0));
        ctx->SetS32(6, 5767168);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(1));
        ctx->SetS32(8, (ctx->GetS32(6) + -20192));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(0));
        ctx->SetS32(10, (ctx->GetS32(3) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294947104u, ctx->GetFpuBits(0));
        // The object pointer is placed in register 2 as the return value.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4294947120u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(1));
        // Word +32 is cleared last.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
