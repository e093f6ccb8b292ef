/*
 * Runs one guest MIPS routine against the CPU context and emulated RAM, keeping all guest state in
 * numbered registers and in a 544-byte stack frame at fixed offsets from $29. It saves the
 * callee-saved registers and then continues only if sub_00348D30 returns zero, the word at
 * arg0+0x228 is non-null and a global object pointer is non-null. Up to four chained stages then
 * each have sub_003F4668 fill a matrix at sp+0x00, transform a small local point through it and
 * pass the result to sub_003EC440; a zero result from any stage ends the work there. After all
 * four succeed, it projects a combined point with sub_003DB168 and derives a screen-space size and
 * a flag word. It then calls sub_004063C0 once per rectangle built from stack vectors and finishes
 * with two calls through object tables. Stack slots are reused between steps, so the order of
 * writes and reads is what links the stages; every path ends by restoring the saved registers and
 * handing $31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>PC 0x0010F248: addiu $sp, $sp, -544</summary>
    public static void sub_0010F248(CpuContext* ctx, byte* ram) {
        // Guest address of this routine's first instruction; it is passed to the dispatcher's
        // entry check so the check can identify this routine.
        const uint ReentryPc = 0x0010F248u;
        // When CheckEntry reports true the method returns at once, before the frame is allocated,
        // so there is nothing to unwind on that path.
        if (RuntimeDispatcher.CheckEntry(ReentryPc, ctx, ram)) return;
        // Allocates the frame by moving $29 down 544 bytes: a caller's sp of S becomes S-544, and
        // every save slot and scratch vector below is addressed from that value until the epilogue
        // adds 0x220 (544) back.
        ctx->SetS32(29, ctx->GetS32(29) + -544);
        // Save slots run from sp+416 to sp+512 in 16-byte steps for the full 128-bit $16..$22; the
        // epilogue reads them back from the same offsets (0x1f0 is 496, 0x1a0 is 416), so the two
        // lists must change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(22));
        // Copies arg0 from $4 into callee-saved $17 so it survives the calls below; $17 is the
        // base for the reads at +0x94, +0x228 and +0x90 until it is given another value in the
        // rectangle code.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetVec(16));
        // Keeps arg1 in callee-saved $22; it is handed unchanged as a1 to both table calls in the
        // tail.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(21));
        // The 64-bit return address goes to sp+400 (0x190), below the vector slots, and is
        // reloaded just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetU64(31));
        // $f21 and $f20 are saved at sp+536 and sp+528 because this routine overwrites both and
        // reads them back in the epilogue.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 536u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetFpuBits(20));
        // Before each direct call, $31 is set to the guest address of the instruction after that
        // call, the value a jal would leave, so the callee and the dispatcher see a normal return
        // address.
        ctx->SetU64(31, 0x0010F284u);
        // The sole argument to sub_00348D30 is the word at arg0+0x94; the same word plus 0x39c is
        // the first argument of every sub_003F4668 call below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x94u));
        RecompiledFunctions.sub_00348D30(ctx, ram);
        // $16 gets its caller's value back right after the first call, so every path that skips
        // the main body already holds it; the deep path uses $16 for scratch addresses and reloads
        // it again before the common epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512u));
        // The main body runs only when sub_00348D30 returns zero in $2; any nonzero result goes
        // straight to the epilogue.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // The word at arg0+0x228 is only tested against zero; its value is overwritten on the
            // next step and never used as an address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x228u));
            bool linkIsNull = ctx->GetU64(2) == ctx->GetU64(0);
            // $2 is set to 0x004A0000 whatever the test found; it is the high half of the global
            // address read next.
            ctx->SetS32(2, 0x004A0000);
            if (!linkIsNull) {
                // The offset is added in 32-bit unsigned arithmetic, so it wraps: 0x004A0000 +
                // 0xFFFFFE3C = 0x0049FE3C. The word there goes into $19. That object is a0 of
                // every sub_003EC440 call and the base for +0x120, +0x244 and +0x9c later.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFE3CU));
                // a1 for the coming sub_003F4668 call is loaded before the null test, so it holds
                // on both outcomes; the same holds for the 3, 0x2b and 0x33 loads before the later
                // tests.
                ctx->SetS32(5, 0x0e);
                // With a null object in $19 nothing else runs; control drops to the $16 reload and
                // the epilogue.
                if (ctx->GetU64(19) != ctx->GetU64(0)) {
                    // The sub_003F4668 call gets a0 = [arg0+0x94] + 0x39c, a1 = 0x0e and a2 = sp.
                    // The callee's output is read back from sp+0x00 onward as a float matrix with
                    // 16-byte rows at 0x00, 0x10 and 0x30.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x94u));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    // lui/ori build a 32-bit single-precision bit pattern in $at (upper half here,
                    // lower half ORed in next), and the bits are moved unchanged into $f20. $f20
                    // keeps this scalar through the first, third and fourth stages.
                    ctx->SetS32(1, (int)0x3DCC0000);
                    ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetS32(4, ctx->GetS32(4) + 0x39c);
                    ctx->SetU64(31, 0x0010F2C4u);
                    // $20 = 0x00490000 is kept across calls as the base for the word at 0x00491E88
                    // (0x00490000 + 0x1e88), which is loaded into $f12 before each sub_003EC440
                    // call.
                    ctx->SetS32(20, 0x00490000);
                    RecompiledFunctions.sub_003F4668(ctx, ram);
                    // The local point for this stage is built at sp+0x70: x = 0 from $0 here, y =
                    // $f20 at 0x74, and z = 0 at 0x78.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetU32(0));
                    // $16 holds sp+0x60, where this stage's transformed point lands; the second
                    // stage passes that address as a2.
                    ctx->SetS32(16, ctx->GetS32(29) + 0x60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x74u, ctx->GetFpuBits(20));
                    // a0 for the sub_003EC440 call at the end of this stage is the global object
                    // in $19.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // The transform is p = x*row0 + y*row1 + row3, with row0 at sp+0x00..0x08,
                    // row1 at 0x10..0x18 and row3 at 0x30..0x38. Because the local z is zero, the
                    // row at 0x20 is never read. Each output component is two products, their sum,
                    // then the row3 term.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x70u));
                    ctx->SetS32(5, ctx->GetS32(29) + 0x50);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(5, ctx->GetFpuBits(20));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x04u));
                    // x component: $f2 = x*m[0x00]; the matching y*m[0x10] product in $f4 is added
                    // later, then m[0x30].
                    ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x08u));
                    // y component starts as x*m[0x04] in $f0, to be summed with y*m[0x14] and
                    // m[0x34].
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18u));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                    // z component starts as x*m[0x08] in $f1, to be summed with y*m[0x18] and
                    // m[0x38]; $f6 is reused for m[0x38] after its first value has been consumed.
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    // Writes the zero z of the local point; the word is read back into $f21 two
                    // steps later.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x78u, ctx->GetU32(0));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                    // $f12 receives the word at 0x00491E88, the float argument register of the
                    // sub_003EC440 call.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1e88u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                    // $f21 takes the zero bits stored at sp+0x78 and keeps them to the end. It is
                    // the zero z of later local points and the bound in the sign test, and is
                    // treated as preserved across calls, as this routine's own prologue and
                    // epilogue do.
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x78u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                    // The transformed point is stored as three floats at sp+0x60, 0x64 and 0x68.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x64u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68u, ctx->GetFpuBits(1));
                    // The ldl/ldr pair at +0x67 and +0x60 loads the 8 bytes at sp+0x60 whatever
                    // their alignment. With the word at +0x68 and the sdl/sdr stores at +0x57 and
                    // +0x50, this copies the 12-byte point to sp+0x50.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x67u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x60u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x57u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x50u);
                    // The copy at sp+0x50 is what goes to the callee as a1, while the original at
                    // sp+0x60 is read again in the rectangle blocks. The copy itself is read back
                    // when the fifth step adds the first two stage points.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58u, ctx->GetU32(3));
                    ctx->SetU64(31, 0x0010F36Cu);
                    // a2 = sp+0x40. The three words at 0x40..0x48 are read later as a vector in
                    // the rectangle blocks and as a z value in the depth minimum.
                    ctx->SetS32(6, ctx->GetS32(29) + 0x40);
                    // $2 from sub_003EC440 decides the next stage: zero ends the work, nonzero
                    // goes on.
                    RecompiledFunctions.sub_003EC440(ctx, ram);
                    ctx->SetS32(5, 0x03);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x94u));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0010F384u);
                        ctx->SetS32(4, ctx->GetS32(4) + 0x39c);
                        RecompiledFunctions.sub_003F4668(ctx, ram);
                        // Builds two constants, one in $f1 and one in $f0. The local point for
                        // this stage at sp+0xa0 is x = $f0, y = $f1 and z = $f21's zero.
                        ctx->SetS32(1, (int)0x3D4C0000);
                        ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // $18 = sp+0x90 names this stage's result; the third stage passes it as
                        // a2. Much later $18 is replaced by a 0/1 flag.
                        ctx->SetS32(18, ctx->GetS32(29) + 0x90);
                        ctx->SetS32(1, unchecked((int)0xBDCC0000));
                        ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // a2 for this stage's sub_003EC440 call is $16, still sp+0x60, the first
                        // stage's point.
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xa4u, ctx->GetFpuBits(1));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetFpuBits(4, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x04u));
                        // Same row0/row1/row3 transform as the first stage, with $f0 as x and $f4
                        // (a copy of $f1) as y.
                        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x08u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18u));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xa0u, ctx->GetFpuBits(0));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                        // z component: x*m[0x08] + y*m[0x18], then m[0x38] is added in $f6.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
                        // Stores the zero z of the local point at 0xa8, completing the vector at
                        // 0xa0..0xa8.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xa8u, ctx->GetFpuBits(21));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1e88u));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                        // This stage's point is stored at sp+0x90..0x98 and then copied, with the
                        // same unaligned 8+4 byte pattern, to sp+0x80, which becomes a1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetFpuBits(2));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x94u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x98u, ctx->GetFpuBits(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x97u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x90u);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x87u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x80u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88u, ctx->GetU32(2));
                        ctx->SetU64(31, 0x0010F43Cu);
                        ctx->SetS32(5, ctx->GetS32(29) + 0x80);
                        RecompiledFunctions.sub_003EC440(ctx, ram);
                        // a1 = 0x2b for the third sub_003F4668 call.
                        ctx->SetS32(5, 0x2b);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x94u));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0010F454u);
                            ctx->SetS32(4, ctx->GetS32(4) + 0x39c);
                            RecompiledFunctions.sub_003F4668(ctx, ram);
                            // The third stage's local point at sp+0xd0 is (0, $f20, 0), the same
                            // as the first stage's, transformed by the matrix the new sub_003F4668
                            // call wrote.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd0u, ctx->GetFpuBits(21));
                            // $16 moves to sp+0xc0, the third stage's result, which the fourth
                            // stage passes as a2 and the bit-3 rectangle block reads.
                            ctx->SetS32(16, ctx->GetS32(29) + 0xc0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd4u, ctx->GetFpuBits(20));
                            // a2 = $18 = sp+0x90, the second stage's point.
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetFpuBits(2, ctx->GetFpuBits(21));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                            ctx->SetFpuBits(5, ctx->GetFpuBits(20));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x04u));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                            ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x08u));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18u));
                            ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
                            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd8u, ctx->GetFpuBits(21));
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1e88u));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
                            // Result stored at sp+0xc0..0xc8 and copied to sp+0xb0 for a1.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc0u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc4u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc8u, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0xc7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0xc0u);
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xc8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0xb7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0xb0u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb8u, ctx->GetU32(9));
                            ctx->SetU64(31, 0x0010F4F8u);
                            ctx->SetS32(5, ctx->GetS32(29) + 0xb0);
                            RecompiledFunctions.sub_003EC440(ctx, ram);
                            // a1 = 0x33 for the fourth sub_003F4668 call.
                            ctx->SetS32(5, 0x33);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x94u));
                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0010F510u);
                                ctx->SetS32(4, ctx->GetS32(4) + 0x39c);
                                RecompiledFunctions.sub_003F4668(ctx, ram);
                                // The fourth local point at sp+0x100 is again (0, $f20, 0).
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x104u, ctx->GetFpuBits(20));
                                // a2 = $16 = sp+0xc0, the third stage's point.
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetFpuBits(21));
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetFpuBits(5, ctx->GetFpuBits(20));
                                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                                ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x04u));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                                ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x08u));
                                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18u));
                                ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
                                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x108u, ctx->GetFpuBits(21));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1e88u));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                                // Result stored at sp+0xf0..0xf8 and copied to sp+0xe0 for a1.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf0u, ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf4u, ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf8u, ctx->GetFpuBits(0));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0xf7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0xf0u);
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xf8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0xe7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0xe0u);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xe8u, ctx->GetU32(8));
                                ctx->SetU64(31, 0x0010F5B0u);
                                ctx->SetS32(5, ctx->GetS32(29) + 0xe0);
                                RecompiledFunctions.sub_003EC440(ctx, ram);
                                // $f0 is loaded from sp+0x80 before the result test; only the
                                // fifth step uses it.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80u));
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    // $20 = sp+0x130 and $21 = sp+0x140 are held in callee-saved
                                    // registers from here on. They are a2/a0 of sub_003DB168 and
                                    // then a1/a2 of every sub_004063C0 call. This replaces the
                                    // 0x00490000 base, which is no longer needed.
                                    ctx->SetS32(2, ctx->GetS32(29) + 0x130);
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x84u));
                                    ctx->SetS32(4, ctx->GetS32(29) + 0x140);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
                                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x54u));
                                    ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x88u));
                                    // Adds the first-stage copy (0x50..0x58) to the second-stage
                                    // copy (0x80..0x88) component by component. The unscaled sum
                                    // goes to 0x110..0x118.
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                                    // The constant in $f0 scales the sum. The scaled x, y, z go to
                                    // 0x130..0x138 and also to 0xf0..0xf8.
                                    ctx->SetS32(1, 0x3F000000);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    // a1 of sub_003DB168 is $19+0x120.
                                    ctx->SetS32(5, ctx->GetS32(19) + 0x120);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                                    // $f20 gets a new constant. It is stored as the fourth word at
                                    // sp+0x13c and then divided by the fourth output word.
                                    ctx->SetS32(1, 0x3F800000);
                                    ctx->SetFpuBits(20, ctx->GetU32(1));
                                    ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetFpuBits(3));
                                    ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x114u, ctx->GetFpuBits(2));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(5));
                                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x138u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf8u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf0u, ctx->GetFpuBits(5));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf4u, ctx->GetFpuBits(4));
                                    ctx->SetU64(31, 0x0010F638u);
                                    // $2 is sp+0x130, so this writes sp+0x13c and completes a
                                    // four-float record at 0x130 that is passed as a2.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xcu, ctx->GetFpuBits(20));
                                    // sub_003DB168 runs with a0 = sp+0x140, a1 = $19+0x120, a2 =
                                    // sp+0x130. Its output is read back as four floats at
                                    // 0x140..0x14c.
                                    RecompiledFunctions.sub_003DB168(ctx, ram);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14cu));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x140u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x148u));
                                    // $f20 becomes the constant divided by the fourth output word
                                    // at 0x14c.
                                    ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[3]);
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x144u));
                                    // All four output words are copied to sp+0x120..0x12c.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x124u, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x128u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x12cu, ctx->GetFpuBits(3));
                                    // $f20 = ($f20 / w) * ([$19+0x244] * constant). This scaled
                                    // value sets every rectangle half-extent below.
                                    ctx->SetS32(1, 0x3F8C0000);
                                    ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x244u));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                    // Compared with $f21's zero; a value below zero is negated, so
                                    // -3 becomes 3 and 3 stays 3. The half-extents derived from
                                    // $f20 are therefore not negative for ordered inputs.
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
                                    if (ctx->Cop1Condition) {
                                        ctx->F[20] = Ps2Float.Neg(ctx->F[20]);
                                    }
                                    // Takes the smaller z of the vector at 0x40 (z at 0x48) and
                                    // the first-stage point (z at 0x68): with 5 and 2 it keeps 2.
                                    // The smaller value is written as the z of both corners at
                                    // 0x138 and 0x148.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48u));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                    if (ctx->Cop1Condition) {
                                        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                                    }
                                    // The pointer comes from 0x00510000 + 0xFFFFA680, which wraps
                                    // in 32 bits to 0x0050A680.
                                    ctx->SetS32(2, 0x00510000);
                                    // $5 is the object at arg0+0x90; the halfwords at +0x54c and
                                    // +0x55e are read from it, and it is a0 of sub_001DD590.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x90u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA680U));
                                    // $4 = 1 is only the value compared with the halfword at
                                    // +0x54c; a0 is set from $5 before the call.
                                    ctx->SetS32(4, 0x01);
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x40u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x148u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x138u, ctx->GetFpuBits(0));
                                    // $18 becomes 1 exactly when the sign-extended halfword at
                                    // +0x40 equals 2: 2^2 = 0 and 0 < 1 gives 1, while 3^2 = 1
                                    // gives 0. That flag is a3 of every sub_004063C0 call.
                                    ctx->SetU64(2, ctx->GetU64(2) ^ 0x02);
                                    ctx->SetU64(18, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x54cu));
                                    // $16 becomes the flag word, the sign-extended halfword at
                                    // +0x55e. Bits 0x01..0x10 choose which rectangles are drawn.
                                    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x55eu));
                                    // When the halfword at +0x54c equals 1, bit 0 is always set
                                    // and bit 1 only if sub_001DD590 returns nonzero. For example,
                                    // flags 4 become 7 with a nonzero result and 5 with zero.
                                    if (ctx->GetU64(3) == ctx->GetU64(4)) {
                                        ctx->SetU64(31, 0x0010F6DCu);
                                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                        RecompiledFunctions.sub_001DD590(ctx, ram);
                                        ctx->SetU64(3, ctx->GetU64(16) | 0x02);
                                        if (ctx->GetU64(2) != 0) {
                                            ctx->SetU64(16, ctx->GetU64(3));
                                        }
                                        ctx->SetU64(16, ctx->GetU64(16) | 0x01);
                                    }
                                    // skipExtras records that the single alternative rectangle was
                                    // drawn, which bypasses all five bit blocks.
                                    bool skipExtras = false;
                                    // Tests bits 0..2 together. $2 = bit 0 is computed before the
                                    // branch so the bit-0 block below sees it on both paths. With
                                    // none of bits 0..2 set, sub_001DD5D8 is skipped, yet bits 3
                                    // and 4 are still tested.
                                    ctx->SetU64(2, ctx->GetU64(16) & 0x07);
                                    bool noFlags = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(16) & 0x01);
                                    if (!noFlags) {
                                        ctx->SetU64(31, 0x0010F6FCu);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x90u));
                                        // a0 = [arg0+0x90]; $17 still holds arg0 at this point.
                                        RecompiledFunctions.sub_001DD5D8(ctx, ram);
                                        bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                                        // Bit 0 is computed again because the call overwrote $2.
                                        ctx->SetU64(2, ctx->GetU64(16) & 0x01);
                                        // A zero result from sub_001DD5D8 draws one rectangle and
                                        // skips the bit blocks. A nonzero result falls through to
                                        // them.
                                        if (!busy) {
                                            // Center = c1*v60 + c2*v40, where v60 is the
                                            // first-stage point at 0x60 and v40 the vector at
                                            // 0x40. The scaled parts are kept at 0x160 and 0x170,
                                            // and the sum at 0x150..0x158.
                                            ctx->SetS32(1, 0x3F540000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x7ae1u);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            ctx->SetS32(2, 0x004A0000);
                                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60u));
                                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64u));
                                            // $f8 = $f20*c1 is the y half-extent; the x
                                            // half-extent is $f20 times another constant, built
                                            // later in $f0.
                                            ctx->F[8] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
                                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                                            ctx->SetS32(1, 0x3E2E0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x147cu);
                                            ctx->SetFpuBits(1, ctx->GetU32(1));
                                            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u));
                                            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44u));
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48u));
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x160u, ctx->GetFpuBits(5));
                                            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x164u, ctx->GetFpuBits(6));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x168u, ctx->GetFpuBits(7));
                                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
                                            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x170u, ctx->GetFpuBits(2));
                                            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[4]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x174u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x178u, ctx->GetFpuBits(4));
                                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x150u, ctx->GetFpuBits(5));
                                            // $17 now holds 0x004A0000, since arg0 is no longer
                                            // needed; a0 here and the $6 reload after the call
                                            // read the word at 0x004A0728.
                                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x154u, ctx->GetFpuBits(6));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x158u, ctx->GetFpuBits(7));
                                            ctx->SetS32(1, 0x3F2B0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x851fu);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            // Copies the 12-byte center from 0x150 to 0x110 with
                                            // the same unaligned load/store pattern, and x and y
                                            // are read back from there.
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x157u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x150u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x158u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x117u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x110u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetU32(4));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x728u));
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110u));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x114u));
                                            // Corners: 0x140/0x144 = (cx + hx, cy + hy) and
                                            // 0x130/0x134 = (cx - hx, cy - hy). Their z words at
                                            // 0x138 and 0x148 keep the depth minimum.
                                            ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->F[4] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x144u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(1));
                                            ctx->SetU64(31, 0x0010F7ECu);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(2));
                                            // sub_004063C0 gets a0 = [0x004A0728], a1 = sp+0x130,
                                            // a2 = sp+0x140 and a3 = $18. The five bit blocks use
                                            // the same argument layout.
                                            RecompiledFunctions.sub_004063C0(ctx, ram);
                                            // $6 is read from 0x004A0728 after the call and is the
                                            // object whose table the tail calls through.
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                            skipExtras = true;
                                        }
                                    }
                                    if (!skipExtras) {
                                        // $17 = 0x004A0000 so each bit block can read its a0 from
                                        // 0x004A0728.
                                        ctx->SetS32(17, 0x004A0000);
                                        // Bit 0: center = v60 times the constant in $f3 plus v40
                                        // times the constant in $f0. The x and y half-extents are
                                        // $f20 times two more constants.
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                            ctx->SetS32(1, 0x3F730000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x3333u);
                                            ctx->SetFpuBits(3, ctx->GetU32(1));
                                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60u));
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64u));
                                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
                                            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
                                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                                            ctx->SetS32(1, (int)0x3D4C0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0xccd0u);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44u));
                                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48u));
                                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x160u, ctx->GetFpuBits(6));
                                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x164u, ctx->GetFpuBits(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x168u, ctx->GetFpuBits(4));
                                            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
                                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x184u, ctx->GetFpuBits(2));
                                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x188u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x180u, ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x154u, ctx->GetFpuBits(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x158u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x150u, ctx->GetFpuBits(6));
                                            ctx->SetS32(1, 0x3EC70000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0xae14u);
                                            ctx->SetFpuBits(2, ctx->GetU32(1));
                                            ctx->SetS32(1, 0x3EB80000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x51ebu);
                                            ctx->SetFpuBits(3, ctx->GetU32(1));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x157u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x150u);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x158u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x117u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x110u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetU32(3));
                                            // x half-extent in $f2 and y half-extent in $f3, both
                                            // scaled by $f20.
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                                            ctx->F[3] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110u));
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x114u));
                                            ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                            ctx->F[5] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x144u, ctx->GetFpuBits(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(1));
                                            ctx->SetU64(31, 0x0010F8E8u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                            RecompiledFunctions.sub_004063C0(ctx, ram);
                                        }
                                        // a1 is reloaded from $20 before each bit test because
                                        // argument registers are not preserved across the previous
                                        // block's call.
                                        ctx->SetU64(2, ctx->GetU64(16) & 0x02);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        // Bit 1: the same layout with other constants, v60 scaled
                                        // by $f4 and v40 by $f7. The scaled parts are kept at
                                        // 0x160 and 0x170, with separate x and y half-extents.
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                            ctx->SetS32(1, 0x3E4C0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                                            ctx->SetFpuBits(4, ctx->GetU32(1));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64u));
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
                                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetS32(1, 0x3F4C0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0xcccdu);
                                            ctx->SetFpuBits(7, ctx->GetU32(1));
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60u));
                                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44u));
                                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48u));
                                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u));
                                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                                            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x164u, ctx->GetFpuBits(2));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x168u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x160u, ctx->GetFpuBits(5));
                                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x174u, ctx->GetFpuBits(1));
                                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x170u, ctx->GetFpuBits(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x154u, ctx->GetFpuBits(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x158u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x150u, ctx->GetFpuBits(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x178u, ctx->GetFpuBits(6));
                                            ctx->SetS32(1, 0x3ED10000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0xeb85u);
                                            ctx->SetFpuBits(2, ctx->GetU32(1));
                                            ctx->SetS32(1, 0x3EAE0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x147bu);
                                            ctx->SetFpuBits(3, ctx->GetU32(1));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x157u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x150u);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x158u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x117u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x110u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetU32(2));
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                                            ctx->F[3] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110u));
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x114u));
                                            ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                            ctx->F[5] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x144u, ctx->GetFpuBits(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(1));
                                            ctx->SetU64(31, 0x0010F9DCu);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                            RecompiledFunctions.sub_004063C0(ctx, ram);
                                        }
                                        ctx->SetU64(2, ctx->GetU64(16) & 0x04);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        // Bit 2: v60 scaled by $f4 plus v40 scaled by $f7. One
                                        // half-extent, $f20 times the constant in $f0, is used for
                                        // both x and y.
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                            ctx->SetS32(1, 0x3F990000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x999au);
                                            ctx->SetFpuBits(4, ctx->GetU32(1));
                                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60u));
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x64u));
                                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
                                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
                                            ctx->SetS32(1, unchecked((int)0xBE4C0000));
                                            ctx->SetU64(1, ctx->GetU64(1) | 0xccd0u);
                                            ctx->SetFpuBits(7, ctx->GetU32(1));
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u));
                                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44u));
                                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48u));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x160u, ctx->GetFpuBits(5));
                                            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x164u, ctx->GetFpuBits(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x168u, ctx->GetFpuBits(3));
                                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x170u, ctx->GetFpuBits(0));
                                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x174u, ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x150u, ctx->GetFpuBits(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x154u, ctx->GetFpuBits(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x158u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x178u, ctx->GetFpuBits(6));
                                            ctx->SetS32(1, 0x3F2B0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x851fu);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x157u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x150u);
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x158u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x117u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x110u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetU32(9));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110u));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x114u));
                                            ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->F[4] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x144u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(2));
                                            ctx->SetU64(31, 0x0010FAC0u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                            RecompiledFunctions.sub_004063C0(ctx, ram);
                                        }
                                        ctx->SetU64(2, ctx->GetU64(16) & 0x08);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        // Bit 3: the center is the third-stage point copied from
                                        // 0xc0 to 0x110, with one half-extent for both axes. Its
                                        // own z at 0x118 replaces the depth minimum in both
                                        // corners.
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                            ctx->SetS32(1, 0x3EBD0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x70a4u);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0xc7u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0xc0u);
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xc8u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x117u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x110u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetU32(6));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110u));
                                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x114u));
                                            ctx->F[4] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x118u));
                                            ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                            // Both corner z words (0x138 and 0x148) take the
                                            // point's z, unlike the bit 0..2 blocks, which leave
                                            // the minimum in place.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x138u, ctx->GetFpuBits(5));
                                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x144u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x148u, ctx->GetFpuBits(5));
                                            ctx->SetU64(31, 0x0010FB38u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                            RecompiledFunctions.sub_004063C0(ctx, ram);
                                        }
                                        ctx->SetU64(2, ctx->GetU64(16) & 0x10);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        // Bit 4: the same as bit 3, but centered on the
                                        // second-stage point copied from 0x90.
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                            ctx->SetS32(1, 0x3EBD0000);
                                            ctx->SetU64(1, ctx->GetU64(1) | 0x70a4u);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x97u);
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x90u);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x117u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x110u);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetU32(2));
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x110u));
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x114u));
                                            ctx->F[4] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x118u));
                                            ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x138u, ctx->GetFpuBits(5));
                                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetFpuBits(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x144u, ctx->GetFpuBits(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(1));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x134u, ctx->GetFpuBits(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x148u, ctx->GetFpuBits(5));
                                            ctx->SetU64(31, 0x0010FBB0u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                            RecompiledFunctions.sub_004063C0(ctx, ram);
                                        }
                                        // $6 is reloaded from 0x004A0728 for the tail, as the
                                        // single-rectangle path does.
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x728u));
                                    }
                                    // First table call: the word at [$6] points to a table, whose
                                    // entry at +0x88 holds a signed 16-bit adjustment and at +0x8c
                                    // a code address; a1 is arg1 from $22.
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x88u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8cu));
                                    // The target is captured from $3 before a0 is adjusted and is
                                    // dispatched through CallIndirect rather than a direct call.
                                    uint _jr_home = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x0010FBCCu);
                                    // a0 = object + adjustment; an object at 0x1000 with
                                    // adjustment -8 passes 0xFF8.
                                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(_jr_home, ctx, ram);
                                    // Second table call on the global object in $19: the table is
                                    // the word at $19+0x9c, with the adjustment at +0x10 and the
                                    // code address at +0x14; a1 is again arg1.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x9cu));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
                                    uint _jr_home2 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x0010FBE4u);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(_jr_home2, ctx, ram);
                                }
                            }
                        }
                    }
                    // Reloads $16 on every path that got past the $19 test, because the stages and
                    // the flag word overwrote it.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512u));
                }
            }
        }
        // Restores $17..$22 from the same slots the prologue used: 0x1f0 = 496 down to 0x1a0 =
        // 416.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1f0u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1e0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1d0u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1c0u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1b0u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x1a0u));
        // $31 gets back the caller's return address from sp+0x190, replacing the addresses set
        // before each call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x190u));
        // $f21 and $f20 come back from 0x218 (536) and 0x210 (528), undoing their use as zero and
        // as the scale value.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x218u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x210u));
        // Releases the frame: adding 0x220 (544) returns $29 to its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 0x220);
        // Hands the restored return address to the dispatcher, which decides where guest execution
        // resumes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
