/*
 * Runs one routine of the emulated program against the CPU context and RAM: it opens a 144-byte
 * stack frame, saves registers 16 to 21, r31 and FPU registers 20 and 21, and copies the arguments
 * in r4, r5 and r7 into r17, r21 and r20 so they survive the calls it makes. Flag bytes read
 * through r21 choose the bits placed in FPU register 20, and whether the low half of r6,
 * sign-extended, is zero chooses between two paths. The zero path calls sub_003ED7E8, possibly
 * sub_003F2828, edits bits in the word at r17+1708, and stores a 0 or 1 flag at offset 1028 of the
 * object whose address is held at r17+148. The other path calls sub_001038D8 and, depending on its
 * result and on pointers read through r20, either stores that same flag or runs a longer chain of
 * calls first, one of them through a table reached from r17. Apart from the early exit at entry,
 * all paths restore the saved registers, release the frame and pass r31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_00113B70(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true the body is skipped before any frame exists, so nothing needs
    // restoring on that exit.
    if (RuntimeDispatcher.CheckEntry(0x00113B70u, ctx, ram)) return;
        // Opens the 144-byte frame on r29; the saves below and the restores at the end use offsets
        // 16 to 136 inside it, and the frame is released at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        // Together with the arithmetic right shift two lines down, this sign-extends the low 16
        // bits of r6; for example 0x0000FFFF becomes 0xFFFF0000 and then 0xFFFFFFFF (-1).
        ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetS32(6, (ctx->GetS32(6) >> (int)(16 & 0x1F)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Adding register 0, which reads as zero on this CPU, makes these plain copies; the three
        // arguments go to saved registers because the calls below may overwrite r4 to r7.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        // F20 starts with the bits of register 0 and keeps them unless the flag test below selects
        // the built constant.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // Only the low 7 bits of byte 3 are tested; when they are nonzero, r4 becomes that value
        // plus 3, otherwise r4 is built from byte 5.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 3u)));
        ctx->SetU64(2, ctx->GetU64(2) & 127ul);
        bool _ift1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        if (!_ift1) {
            ctx->SetS32(4, (ctx->GetS32(2) + 3));
        } else {
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u)));
            // r4 takes bit 0 of byte 5, and if bit 4 is also set, bit 1 is added too: byte 0x11
            // gives 3, 0x10 gives 2, 0x01 gives 1.
            ctx->SetU64(4, ctx->GetU64(2) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) & 16ul);
            ctx->SetU64(3, ctx->GetU64(4) | 2ul);
            if ((ctx->GetU64(2) != 0ul)) { ctx->SetU64(4, ctx->GetU64(3)); }
        }

        // Only r4 equal to 5 replaces F20, as happens when byte 3 has low bits equal to 2 (2 + 3 =
        // 5); the constant's upper and lower halves are joined in r1.
        ctx->SetS32(2, 0 + 5);
        if (ctx->GetU64(4) == ctx->GetU64(2)) {
            ctx->SetS32(1, ((short)16153) << 16);
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(20, ctx->GetU32(1));
        }

        // The zero test on r6 is taken before r6 is overwritten with r21 on the next line, so the
        // branch still depends on the sign-extended argument.
        bool _ift2 = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        if (!_ift2) {
            // First argument is the address 924 bytes into the object whose address is stored at
            // r17+148, with r5 set to 2048; r31 is set before each call and is what the callee
            // returns through.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
            ctx->SetS32(5, 0 + 2048);
            ctx->SetU64(31, 1129484ul);
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_003ED7E8(ctx, ram);
            // A nonzero result in r2 from sub_003ED7E8 triggers the second call, which gets F12
            // cleared, F13 copied from F20 and F14 set to another built constant.
            bool _ift3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            if (!_ift3) {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(5, 0 + 2048);
                ctx->SetS32(1, ((short)15395) << 16);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetU64(31, 1129524ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_003F2828(ctx, ram);
            }
            // If bit 11 (2048) of the word at r17+1708 is set, bit 15 is set and bit 11 cleared by
            // the mask 0xFFFFF7FF, so 0x0800 becomes 0x8000.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u)));
            ctx->SetU64(2, ctx->GetU64(3) & 2048ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, ((ushort)65535) << 16);
                ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
                ctx->SetU64(2, ctx->GetU64(2) | 63487ul);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, (uint)(ctx->GetU32(3)));
            } else {
                // Otherwise the mask 0xFFFFBFFF clears bit 14 only, so 0x4000 becomes 0.
                ctx->SetS32(2, ((ushort)65535) << 16);
                ctx->SetU64(2, ctx->GetU64(2) | 49151ul);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, (uint)(ctx->GetU32(2)));
            }
            // Flag tail: a count is read at offset 8 of base+924, and if it is not negative, r2
            // becomes the word at offset 76 plus count times 208, for example 0x1000 + 2*208 =
            // 0x11A0.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
            ctx->SetS32(6, 0 + 1);
            ctx->SetS32(3, (ctx->GetS32(2) + 924));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            bool _ift4 = ctx->GetS64(5) < 0L;
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!_ift4) {
                ctx->SetS32(2, 0 + 208);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
                long _p1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                // LO and HI receive the low and high 32-bit halves of the product, as the multiply
                // instruction leaves them.
                ctx->LO = (ulong)(int)_p1;
                ctx->HI = (ulong)(int)(_p1 >> 32);
                ctx->SetS32(2, (int)_p1);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The flag stored at base+1028 is 1 unless that computed address is zero, which
            // includes every case with a negative count; r2 leaves as 1.
            if ((ctx->GetU64(2) == 0ul)) { ctx->SetU64(6, ctx->GetU64(0)); }
            ctx->SetS32(2, 0 + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028u, (uint)(ctx->GetU32(6)));
        } else {
            // Arguments to sub_001038D8 are r17, r8 (copied into r5 earlier), r21 (placed in r6
            // earlier), r20, and the frame base in r8, whose first word is read back later.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1129660ul);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001038D8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 0 + 1);
            bool _setup = false;
            // Any result other than 1 skips the inner work and goes straight to the flag tail with
            // r2 holding the base address.
            if (!(ctx->GetU64(6) == ctx->GetU64(2))) {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
            } else {
                // With result 1, the word at r20 and the word it points to are checked for zero; a
                // zero at the first level leaves r6 and r2 both 1, so the setup chain still runs.
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                if (!(ctx->GetU64(18) == ctx->GetU64(0))) {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    bool _ift6 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, ((short)88) << 16);
                    if (!_ift6) {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // r19 is built from an upper and lower half and kept across the calls,
                        // because sub_004128A0 below receives it again.
                        ctx->SetS32(19, (ctx->GetS32(2) + 21856));
                        ctx->SetU64(31, 1129716ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_00412A80(ctx, ram);
                        bool _ift7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(6, 0 + 1);
                        // Only a zero result from sub_00412A80 stores r16 at r17+184, runs the two
                        // calls, and increments the counter at r17+192; r6 then becomes 2.
                        if (!_ift7) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, (uint)(ctx->GetU32(16)));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 1129740ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0010B6F8(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 1129752ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_004128A0(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u)));
                            ctx->SetS32(6, 0 + 2);
                            ctx->SetS32(3, (ctx->GetS32(3) + 1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, (uint)(ctx->GetU32(3)));
                        }
                    } else {
                        ctx->SetS32(6, 0 + 1);
                    }
                    ctx->SetS32(2, 0 + 1);
                }
                // r6 equal to 1 selects the setup chain with r2 loaded from the word at r20; r6
                // equal to 2 sends control to the flag tail instead.
                if (ctx->GetU64(6) == ctx->GetU64(2)) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                    _setup = true;
                } else {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                }
            }

            if (!_setup) {
                ctx->SetS32(7, 0 + 1);
                ctx->SetS32(3, (ctx->GetS32(2) + 924));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
                bool _ift8 = ctx->GetS64(5) < 0L;
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!_ift8) {
                    ctx->SetS32(2, 0 + 208);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u)));
                    long _p2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)_p2;
                    ctx->HI = (ulong)(int)(_p2 >> 32);
                    ctx->SetS32(2, (int)_p2);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                } else {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                if ((ctx->GetU64(2) == 0ul)) { ctx->SetU64(7, ctx->GetU64(0)); }
                // In this tail r2 leaves holding r6, the result of sub_001038D8.
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028u, (uint)(ctx->GetU32(7)));
            } else {
                // The call gets base+924, 2048, the word pointed to by r2, -1, zero and an F12
                // constant; its result in r2 is kept in r16 for the calls that follow.
                ctx->SetS32(5, 0 + 2048);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                ctx->SetS32(7, 0 + -1);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(1, ((ushort)49024) << 16);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(31, 1129888ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_003F19B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The first word of the frame area passed to sub_001038D8 decides whether
                // sub_00404448 runs, with F12 loaded from a fixed address built in r2.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                bool _ift9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ((short)74) << 16);
                if (!_ift9) {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 31004u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1129924ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    sub_00404448(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                ctx->SetS32(6, 0 + 1);
                ctx->SetS32(1, ((short)14545) << 16);
                ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // F21 may be overwritten here because its caller's value was saved in the frame
                // and is restored at exit.
                ctx->SetS32(1, ((short)16256) << 16);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetU64(31, 1129964ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_00403940(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(1, ((short)15395) << 16);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                // F13 receives the value chosen for F20 from the flag bytes at entry.
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                ctx->SetU64(31, 1130000ul);
                ctx->SetFpuBits(12, (ctx->GetFpuBits(21)));
                sub_00403C28(ctx, ram);
                // The first word of the r17 object points to a table: the signed halfword at
                // offset 408 is added to r17 to form r4, and the word at offset 412 is the target
                // passed to CallIndirect.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(5, ((short)91) << 16);
                ctx->SetS32(5, (ctx->GetS32(5) + 32016));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 408u))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 412u)));
                uint _t17 = ctx->GetU32(3);
                ctx->SetU64(31, 1130032ul);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t17, ctx, ram);
                // Bit 1 of byte 5 at r21 decides the sign: when set, the float at r17+424 is
                // negated before sub_00403F40 and sub_00403EC8 follows; when clear, the value is
                // passed unchanged.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5u)));
                ctx->SetS32(3, 0 + 1);
                ctx->SetS32(2, (int)(uint)((uint)(ctx->GetU32(2)) >> 1));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool _ift12 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                if (!_ift12) {
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                    ctx->SetU64(31, 1130076ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    sub_00403F40(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, (ctx->GetFpuBits(21)));
                    ctx->SetS32(6, 0 + 1);
                    ctx->SetU64(31, 1130100ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    sub_00403EC8(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u)));
                } else {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424u));
                    ctx->SetU64(31, 1130124ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 924));
                    sub_00403F40(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u)));
                }
                // Sets bit 14 and clears bit 11 with the mask 0xFFFFF7FF, so 0x0800 becomes
                // 0x4000.
                ctx->SetS32(3, ((ushort)65535) << 16);
                ctx->SetU64(3, ctx->GetU64(3) | 63487ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                ctx->SetU64(2, ctx->GetU64(2) | 16384ul);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                // r4 must hold base+924 before the count at offset 8 is read on the next lines;
                // the same flag rule then writes to base+1028 and r2 leaves as 1.
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, (uint)(ctx->GetU32(2)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                bool _ift13 = ctx->GetS64(5) < 0L;
                ctx->SetS32(6, 0 + 1);
                if (!_ift13) {
                    ctx->SetS32(2, 0 + 208);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u)));
                    long _p3 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)_p3;
                    ctx->HI = (ulong)(int)(_p3 >> 32);
                    ctx->SetS32(2, (int)_p3);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                } else {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                if ((ctx->GetU64(2) == 0ul)) { ctx->SetU64(6, ctx->GetU64(0)); }
                ctx->SetS32(2, 0 + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1028u, (uint)(ctx->GetU32(6)));
            }
        }

    // Restores use the same offsets as the saves at entry, so the caller gets back r31, the vector
    // registers 16 to 21 and FPU registers 20 and 21.
    ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetFpuBits(21, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u)));
    ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u)));
    // Releasing the frame must come after the last read from it; OnReturn then receives the
    // restored return address.
    ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
