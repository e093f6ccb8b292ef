/*
 * Runs a guest routine on the emulated PS2 registers in CpuContext and on guest RAM through
 * Ps2Memory, so every step reads and writes shared guest state rather than C# locals. It checks
 * its inputs and builds four float increments on the guest stack. It then runs a pass count held
 * in register 30; each pass adds those increments into four running totals and, whenever a total
 * passes 1.0, appends an 8-byte record of four 16-bit counts to a buffer. Calls to other sub_
 * routines follow the guest convention: arguments in registers 4–7, result in register 2 or FPU
 * register 0, return address in register 31. The prologue saves callee-saved registers into a
 * 240-byte frame, and a shared epilogue restores them on every path past the entry check.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Inputs in guest registers: a0 (4) points at a structure read at +0, +8, +12 and +24; a1 (5)
    /// at one read at +4, +6 and +7; a2 (6) and a3 (7) at signed words compared on entry; t1 (9) at
    /// a buffer header whose words at +4 and +8 are a write position and its limit.
    /// </summary>
    public static void sub_00353740(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true for this address, the body is skipped and neither registers
        // nor the stack change.
        if (RuntimeDispatcher.CheckEntry(0x353740, ctx, ram)) return;
        // 0x353740: addiu $sp, $sp, -0xf0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -240);
        // Saves s0–s7, fp and ra (registers 16–23, 30, 31) and f20 into the frame; the shared
        // epilogue reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0xa0u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0xb0u, (*ctx).GetVec(18));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Interleaved with the saves, arguments move into callee-saved registers: a1 to s3 (19),
        // a0 to s2 (18), a3 to s4 (20), a2 to s6 (22), t1 to s7 (23). Adding register 0, which
        // always reads zero, is a plain move.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x90u, (*ctx).GetVec(20));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x70u, (*ctx).GetVec(22));
        (*ctx).SetU64(20, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x60u, (*ctx).GetVec(23));
        (*ctx).SetU64(22, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0xd0u, (*ctx).GetVec(16));
        (*ctx).SetU64(5, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0xc0u, (*ctx).GetVec(17));
        (*ctx).SetU64(23, (*ctx).GetU64(9) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x80u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x50u, (*ctx).GetVec(30));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x40u, (*ctx).GetU64(31));
        // A zero a1 leaves the routine at once through the epilogue.
        bool b0 = (*ctx).GetU64(19) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xe0u, (*ctx).GetFpuBits(20));
        if (!b0) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1 : 0));
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1UL);
            // slt followed by xor 1 yields 1 when the word at a3 is not below the word at a2, so
            // work continues only while it is strictly less (signed).
            bool b1 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xd0u));
            // s0 is restored before this jump, so L4 skips that reload; the jumps to L5 and L6
            // follow the same pattern for s1 and s2.
            if (b1) goto L4;
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(19) + 6u));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < (uint)(5) ? 1 : 0));
            // The bytes at a1+6 and a1+7 must each be below 5, because they later index 4-byte
            // tables; the allowed indices are 0–4.
            bool b2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xc0u));
            if (b2) goto L5;
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(19) + 7u));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < (uint)(5) ? 1 : 0));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xb0u));
                goto L6;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            // A zero word at *a0 also exits.
            bool b3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 5308416);
            if (b3) goto L5;
            (*ctx).SetU64(31, 0x3537D8ul);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 19760);
            // Register 31 is set before each call to the address the callee sees as its return
            // point. The result of sub_0034A6D0 goes to s1, and the block below runs only when it
            // is nonzero.
            sub_0034A6D0(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool b4 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            if (!b4) {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 16);
                (*ctx).SetU64(31, 0x3537F4ul);
                (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Called with (sp, 0, 16); sp..sp+15 then hold four floats that the code below
                // adds into. fp has just been zeroed and stays zero unless a path sets a pass
                // count.
                sub_0047C480(ctx, ram);
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(19) + 4u));
                // The u16 at a1+4 is zero-extended and selects the path: 0 or 1 takes the weighted
                // path below, 2 jumps to L0, and larger values go to L2 with fp still 0, so no
                // records are emitted.
                bool b5 = (*ctx).GetS64(3) < 0L;
                (*ctx).SetS32(21, (*ctx).GetS32(29) + 32);
                if (!b5) {
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 2L ? 1 : 0));
                    bool b6 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + 4);
                    if (!b6) {
                        (*ctx).SetS32(2, 2);
                        bool b7 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        if (b7) goto L0;
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        goto L2;
                    }
                    (*ctx).SetU64(31, 0x353828ul);
                    (*ctx).SetS32(5, 9);
                    // A nonzero result from sub_001249A0(s1+4, 9) jumps to L1 with fp 0, which
                    // only clears the totals and exits.
                    sub_001249A0(ctx, ram);
                    bool b8 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    if (b8) goto L1;
                    (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x353840ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // sub_001E3138 gets sp+16 and s4, then sub_001E3338 gets s6 and sp+16; the
                    // second call's result in register 2 becomes the dividend.
                    sub_001E3138(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x35384Cul);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_001E3338(ctx, ram);
                    (*ctx).SetS32(4, 4915200);
                    (*ctx).SetS32(6, 4849664);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x6714u));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + -20616);
                    // Emulates the guest signed divide into LO and HI. A zero divisor gives LO = 1
                    // or -1 by the dividend's sign and HI = the dividend. int.MinValue / -1 is
                    // handled apart so C# does not throw. Otherwise truncation matches: -7 / 2
                    // gives LO -3 and HI -1.
                    int dividend = (*ctx).GetS32(2);
                    int divisor = (*ctx).GetS32(3);
                    if (divisor == 0) {
                        (*ctx).LO = (ulong)(dividend < 0 ? 1L : -1L);
                        (*ctx).HI = (ulong)dividend;
                    } else if (dividend == int.MinValue && divisor == -1) {
                        (*ctx).LO = 0xFFFFFFFF80000000ul;
                        (*ctx).HI = 0ul;
                    } else {
                        (*ctx).LO = (ulong)(dividend / divisor);
                        (*ctx).HI = (ulong)(dividend % divisor);
                    }
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
                        // The trap for a zero divisor fires after LO and HI already hold the
                        // results above.
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(19) + 6u));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).SetS32(7, (int)(*ctx).GetU32(7) << 2);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                    (*ctx).SetS32(7, (*ctx).GetS32(7) + (*ctx).GetS32(6));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                    (*ctx).SetU64(2, (*ctx).LO);
                    (*ctx).SetU64(31, 0x35388Cul);
                    (*ctx).SetU64(30, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // fp now holds the quotient and becomes the pass count. sub_00455140 gets *a0,
                    // the word at a0+8, and the word from a table indexed by byte a1+6 times 4;
                    // its result goes to s0.
                    sub_00455140(ctx, ram);
                    (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(19) + 7u));
                    (*ctx).SetS32(3, 4849664);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + -20592);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
                    (*ctx).SetS32(7, (int)(*ctx).GetU32(7) << 2);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).SetS32(7, (*ctx).GetS32(7) + (*ctx).GetS32(3));
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x3538B4ul);
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                    // The second call uses a0+12 and a second table indexed by byte a1+7; its
                    // result goes to a2.
                    sub_00455140(ctx, ram);
                    (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(3, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, 3);
                    bool b9;
                    // For i = 0..3 with a0 = 4i, the weight w is the float at *(s1+16)+4i, or 1.0
                    // when s1 is zero. sp[i] gains w·A[i] and then w·B[i], where A is the array at
                    // *(s0+20) and B is the array at *a2. With w 0.5, A 2, B 4 and sp[i] 0, the
                    // sequence is 1.0 and then 3.0.
                    do {
                        (*ctx).SetS32(1, 1065353216);
                        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                        if ((*ctx).GetU64(17) == (*ctx).GetU64(0)) {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                        } else {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16u));
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                        }
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1);
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                        // The partial sum is written before the second term is added; the final
                        // store overwrites it.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetFpuBits(1));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetFpuBits(1));
                        // The counter starts at 3 and is decremented before the test, so the body
                        // runs four times.
                        b9 = (*ctx).GetS64(5) >= 0L;
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    } while (b9);
                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    // Skips the L0 path and goes straight to clearing the totals, keeping fp as
                    // the quotient.
                    goto L1;
                    // Reached when the u16 at a1+4 is 2; a nonzero result from sub_001249A0(s1+4,
                    // 10) exits with fp 0.
                    L0: ;
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + 4);
                    (*ctx).SetU64(31, 0x35393Cul);
                    (*ctx).SetS32(5, 10);
                    sub_001249A0(ctx, ram);
                    bool b10 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    // The setup forms a mask t2 (10) as a word read from a fixed address minus 1,
                    // a table base in t3 (11), and a counter word at t1-0x1E8. a3 holds the word
                    // at a0+24, a2 is the entry index and a1 walks sp.
                    if (b10) goto L1;
                    (*ctx).SetS32(2, 5242880);
                    (*ctx).SetS32(3, 5767168);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFF984u));
                    (*ctx).SetS32(11, (*ctx).GetS32(3) + -19712);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24u));
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(10, (*ctx).GetS32(4) + -1);
                    (*ctx).SetS32(9, 4849664);
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    bool b11;
                    // Covers only three entries (a2 = 0..2), unlike the four in the weighted path;
                    // a1 advances by 4 each step.
                    do {
                        // A zero word at a0+24 skips accumulation for every entry but still
                        // advances the index.
                        if ((*ctx).GetU64(7) == (*ctx).GetU64(0)) {
                            (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
                        } else {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u));
                            // The entry count is read from the word just before the array at
                            // *(a3+4), and a null array counts as 0; entry a2 is used only when a2
                            // is below that count.
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            } else {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFFFFCu));
                            }
                            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < (*ctx).GetS64(2) ? 1 : 0));
                            bool b12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 0xFFFFFE18u));
                            // fp = 1 marks one pass. The masked counter picks a table word, and
                            // the masked value plus one is stored back: with the read word 8, mask
                            // 7 and counter 13, index 5 is used and 6 is stored.
                            if (!b12) {
                                (*ctx).SetS32(30, 1);
                                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(10));
                                (*ctx).SetS32(4, (int)(*ctx).GetU32(3) << 2);
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(11));
                                // Keeping the table word's low 23 bits and OR-ing in the bits of
                                // 1.0 gives a float in [1, 2); subtracting 1.0 leaves [0, 1). Low
                                // bits 0x400000 give 1.5 and then 0.5.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(9) + 0xFFFFFE18u, (*ctx).GetU32(3));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 9);
                                (*ctx).SetS32(2, (int)((*ctx).GetU32(2) >> 9));
                                (*ctx).SetS32(8, 1065353216);
                                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(8));
                                (*ctx).SetFpuBits(2, (*ctx).GetU32(2));
                                (*ctx).SetFpuBits(4, (*ctx).GetU32(8));
                                (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[4]);
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24u));
                                (*ctx).SetS32(4, (int)(*ctx).GetU32(6) << 2);
                                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                                (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
                                (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
                                // sp[i] gains that fraction times the float at index a2 of the
                                // array at *(*(a0+24)+4).
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetFpuBits(1));
                            }
                            (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
                        }
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < 3L ? 1 : 0));
                        b11 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    } while (b11);
                }
                (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                // L1 clears sp+32..47 through sub_0047C480(s5, 0, 16); these are the four running
                // totals. L2 also zeroes s0, the pass index.
                L1: ;
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                L2: ;
                (*ctx).SetS32(6, 16);
                (*ctx).SetU64(31, 0x353A10ul);
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_0047C480(ctx, ram);
                // With fp not positive, nothing is emitted; s0 is reloaded here and the jump skips
                // that reload.
                if (!((*ctx).GetS64(30) > 0L)) {
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xd0u));
                    goto L4;
                }
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                bool b13;
                // Each pass clears the four 16-bit counts at sp+48, resets the flag s4, and walks
                // the channels with s0 at the totals, s1 at the increments and s3 at the counts.
                do {
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, 8);
                    (*ctx).SetU64(31, 0x353A38ul);
                    (*ctx).SetS32(22, (*ctx).GetS32(16) + 1);
                    sub_0047C480(ctx, ram);
                    (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(19, (*ctx).GetS32(29) + 48);
                    (*ctx).SetU64(17, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(16, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetS32(18, 3);
                    bool b14;
                    do {
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        (*ctx).F[12] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[12]);
                        // When the new total exceeds 1.0 (f20), sub_0035D708 receives the total in
                        // f12. Its f0 result, converted to an integer by CvtWS, is stored as the
                        // channel's count and subtracted from the total.
                        bool b15 = !(*ctx).Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetFpuBits(12));
                        if (!b15) {
                            (*ctx).SetU64(31, 0x353A74ul);
                            (*ctx).SetS32(20, 1);
                            sub_0035D708(ctx, ram);
                            (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS((*ctx).F[0]));
                            (*ctx).SetS32(2, (int)(*ctx).GetFpuBits(1));
                            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19), (ushort)(*ctx).GetU32(2));
                            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetFpuBits(1));
                        }
                        (*ctx).SetS32(19, (*ctx).GetS32(19) + 2);
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + -1);
                        // s2 runs from 3 down to -1, so all four channels are visited.
                        b14 = (*ctx).GetS64(18) >= 0L;
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    } while (b14);
                    // Only passes where some channel exceeded 1.0 produce a record; s0 already
                    // holds the next pass index from s6.
                    bool b16 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                    (*ctx).SetU64(16, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    if (!b16) {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 8u));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1 : 0));
                        bool b17 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, (*ctx).GetS32(5) + 8);
                        // When the write position at s7+4 is below the limit at s7+8 (unsigned),
                        // it advances by 8 before the copy.
                        if (!b17) {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(23) + 4u, (*ctx).GetU32(2));
                            // The paired left and right loads and stores move all 8 bytes of
                            // counts whatever the destination's alignment.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 0x37u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 0x30u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5));
                            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(30) ? 1 : 0));
                            goto L3;
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x353AE4ul);
                        (*ctx).SetS32(6, (*ctx).GetS32(29) + 48);
                        // Otherwise the record goes to sub_00356020 with s7, the current write
                        // position and sp+48.
                        sub_00356020(ctx, ram);
                        (*ctx).SetU64(16, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    }
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(30) ? 1 : 0));
                    L3: ;
                    // Passes repeat while the index is below fp: with fp 3, the indices after each
                    // pass are 1, 2 and 3, so three passes run.
                    b13 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                } while (b13);
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xd0u));
        // L4, L5 and L6 enter the restore sequence after s0, s1 or s2 respectively, since earlier
        // exits reloaded those registers before jumping.
        L4: ;
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xc0u));
        L5: ;
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xb0u));
        L6: ;
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xa0u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x90u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x80u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x70u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x60u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x50u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x40u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0xe0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 240);
        // The frame is released before returning through OnReturn to the restored ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
