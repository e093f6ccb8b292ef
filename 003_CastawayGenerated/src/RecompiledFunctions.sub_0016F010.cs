using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Entry r4 is the object pointer, kept in r16. A 224-byte frame holds saved r16, r17, r31, f20
    /// and f21, and every exit path reloads them.
    /// </summary>
    public static unsafe void sub_0016F010(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over, return at once: the frame is not allocated yet, so
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0016F010u, ctx, ram)) return;
        // 0016f010: daddiu $r29, $r29, -0xe0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -224);
        // 0016f014: sq $r16, 0xc0($r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(16));
        // 0016f018: daddu $r16, $r4, $r0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0016f01c: sq $r17, 0xb0($r29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(17));
        // 0016f020: lui $r4, 0x51
        (*ctx).SetS32(4, 5308416);
        // 0016f024: sd $r31, 0xa0($r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetU64(31));
        // 0016f028: swc1 $f21, 0xd8($r29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 216u, (*ctx).GetFpuBits(21));
        // 0016f02c: addiu $r4, $r4, 0x4d50
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19760);
        // 0016f030: jal 0x34a420
        (*ctx).SetU64(31, 0x0016f038ul);
        // 0016f034: swc1 $f20, 0xd0($r29) (delay)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetFpuBits(20));
        // r4 here is 0x510000 + 0x4D50 = 0x514D50. The delay-slot save of f20 has to run before
        // the call, as the CPU would. A zero result skips all work; the branch-likely reload of
        // r16 then runs only on that path.
        sub_0034A420(ctx, ram);
        // 0016f038: daddu $r5, $r2, $r0
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // 0016f03c: beql $r5, $r0, 0x16f1d8
        if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
        {
            // 0016f040: lq $r16, 0xc0($r29) (delay)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        }
        else
        {
            // 0016f044: lw $r2, 4($r16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            // 0016f048: beq $r2, $r0, 0x16f1d4
            bool skipBody = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0016f04c: lui $r2, 0x4a (delay)
            (*ctx).SetS32(2, 4849664);
            // The lui sits in the delay slot and runs whether or not the branch is taken. The body
            // reads 0x4A0000 - 0x23C = 0x49FDC4 from it. The body runs only when the word at
            // object+4 is nonzero.
            if (!skipBody)
            {
                // 0016f050: lwc1 $f0, 0x134($r16)
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 308u));
                // 0016f054: lwc1 $f1, -0x23c($r2)
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966724u));
                // 0016f058: daddu $r4, $r29, $r0
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // 0016f05c: lwc1 $f20, 0x17c($r16)
                (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 380u));
                // 0016f060: daddiu $r5, $r5, 0xe0
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 224);
                // 0016f064: mul.s $f0, $f0, $f1
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                // 0016f068: lwc1 $f21, 0x180($r16)
                (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 384u));
                // 0016f06c: mul.s $f20, $f20, $f0
                (*ctx).F[20] = Ps2Float.Mul((*ctx).F[20], (*ctx).F[0]);
                // 0016f070: jal 0x11d0b8
                (*ctx).SetU64(31, 0x0016f078ul);
                // 0016f074: mul.s $f21, $f21, $f0 (delay)
                (*ctx).F[21] = Ps2Float.Mul((*ctx).F[21], (*ctx).F[0]);
                // Scale = [obj+0x134] * [0x49FDC4]. f20 and f21 are [obj+0x17C] and [obj+0x180]
                // times that scale. The call gets r4 = sp and r5 = the earlier result + 0xE0. Both
                // multiplies must finish before the call, including the one in the delay slot.
                sub_0011D0B8(ctx, ram);
                // 0016f078: ldl $r2, 7($r29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
                // 0016f07c: ldr $r2, 0($r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
                // 0016f080: lw $r3, 8($r29)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
                // 0016f084: sdl $r2, 0x47($r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 71u);
                // 0016f088: sdr $r2, 0x40($r29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 64u);
                // 0016f08c: sw $r3, 0x48($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72u, (*ctx).GetU32(3));
                // 0016f090: ldl $r6, 0x27($r29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 39u);
                // 0016f094: ldr $r6, 0x20($r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 32u);
                // 0016f098: lw $r7, 0x28($r29)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40u));
                // 0016f09c: sdl $r6, 0x57($r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 87u);
                // 0016f0a0: sdr $r6, 0x50($r29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 80u);
                // 0016f0a4: sw $r7, 0x58($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88u, (*ctx).GetU32(7));
                // 0016f0a8: jal 0x17bcf8
                (*ctx).SetU64(31, 0x0016f0b0ul);
                // 0016f0ac: daddu $r4, $r16, $r0 (delay)
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The ldl/ldr pairs plus lw copy 12-byte triples: sp+0x00 goes to sp+0x40 and
                // sp+0x20 goes to sp+0x50. After this call, f0 holds its result, and f20 and f21
                // are scaled by it (f21 negated). Example: result 2, f20 = 3, f21 = 1 gives 6 and
                // -2.
                sub_0017BCF8(ctx, ram);
                // 0016f0b0: neg.s $f21, $f21
                (*ctx).F[21] = Ps2Float.Neg((*ctx).F[21]);
                // 0016f0b4: mul.s $f20, $f0, $f20
                (*ctx).F[20] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[20]);
                // 0016f0b8: lwc1 $f2, 0x40($r29)
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                // 0016f0bc: lwc1 $f3, 0x44($r29)
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                // 0016f0c0: daddiu $r17, $r29, 0x90
                (*ctx).SetS32(17, (*ctx).GetS32(29) + 144);
                // 0016f0c4: lwc1 $f1, 0x48($r29)
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72u));
                // 0016f0c8: mul.s $f0, $f0, $f21
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[21]);
                // 0016f0cc: mul.s $f2, $f2, $f20
                (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[20]);
                // 0016f0d0: lw $r2, 4($r16)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                // 0016f0d4: mul.s $f1, $f1, $f20
                (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[20]);
                // 0016f0d8: daddu $r4, $r16, $r0
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // 0016f0dc: mul.s $f3, $f3, $f20
                (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[20]);
                // 0016f0e0: daddiu $r3, $r2, 0x6fc
                (*ctx).SetS32(3, (*ctx).GetS32(2) + 1788);
                // 0016f0e4: swc1 $f2, 0x70($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetFpuBits(2));
                // 0016f0e8: daddu $r5, $r17, $r0
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // 0016f0ec: swc1 $f1, 0x78($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetFpuBits(1));
                // 0016f0f0: daddu $r6, $r0, $r0
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // 0016f0f4: swc1 $f3, 0x74($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116u, (*ctx).GetFpuBits(3));
                // 0016f0f8: ldl $r10, 0x77($r29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + 119u);
                // 0016f0fc: ldr $r10, 0x70($r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (*ctx).GetU32(29) + 112u);
                // 0016f100: lw $r7, 0x78($r29)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 120u));
                // 0016f104: sdl $r10, 0x67($r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + 103u);
                // 0016f108: sdr $r10, 0x60($r29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (*ctx).GetU32(29) + 96u);
                // 0016f10c: sw $r7, 0x68($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104u, (*ctx).GetU32(7));
                // 0016f110: sw $r0, 0x68($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104u, (*ctx).GetU32(0));
                // 0016f114: lwc1 $f1, 0x50($r29)
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
                // 0016f118: lwc1 $f2, 0x54($r29)
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 84u));
                // 0016f11c: lwc1 $f3, 0x58($r29)
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88u));
                // 0016f120: mul.s $f1, $f1, $f0
                (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
                // 0016f124: mul.s $f2, $f2, $f0
                (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
                // 0016f128: mul.s $f3, $f3, $f0
                (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
                // 0016f12c: swc1 $f1, 0x80($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetFpuBits(1));
                // 0016f130: swc1 $f2, 0x84($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132u, (*ctx).GetFpuBits(2));
                // 0016f134: swc1 $f3, 0x88($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136u, (*ctx).GetFpuBits(3));
                // 0016f138: ldl $r10, 0x87($r29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + 135u);
                // 0016f13c: ldr $r10, 0x80($r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (*ctx).GetU32(29) + 128u);
                // 0016f140: lw $r7, 0x88($r29)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 136u));
                // 0016f144: sdl $r10, 0x77($r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + 119u);
                // 0016f148: sdr $r10, 0x70($r29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (*ctx).GetU32(29) + 112u);
                // 0016f14c: sw $r7, 0x78($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetU32(7));
                // 0016f150: sw $r0, 0x78($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetU32(0));
                // 0016f154: lwc1 $f1, 0x70($r29)
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 112u));
                // 0016f158: lwc1 $f2, 0x74($r29)
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 116u));
                // 0016f15c: lwc1 $f0, 0x60($r29)
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96u));
                // 0016f160: lwc1 $f3, 0x64($r29)
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100u));
                // 0016f164: add.s $f0, $f0, $f1
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                // 0016f168: lwc1 $f4, 0x68($r29)
                (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104u));
                // 0016f16c: add.s $f3, $f3, $f2
                (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[2]);
                // 0016f170: swc1 $f4, 0x88($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136u, (*ctx).GetFpuBits(4));
                // 0016f174: swc1 $f0, 0x80($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetFpuBits(0));
                // 0016f178: swc1 $f3, 0x84($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132u, (*ctx).GetFpuBits(3));
                // 0016f17c: lwc1 $f2, 0x6fc($r2)
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1788u));
                // 0016f180: swc1 $f2, 0x90($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetFpuBits(2));
                // 0016f184: add.s $f2, $f2, $f0
                (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[0]);
                // 0016f188: lwc1 $f1, 4($r3)
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                // 0016f18c: swc1 $f1, 0x94($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148u, (*ctx).GetFpuBits(1));
                // 0016f190: add.s $f1, $f1, $f3
                (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[3]);
                // 0016f194: lwc1 $f0, 8($r3)
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                // 0016f198: swc1 $f2, 0x90($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetFpuBits(2));
                // 0016f19c: add.s $f0, $f0, $f4
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[4]);
                // 0016f1a0: swc1 $f1, 0x94($r29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148u, (*ctx).GetFpuBits(1));
                // 0016f1a4: jal 0x16edb0
                (*ctx).SetU64(31, 0x0016f1acul);
                // 0016f1a8: swc1 $f0, 0x98($r29) (delay)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152u, (*ctx).GetFpuBits(0));
                // First, each triple is scaled and its z is zeroed: sp+0x40 * f20 goes to sp+0x60,
                // and sp+0x50 * (result * -f21) goes to sp+0x70. Their sum is added to the triple
                // at [obj+4]+0x6FC, giving sp+0x90. The z of the sum is 0, so only x and y move.
                // Example: base (10,20,7) plus a sum of (1,-3,0) gives (11,17,7). The call gets r4
                // = object, r5 = sp+0x90 and r6 = 0. r17 keeps sp+0x90 for the last call.
                sub_0016EDB0(ctx, ram);
                // 0016f1ac: lw $r3, 0x44($r16)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 68u));
                // 0016f1b0: addiu $r2, $r0, 1
                (*ctx).SetS32(2, 1);
                // The handler runs when [obj+0x44] != 1. It also runs when that word is 1 and
                // [obj+0x48] != 0. The compare is on the 64-bit sign-extended registers.
                bool callHandler = true;
                // 0016f1b4: bnel $r3, $r2, 0x16f1cc
                if ((*ctx).GetU64(3) != (*ctx).GetU64(2))
                {
                    // 0016f1b8: lw $r4, 4($r16) (delay)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                }
                else
                {
                    // 0016f1bc: lw $r2, 0x48($r16)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72u));
                    // 0016f1c0: beql $r2, $r0, 0x16f1d8
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        // Mode 1 with a zero flag word skips the handler. It goes straight to the
                        // shared restore, which reloads r16.
                        callHandler = false;
                    }
                    else
                    {
                        // 0016f1c8: lw $r4, 4($r16)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                    }
                }
                // Both calling paths have loaded r4 = [obj+4]. On the bnel path that load sits in
                // the delay slot, so it runs only when the branch is taken.
                if (callHandler)
                {
                    // 0016f1cc: jal 0x3455a0
                    (*ctx).SetU64(31, 0x0016f1d4ul);
                    // 0016f1d0: daddu $r5, $r17, $r0 (delay)
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // The handler gets the new position through r5 = r17 = sp+0x90. The stack
                    // slots must stay intact until it returns.
                    sub_003455A0(ctx, ram);
                }
            }
            // 0016f1d4: lq $r16, 0xc0($r29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        }
        // 0016f1d8: lq $r17, 0xb0($r29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        // 0016f1dc: ld $r31, 0xa0($r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 160u));
        // 0016f1e0: lwc1 $f21, 0xd8($r29)
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 216u));
        // 0016f1e4: lwc1 $f20, 0xd0($r29)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 208u));
        // 0016f1e8: jr $r31
        // 0016f1ec: daddiu $r29, $r29, 0xe0 (delay)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 224);
        // r31 was reloaded from sp+0xA0 because each jal above overwrote it. The stack pointer is
        // already back by 224 before control passes to the caller.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
