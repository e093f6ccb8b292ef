/*
 * Recompiled MIPS routines that work directly on the emulated CPU registers in ctx and the guest
 * memory in ram, so arguments and results pass through those registers rather than C# parameters.
 * sub_00332C40 builds a stack frame and takes a record pointer from register 5. It then fills
 * fields of that record from a scaled global value, constants and two helper calls, choosing
 * blocks by the count word at record offset 240. It saves and later restores registers 16, 17 and
 * 31 and FPU registers 20 to 26, because it uses them across calls to sub_0035D600 and
 * sub_0035D7F0. sub_00332F78 only moves the stack pointer and hands control to sub_00332F80.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled MIPS R5900 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00332C40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before touching the stack pointer or
        // memory, so nothing below runs for that entry.
        if (RuntimeDispatcher.CheckEntry(0x00332C40, ctx, ram)) { return; }
        // Reserves a 112-byte frame. For example, with register 29 at 4096 on entry, the return
        // address lands at 3984, register 17 at 4000, register 16 at 4016, and FPU registers 20
        // through 26 at 4032 to 4080 in steps of 8.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        // Upper half of a global address; the word at this base plus 19584 is read below and used
        // as a pointer.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(26));
        // Adding register 0, which always reads zero on MIPS, makes this a plain copy: register 16
        // holds the record pointer passed in register 5 for the rest of the method, and every
        // field offset below is relative to it.
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(25));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 19584)));
        // A 32-bit float bit pattern is built in two steps, the high half by SetS32 and the low 16
        // bits by the OR. It is then moved raw into an FPU register with no integer-to-float
        // conversion, and the same pattern repeats for every constant below.
        ctx->SetS32(1, 1015939072);
        ctx->SetU64(1, ((ctx->GetU64(1) | 64054)));
        ctx->SetFpuBits(1, (ctx->GetU32(1)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1804));
        // Count word at record offset 240; it selects which of the blocks below run.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 240)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetS32(1, 1061748736);
        ctx->SetU64(1, ((ctx->GetU64(1) | 4060)));
        ctx->SetFpuBits(26, (ctx->GetU32(1)));
        // Compares the full 64-bit register, and the loaded word was sign-extended by SetS32, so a
        // negative count takes the else branch.
        bool isNonPositive = ctx->GetS64(17) <= (long)0;
        // F25 holds the negated scaled global value and F26 a constant. Both sit in saved FPU
        // registers so they stay valid across the helper calls in both later blocks, which use
        // their sum and their difference as the argument.
        ctx->F[25] = Ps2Float.Neg(ctx->F[0]);
        if (!isNonPositive)
        {
            // Positive count: each float at offsets 16, 20 and 24 is scaled by a constant and then
            // raised to at least a constant floor with Max. The results are left in F23, F24 and
            // F22 for the shared stores after the branch.
            ctx->SetS32(1, 1069547520);
            ctx->SetFpuBits(4, (ctx->GetU32(1)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(1, 1070333952);
            ctx->SetU64(1, ((ctx->GetU64(1) | 52429)));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->F[23] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[24] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
            ctx->SetS32(1, 1060306944);
            ctx->SetU64(1, ((ctx->GetU64(1) | 13107)));
            ctx->SetFpuBits(1, (ctx->GetU32(1)));
            ctx->F[22] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->SetS32(1, 1061945344);
            ctx->SetU64(1, ((ctx->GetU64(1) | 52429)));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->F[24] = Ps2Float.Max(ctx->F[24], ctx->F[1]);
            ctx->F[23] = Ps2Float.Max(ctx->F[23], ctx->F[0]);
            ctx->F[22] = Ps2Float.Max(ctx->F[22], ctx->F[1]);
        }
        else
        {
            // Zero or negative count: F23, F24 and F22 get fixed constants, with F24 copying F22.
            // A vector based at offset 28 is then rebuilt from the two helper results for the
            // argument F25 plus F26.
            ctx->F[20] = Ps2Float.Add(ctx->F[25], ctx->F[26]);
            ctx->SetS32(1, 1060306944);
            ctx->SetU64(1, ((ctx->GetU64(1) | 13107)));
            ctx->SetFpuBits(22, (ctx->GetU32(1)));
            ctx->SetS32(1, 1061945344);
            ctx->SetU64(1, ((ctx->GetU64(1) | 52429)));
            ctx->SetFpuBits(23, (ctx->GetU32(1)));
            ctx->SetFpuBits(24, ctx->GetFpuBits(22));
            // Register 31 is set to the continuation address before each direct call, as a MIPS
            // jump-and-link would. The argument goes in F12 and the result returns in F0, so F0 is
            // copied to F21 before the second call overwrites it.
            ctx->SetU64(31, 3353888);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D600(ctx, ram);
            ctx->SetFpuBits(21, (ctx->GetFpuBits(0)));
            ctx->SetU64(31, 3353900);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D7F0(ctx, ram);
            ctx->SetFpuBits(3, (ctx->GetFpuBits(0)));
            // The first helper result goes to offset 32, the second to offset 28 and a constant to
            // offset 36, giving three consecutive floats based at offset 28.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetFpuBits(21));
            ctx->SetS32(1, -1102315520);
            ctx->SetU64(1, ((ctx->GetU64(1) | 52429)));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->SetS32(2, (ctx->GetS32(16) + 28));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetFpuBits(3));
            // Length of the three floats at offsets 28, 32 and 36: register 2 points at offset 28,
            // so plus 4 and plus 8 reach the other two.
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F0 becomes zero from register 0, so the comparison detects a zero-length vector;
            // division happens only for a nonzero length.
            ctx->SetFpuBits(0, (ctx->GetU32(0)));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, (ctx->GetU32(1)));
                // Divides the constant in F2 by the length and multiplies each component by that
                // quotient. For example, components 3, 0 and 4 give length 5, so each is scaled by
                // the constant over 5.
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
            }
        }
        // These three stores serve both branches above: whichever branch ran left the values for
        // offsets 16, 20 and 24 in F23, F24 and F22.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetFpuBits(23));
        // Register 2 is 1 when the count is below 2, so isBelowTwo, a comparison with zero, is
        // true for counts of 2 or more. The negated test therefore runs the block only for counts
        // under 2.
        ctx->SetU64(2, ((ctx->GetS64(17) < (long)2) ? (ulong)1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetFpuBits(24));
        bool isBelowTwo = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetFpuBits(22));
        if (!isBelowTwo)
        {
            // Same vector rebuild as the zero-or-negative path, but for the floats at offsets 52,
            // 56 and 60 and with the argument F25 minus F26.
            ctx->F[20] = Ps2Float.Sub(ctx->F[25], ctx->F[26]);
            ctx->SetU64(31, 3354076);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D600(ctx, ram);
            ctx->SetFpuBits(21, (ctx->GetFpuBits(0)));
            ctx->SetU64(31, 3354088);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D7F0(ctx, ram);
            ctx->SetFpuBits(3, (ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetFpuBits(21));
            ctx->SetS32(1, -1102315520);
            ctx->SetU64(1, ((ctx->GetU64(1) | 52429)));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->SetS32(2, (ctx->GetS32(16) + 52));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetFpuBits(3));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->SetFpuBits(0, (ctx->GetU32(0)));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, (ctx->GetU32(1)));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
            }
        }
        // Offsets 40, 44 and 48 are written on every path that reaches here, with 40 and 48
        // sharing one constant.
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ((ctx->GetU64(1) | 13107)));
        ctx->SetFpuBits(1, (ctx->GetU32(1)));
        ctx->SetS32(1, 1061945344);
        ctx->SetU64(1, ((ctx->GetU64(1) | 52429)));
        ctx->SetFpuBits(0, (ctx->GetU32(1)));
        // The count is read again from memory here rather than taken from register 17.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetFpuBits(1));
        // As before, isBelowThree is true for counts of 3 or more, so the block runs only when the
        // count is under 3 and ends by storing 3 at offset 240.
        ctx->SetU64(2, ((ctx->GetS64(2) < (long)3) ? (ulong)1 : 0));
        bool isBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetFpuBits(1));
        if (!isBelowThree)
        {
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ((ctx->GetU64(1) | 39322)));
            ctx->SetFpuBits(1, (ctx->GetU32(1)));
            ctx->SetS32(2, (ctx->GetS32(16) + 76));
            ctx->SetS32(1, 1058603008);
            ctx->SetU64(1, ((ctx->GetU64(1) | 39322)));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, (ctx->GetU32(1)));
            // Fills offsets 64 through 84 with constants and zeros. Offsets 76 and 80 take
            // register 0, so rereading offset 76 into F3 yields the zero used in the comparison.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetFpuBits(2));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
            // Only the floats at offsets 80 and 84 enter the length, and only those two are
            // rescaled; offset 76 stays zero.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                // Both paths set register 2 to 3, so the count becomes 3 whether or not the pair
                // was rescaled.
                ctx->SetS32(2, 3);
            }
            else
            {
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
                ctx->SetS32(2, 3);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetU32(2));
        }
        // Restores the saved registers from the same frame offsets used on entry, then releases
        // the 112 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        
        // Control leaves through OnReturn with the restored register 31, the return address the
        // caller supplied.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Releases 448 bytes of stack by raising register 29 and continues in sub_00332F80 without
    /// changing register 31, so that routine sees the return address this method was entered with.
    /// </summary>
    public static unsafe void sub_00332F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00332F78, ctx, ram)) { return; }
        ctx->SetS32(29, (ctx->GetS32(29) + 448));
        sub_00332F80(ctx, ram);
        return;
    }
};
