/*
 * Five routines that run against the emulated CPU state in CpuContext and guest memory in ram.
 * Every routine begins with the dispatcher entry check and ends by handing register 31 to
 * OnReturn. Two routines update float blocks in place: one rotates the first two floats of four
 * 16-byte rows, and the other adds a three-float vector at offsets 48–56. A third returns the
 * largest per-column sum of a helper's results, and a fourth writes three derived values through
 * pointer arguments. Routines that make calls open a stack frame by lowering register 29, save
 * register 31 and the registers they need across calls, and restore them before returning.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points at four rows spaced 16 bytes apart, and f12 is the input to both helper
    /// calls. With A as the first helper's result and B as the second's, each row's pair (x at +0,
    /// y at +4) becomes (x*B − y*A, x*A + y*B). For example, A=1 and B=0 turn (1,0) into (0,1),
    /// while A=0 and B=1 leave the rows unchanged. Register 2 returns the block pointer.
    /// </summary>
    public static void sub_003DBCF0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped; every routine here opens the
        // same way.
        if (RuntimeDispatcher.CheckEntry(0x3DBCF0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // f21 keeps the argument so that f12 can be set back to it before the second call.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Register 31 gets the fixed value that the callee will pass to OnReturn. The caller's own
        // value was just saved at frame offset 0 and is reloaded before this routine returns.
        ctx->SetU64(31, 4046096UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        sub_0035D7F0(ctx, ram);
        // f20 now holds A across the second call, which leaves B in f0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4046108UL);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // Holding −A in f1 turns each "− y*A" term into a multiply followed by an add.
        ctx->F[1] = Ps2Float.Neg(ctx->F[20]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->F[11] = Ps2Float.Mul(ctx->F[16], ctx->F[20]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->F[9] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->F[13] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        ctx->F[14] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[10] = Ps2Float.Mul(ctx->F[16], ctx->F[20]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->F[15] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[16], ctx->F[20]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[20] = Ps2Float.Mul(ctx->F[16], ctx->F[20]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[15]);
        ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[2]);
        ctx->F[11] = Ps2Float.Add(ctx->F[11], ctx->F[13]);
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[3]);
        // All loads from the block came before this first store, so every new value is computed
        // from the original entries.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(20));
        ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[14]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(9));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(11));
        ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(7));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Adds the three floats at register 5 (+0, +4, +8) onto the floats at offsets 48, 52 and 56 of
    /// the block at register 4. For example, (1,2,3) plus (0.5,0,−1) gives (1.5,2,2). Register 2
    /// returns register 4, and no frame is needed because nothing is called.
    /// </summary>
    public static void sub_003DBDE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DBDE0, ctx, ram)) return;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetFpuBits(2));
        // f0 is reused for the third input only after the first sum has been stored.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetFpuBits(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// For each column i from 0 to 2, sums the helper's results for the floats at register 4 + 4i,
    /// +16 and +32, and returns the largest sum in f0. For example, column sums of 4, 6 and 5 give
    /// 6. The maximum starts at 0.0, so if every column sum is 0 or less the result is 0.0.
    /// </summary>
    public static void sub_003DBE18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DBE18, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 16–19, f20 and f21 hold the loop state across the helper calls, so they are
        // saved here and reloaded at exit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
        // Register 0 reads as zero, so this sets f21 to 0.0f.
        ctx->SetFpuBits(21, ctx->GetU32(0));
        ctx->SetS32(2, (int)(ctx->GetU32(3)) << 2);
        while (true) {
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(18, ctx->GetS32(3) + 1);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
            // Starting the counter at 2 gives three passes: it drops to 1, 0 and then −1, and the
            // loop stops once it is negative.
            ctx->SetS32(17, 2);
            do {
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetU64(31, 4046440UL);
                // Steps 16 bytes to the same column in the next row.
                ctx->SetS32(16, ctx->GetS32(16) + 16);
                sub_0035D6E8(ctx, ram);
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            } while(ctx->GetS64(17) >= 0);
            // Only a strictly larger column sum replaces the running maximum.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
            if (ctx->Cop1Condition) {
                ctx->SetFpuBits(21, ctx->GetFpuBits(20));
            }
            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
            // The outer loop ends once the next column index reaches 3; otherwise register 2
            // becomes that column's byte offset, 4*i.
            ctx->SetU64(2, ((ctx->GetS64(3) < 3L) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)(ctx->GetU32(3)) << 2);
        }
        ctx->SetFpuBits(0, ctx->GetFpuBits(21));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads floats at offsets 4, 20, 32, 36 and 40 of the block at register 4 and makes three
    /// helper calls with inputs in f12 and f13. The results go through the pointers in registers 5,
    /// 6 and 7. The first stores helper(m32, m40) unchanged, the second stores −helper(m36,
    /// sqrt(m32² + m40²)), and the third stores −helper(−m4, m20). For example, m32=3 and m40=4
    /// pass 5 as f13 in the second call.
    /// </summary>
    public static void sub_003DBEB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DBEB8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // The four arguments move into registers 16–19, which this routine saves on its frame and
        // keeps live across its calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
 ctx->SetU64(31, 4046572UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
sub_0035DAE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetFpuBits(0));
        // Offsets 32 and 40 are loaded again from memory instead of reusing f12 and f13 from
        // before the call.
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[13]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[0]);
        ctx->F[13] = Ps2Float.Sqrt(ctx->F[13]);
 ctx->SetU64(31, 4046616UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
sub_0035DAE0(ctx, ram);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
 ctx->SetU64(31, 4046640UL);
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
sub_0035DAE0(ctx, ram);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // This store has to come before register 19 is reloaded from the frame, because that
        // reload replaces the output pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0u, ctx->GetFpuBits(0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_003CAFC0 with a stack area and the original register 4, then sub_003CB1D0 with the
    /// same stack area and the original register 5. Both calls get the same address, so whatever
    /// the first call leaves there is in place for the second.
    /// </summary>
    public static void sub_003DBF58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DBF58, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // The original register 5 is kept in register 16 for the second call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 4 has to be copied into register 5 before the stack pointer overwrites register
        // 4.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
 ctx->SetU64(31, 4046708UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
sub_003CAFC0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
 ctx->SetU64(31, 4046720UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
sub_003CB1D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
