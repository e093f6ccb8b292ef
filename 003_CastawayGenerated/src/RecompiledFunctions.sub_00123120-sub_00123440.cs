/*
 * Routines here run against an emulated CPU state and byte-addressed RAM. Each first asks
 * RuntimeDispatcher.CheckEntry whether to run, takes arguments from registers 4 to 7 (one also
 * from float register 12), and hands control back through OnReturn with register 31. Register 0
 * reads as zero, so "x + r0" is a plain copy and "r0 + r0" a clear. Most of them work on pairs of
 * 32-bit values laid out x at offset 0 and y at offset 4, often returning the output pointer in
 * register 2. One samples points along a segment and tests each through calls; another searches a
 * range of words; another adjusts a structure's range fields before passing it to three further
 * routines.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

/// <summary>
/// MIPS R5900 code translated to C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tests 11 points on the line from the pair at register 5 through the pair at register 6,
    /// calling three routines per point; returns 0 in register 2 as soon as sub_00247168 yields
    /// exactly 1, otherwise 1.
    /// </summary>
    public static void sub_00123120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1192224u, ctx, ram))
        {
            return;
        }
        // The 144-byte frame holds registers 16 to 18, float registers 20 and 21 and the return
        // address, all restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Register 17 is the step counter i, starting at zero; register 18 keeps the start pair's
        // address across the calls.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // F0 is built from two immediates; it clamps F12 from below and is then subtracted, so F20
        // is the amount by which F12 exceeds F0, or zero.
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->F[12] = Ps2Float.Max(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->F[20] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        // F21, the step added per counter value, is built the same way.
        ctx->SetS32(1, 1017315328);
        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
        // The delta (pair at register 6 minus pair at register 5) is kept at sp+0 and sp+4 so each
        // pass reloads it from the frame rather than relying on float registers across the calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4));
        bool loop;
        do
        {
            ctx->SetFpuBits(0, ctx->GetU32(17));
            // t = F20 + i * F21 after converting the integer counter to float; with i from 0 to 10
            // the points run from t = F20 to F20 + 10 * F21.
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            // The scaled delta goes to sp+32/36 and the point start + t*delta to sp+16/20; sp+16
            // is what sub_00123498 receives.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
            ctx->SetU64(31, 1192400ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
            sub_001DDAC0(ctx, ram);
            // The result of sub_001DDAC0 is kept in register 16 and becomes sub_00247168's first
            // argument, next to the sp+48 buffer that sub_00123498 was given first.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 1192416ul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_00123498(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1192428ul);
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            sub_00247168(ctx, ram);
            // XOR with 1 turns a result of exactly 1 into zero, ending the loop with 0 in register
            // 2; any other value continues. The counter is incremented on both paths.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool keepGoing = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            if (!keepGoing)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                break;
            }
            // Continues while the counter is below 11; on exhaustion register 2 is set to 1, the
            // value returned.
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 11L ? 1 : 0));
            loop = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
        } while (loop);
        // Register 2 is not touched while restoring, so the 0 or 1 decided in the loop reaches the
        // caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes to register 4's memory the pair at register 6 minus the pair at register 7, rescaled
    /// by a constant over its length when both the pair at register 6 and the difference are
    /// non-zero, and returns the register 4 pointer.
    /// </summary>
    public static void sub_00123230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1192496u, ctx, ram))
        {
            return;
        }
        // F4 becomes the squared length of the pair at register 6 itself, not of the difference;
        // F5 is set to zero from register 0's bits.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
        ctx->SetFpuBits(5, ctx->GetU32(0));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        // The guard is 0 < |pair|^2, so a zero pair at register 6 skips scaling and the plain
        // difference is written.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
        bool skip = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        if (!skip)
        {
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // A zero length also skips the division: pairs (3,4) and (3,4) give (0,0) unchanged;
            // pairs (3,4) and (0,0) give length 5 and both components are multiplied by the
            // constant over 5.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[5]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The quotient is computed once and applied to both components, overwriting the
                // difference at sp+0/4.
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            }
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a structure at register 4 and a value at register 5; reads the words at offsets 8 and
    /// 12 and a field at offset 564 of the object that offset 0 points to, calls sub_00463750,
    /// rewrites offset 12, then passes the structure to three routines.
    /// </summary>
    public static void sub_001232E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1192672u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 6 is cleared, so sub_00463750 receives zero as its third argument after the
        // words at offsets 8 and 12.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(17, ctx->GetS32(16) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Registers 21 and 20 hold offsets 8 and 12 as read before the call; register 17 points at
        // offset 8.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 1192748ul);
        // Register 18 stays live across all later calls and is passed to each of them.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 564u));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool loop;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                loop = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (loop);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        // New offset 12 = current offset 12 minus (old 12 - old 8). Example: entry values 0x100
        // and 0x120, with offset 12 at 0x118 after the call, give 0x118 - 0x20 = 0xF8.
        ctx->SetS32(3, ctx->GetS32(20) - ctx->GetS32(21));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 1192832ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        // sub_00114A68 and then sub_00114D48 each get (structure, register 18, incoming register
        // 5), after offset 12 has been written.
        sub_00114A68(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1192848ul);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00114D48(ctx, ram);
        // sub_001154F0 gets the word at offset 4, the incoming register 5, the address of offset
        // 8, and register 18.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1192868ul);
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001154F0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Converts the two signed 32-bit integers at register 6 to floats, multiplies each by one
    /// constant, writes them as a pair to register 4's memory and returns that pointer.
    /// </summary>
    public static void sub_001233C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1192904u, ctx, ram))
        {
            return;
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        // CvtSW reads the loaded bits as an integer, so the source words are integers; (2, -3)
        // becomes 2.0 and -3.0, each then scaled.
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2 if any 32-bit word from the address at offset 8 up to the address at
    /// offset 12 of the structure at register 4 equals register 5, and 1 otherwise, including for
    /// an empty range.
    /// </summary>
    public static void sub_00123400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1192960u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // Count = (end - start) >> 2, an arithmetic shift: a trailing partial word is ignored and
        // end before start gives a negative count, handled as empty. Example: 0x1000 to 0x100E
        // gives 14 >> 2 = 3 words.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(4, ctx->GetS32(2) >> 2);
        bool empty = ctx->GetS64(4) <= 0L;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!empty)
        {
            bool loop;
            do
            {
                // Each word is sign-extended to 64 bits and compared with all of register 5, so a
                // match needs register 5 to hold the same sign-extended value.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool differs = ctx->GetU64(2) != ctx->GetU64(5);
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                // The first match returns 0 at once; scanning otherwise advances 4 bytes while the
                // index is below the count.
                if (!differs)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(4) ? 1 : 0));
                loop = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (loop);
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at register 4 and a fixed word, the sum of two immediates, at register 4 +
    /// 4, then returns register 4 in register 2.
    /// </summary>
    public static void sub_00123440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1193024u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 4849664);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 31392);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
