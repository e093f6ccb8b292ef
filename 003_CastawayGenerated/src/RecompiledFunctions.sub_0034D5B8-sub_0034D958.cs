/*
 * Each method runs one guest routine against the shared CpuContext register file and the emulated
 * RAM reached through Ps2Memory, so arguments arrive in registers 4 to 7 and results leave in
 * register 2. Register 29 is the stack pointer: callers that make further calls grow it, save
 * register 31 and any callee-saved registers they use, and restore them in reverse before leaving.
 * Every method first asks RuntimeDispatcher.CheckEntry and returns at once if it answers true, and
 * it ends by handing register 31 to RuntimeDispatcher.OnReturn. Before each direct call, register
 * 31 is loaded with the address to return to. The routines here set up objects with fixed field
 * offsets, test a point against an object's bounds and map a 32-bit key to a small index.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static recompiled functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Clears the object at register 4, stamps a word at offset 4, calls sub_0034D670 and returns
    /// the same object pointer in register 2. A 32-byte frame holds register 31 at offset 0 and the
    /// 128-bit register 16 at offset 16.
    /// </summary>
    public static void sub_0034D5B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D5B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // The word stored at offset 4 is 0x4E0000 + (-18360), that is 0x4DB848; it is split over
        // two steps because one immediate holds only the upper half.
        ctx->SetS32(2, 0x4E0000);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + (-18360));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Adding register 0, which the code uses as the zero register, makes this a plain copy:
        // register 16 keeps the object pointer across the call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Zeroes the words at offsets 0, 8 and 16 through 44; offset 4 is skipped because it
        // receives the stamped value.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 44u, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)(3462656));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4u, ctx->GetU32(2));
        sub_0034D670(ctx, ram);
        // The object pointer saved in register 16 becomes the return value, since the callee is
        // free to change register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stamps offset 4 of the object in register 4 twice, first with 0x4DB848 and after
    /// sub_0034D678 with 0x4E0000 + (-15960), that is 0x4DC1A8. If bit 0 of the flag in register 5
    /// is set, it then passes the object to sub_003C0480. A 48-byte frame saves registers 17 and 16
    /// and the return address.
    /// </summary>
    public static void sub_0034D618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D618, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        ctx->SetS32(2, 0x4E0000);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + (-18360));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // The flag is held in callee-saved register 16 so it survives the call to sub_0034D678.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(3462720));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 4u, ctx->GetU32(2));
        sub_0034D678(ctx, ram);
        ctx->SetS32(2, 0x4E0000);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + (-15960));
        // The zero test is taken before the store below, and the store runs on both paths, so the
        // second stamp is written whether or not sub_003C0480 is called.
        bool s0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 4u, ctx->GetU32(2));
        if (!s0) {
            ctx->SetU64(31, (ulong)(3462748));
            // The object pointer is passed back in register 4 because sub_0034D678 may have
            // changed the argument registers.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Does no work beyond the dispatcher entry check and the return, so a caller's registers reach
    /// its return unchanged.
    /// </summary>
    public static void sub_0034D670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D670, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Like sub_0034D670, only checks entry and returns, leaving every register as the caller set
    /// it.
    /// </summary>
    public static void sub_0034D678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D678, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_00339300 with the caller's argument registers passed through untouched, using a
    /// 16-byte frame only to keep register 31 across the call.
    /// </summary>
    public static void sub_0034D680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D680, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(3462800));
        sub_00339300(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in register 2 if a point (register 5, register 6, register 7) passes a weighted
    /// test against the object in register 4, otherwise 0. If the word read from 0x510000 + 20136
    /// is zero, or the word at offset 4 of what it points to is zero, the result is 0 before any
    /// float work. The three offset fields at 20, 28 and 36 are added to the point, scaled, sorted
    /// and combined, and the sum is compared with a fixed bound.
    /// </summary>
    public static void sub_0034D6A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D6A0, ctx, ram)) return;
        ctx->SetS32(2, 0x510000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20136u));
        bool found = false;
        bool s0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!s0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4u));
            bool s1 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!s1) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 40u));
                found = true;
            }
        }
        if (!found) {
            // Either guard word being zero lands here, giving 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Register 6 is converted to float before being reused below as the integer offset, which
        // starts at 0.
        ctx->SetFpuBits(5, ctx->GetU32(6)); ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
        ctx->SetFpuBits(4, ctx->GetU32(7)); ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 20u)); ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 28u)); ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        // Register 3 is the word at offset 40 plus register 5; the offset stays 0 unless this sum
        // reaches 91.
        bool s2 = ctx->GetS64(3) < 91L;
        ctx->SetU64(2, s2 ? 1UL : 0UL);
        ctx->SetFpuBits(0, ctx->GetU32(5)); ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 36u)); ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // F4 becomes field 20 plus register 7, F3 field 28 plus register 5, and F1 field 36 plus
        // register 6.
        ctx->F[4] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        bool s3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        if (s3) {
            // The offset is min(register 5, sum - 90) times 11790, keeping the low 32 bits in
            // register 6 and the product halves in LO and HI. Example: field 40 = 50 and register
            // 5 = 60 give sum 110, excess 20, min 20, offset 235800.
            ctx->SetS32(2, ctx->GetS32(3) + (-90));
            ctx->SetS32(4, 11790);
            bool s4 = ctx->GetS64(5) < ctx->GetS64(2);
            ctx->SetU64(3, s4 ? 1UL : 0UL);
            if (ctx->GetU64(3) != 0) {
                ctx->SetU64(2, ctx->GetU64(5));
            }
            { long tmp = (long)ctx->GetS32(2) * ctx->GetS32(4); ctx->LO = (ulong)(int)tmp; ctx->HI = (ulong)(int)(tmp >> 32); ctx->SetS32(6, (int)tmp); }
        }
        ctx->SetS32(2, (-1));
        ctx->SetS32(1, (int)0x3ADA0000);
        ctx->SetU64(1, ctx->GetU64(1) | 29710UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Signed division by 1024 rounding toward zero: 1023 is added only when the value is
        // negative before the arithmetic shift. Example: 235800 gives 230, and -1 gives (1022 >>
        // 10) = 0 rather than -1.
        ctx->SetS32(3, ctx->GetS32(6) + 1023);
        bool s5 = ctx->GetS64(2) < ctx->GetS64(6);
        ctx->SetU64(2, s5 ? 1UL : 0UL);
        if (ctx->GetU64(2) != 0) {
            ctx->SetU64(3, ctx->GetU64(6));
        }
        ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetS32(3, ctx->GetS32(3) >> 10);
        ctx->SetS32(1, (int)0x3B5A0000);
        ctx->SetU64(1, ctx->GetU64(1) | 29710UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(1, ctx->GetU32(3)); ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, (int)0x3A6E0000);
        ctx->SetU64(1, ctx->GetU64(1) | 20495UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
        ctx->SetFpuBits(6, ctx->GetFpuBits(5));
        // The scaled offset adds only to the F4 axis, before that axis is multiplied by its own
        // constant.
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
        // The three scaled values are sorted with three compare-and-swap steps: afterwards F6
        // holds the smallest, F3 the middle and F7 the largest.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[6]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        bool s6 = !ctx->Cop1Condition;
        ctx->SetFpuBits(7, ctx->GetFpuBits(2));
        if (!s6) {
            ctx->SetFpuBits(6, ctx->GetFpuBits(3));
            ctx->SetFpuBits(3, ctx->GetFpuBits(5));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[3]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(7, ctx->GetFpuBits(3));
            ctx->SetFpuBits(3, ctx->GetFpuBits(2));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[6]);
        bool s7 = !ctx->Cop1Condition;
        // F0 keeps the old smallest so the third swap can move it into F3 when a smaller value
        // takes its place.
        ctx->SetFpuBits(0, ctx->GetFpuBits(6));
        if (!s7) {
            ctx->SetFpuBits(6, ctx->GetFpuBits(3));
            ctx->SetFpuBits(3, ctx->GetFpuBits(0));
        }
        ctx->SetS32(1, (int)0x3E990000);
        ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, (int)0x3DCC0000);
        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The score is the largest value plus the middle one and the smallest one, each multiplied
        // by its own constant weight.
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetS32(1, (int)0x3F800000);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[7], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        bool s8 = ctx->Cop1Condition;
        // Register 2 starts as 1 and is cleared only when the score is not below the bound in F2,
        // so an unordered comparison also yields 0.
        ctx->SetS32(2, 1);
        if (!s8) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Runs sub_0034D840 on the object in register 4 and returns that same pointer in register 2,
    /// held across the call in callee-saved register 16.
    /// </summary>
    public static void sub_0034D818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D818, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(3463212));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0034D840(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets up the object in register 4 with fixed defaults, calls sub_0047C480 on the region from
    /// offset 96, then runs six passes numbered 0 to 5. Each pass calls sub_0034D9C8 with the
    /// object and pass number and, for each index from 0 up to the count it returns, calls
    /// sub_0034DAD0 with the object, pass number, index and 1. Registers 16 to 20 and the return
    /// address are saved in a 96-byte frame.
    /// </summary>
    public static void sub_0034D840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D840, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(3, 10);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(8, 9);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(9, 6);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(10, 8);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(7, (-1));
        // Words 16, 20, 28, 40 and 92 and bytes 35 and 36 are zeroed; bytes 32, 33 and 45 get 9, 6
        // and 8; byte 88 gets the low byte of -1, 0xFF; bytes 34, 44, 46 and 89 get 10; words 0,
        // 4, 8, 12 and 24 get 1.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 16u, ctx->GetU32(0));
        // These argument registers are filled between the stores so that sub_0047C480 receives
        // offset 96 of the object, 0, 24 and -1.
        ctx->SetS32(4, ctx->GetS32(17) + 96);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 20u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 35u, (byte)ctx->GetU32(0));
        ctx->SetS32(6, 24);
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 36u, (byte)ctx->GetU32(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 92u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 40u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 32u, (byte)ctx->GetU32(8));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 33u, (byte)ctx->GetU32(9));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 45u, (byte)ctx->GetU32(10));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 88u, (byte)ctx->GetU32(7));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 46u, (byte)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 24u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 4u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 8u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 12u, ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 44u, (byte)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 34u, (byte)ctx->GetU32(3));
        ctx->SetU64(31, (ulong)(3463388));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 89u, (byte)ctx->GetU32(3));
        sub_0047C480(ctx, ram);
        // Register 4 is reset to the object before each call to sub_0034D9C8, here and at the
        // bottom of the outer loop, because the calls in between may change it.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        bool s4;
        do {
            ctx->SetU64(31, (ulong)(3463400));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0034D9C8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // The count is held in register 18 across the inner calls; a count of zero or below
            // skips the inner loop for this pass.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool s0 = ctx->GetS64(18) <= 0L;
            // The next pass number is worked out in register 19 before the inner loop, and the
            // loop only reads it afterwards.
            ctx->SetS32(19, ctx->GetS32(20) + 1);
            if (!s0) {
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                bool s2;
                do {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(3463440));
                    ctx->SetS32(7, 1);
                    sub_0034DAD0(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    bool s1 = ctx->GetS64(16) < ctx->GetS64(18);
                    ctx->SetU64(2, s1 ? 1UL : 0UL);
                    s2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // The index for the next call is copied into register 6 after the increment,
                    // so the calls receive 0, 1 and so on up to count - 1.
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                } while (s2);
            }
            ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
            // The outer loop stops once the pass number reaches 6, so passes 0 through 5 each run
            // once.
            bool s3 = ctx->GetS64(20) < 6L;
            ctx->SetU64(2, s3 ? 1UL : 0UL);
            s4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        } while (s4);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Maps the key in register 5 to an index in register 2: each of five 32-bit constants maps to
    /// 1, 2, 3, 4 or 5, and any other key gives 0. Each constant is built from an upper half and a
    /// lower half OR-ed in. Because the whole 64-bit register is compared, a key must match all 64
    /// bits.
    /// </summary>
    public static void sub_0034D958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34D958, ctx, ram)) return;
        ctx->SetS32(2, (int)0x759C0000);
        ctx->SetU64(2, ctx->GetU64(2) | 58035UL);
        bool s0 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 1);
        if (s0) {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, unchecked((int)0xFD1F0000));
        ctx->SetU64(2, ctx->GetU64(2) | 20925UL);
        bool s1 = !(ctx->GetU64(5) == ctx->GetU64(2));
        // The upper half of the next constant is loaded before the branch, so the next test needs
        // only one OR; on a match this value is overwritten by the result.
        ctx->SetS32(2, 0x2E920000);
        if (!s1) {
            ctx->SetS32(2, 2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) | 40502UL);
        bool s2 = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, 0x5CEC0000);
        if (!s2) {
            ctx->SetS32(2, 3);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) | 38066UL);
        bool s3 = ctx->GetU64(5) == ctx->GetU64(2);
        // 5 is loaded in advance and kept only when the XOR below is zero, meaning the key equals
        // the fifth constant; any other key falls through to 0.
        ctx->SetS32(2, 5);
        if (s3) {
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, unchecked((int)0xD2A80000));
        ctx->SetU64(3, ctx->GetU64(3) | 53032UL);
        ctx->SetU64(3, ctx->GetU64(5) ^ ctx->GetU64(3));
        bool s4 = ctx->GetU64(3) != 0;
        if (s4) {
            ctx->SetU64(2, ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
