/*
 * Steps an object in emulated RAM through routines that work on the MIPS-style register state in
 * CpuContext and the ram buffer. sub_00118570 takes the object pointer in register 4 and a step
 * value in F12. It copies a scaled three-float vector into the object, then runs either one update
 * pass or a counted series of passes. Each pass calls sub_00124058, sub_00118720 and sub_00124108
 * in that order, with register 4 at the object and F12 holding the step. sub_00118720 loads two
 * object fields and continues into sub_0011872C, which rewrites the floats at object offset 56,
 * while sub_00118848 prepares FPU registers and continues into sub_00118860. Every method first
 * calls RuntimeDispatcher.CheckEntry and returns at once when it reports true.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The object pointer in register 4 and the step in F12 are copied into register 17 and F20,
    /// which are saved in the frame first, so they survive the calls below. The method ends through
    /// RuntimeDispatcher.OnReturn with the return address it reloads from its frame.
    /// </summary>
    public static void sub_00118570(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this address; returning before the stack
        // adjustment leaves register 29 untouched in that case.
        if (RuntimeDispatcher.CheckEntry(0x00118570u, ctx, ram)) {
            return;
        }

        // Reserves a 112-byte frame; the same amount is added back just before OnReturn, so both
        // branches must reach the restore block.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ulong addr;
        addr = ctx->GetU32(29) + 64u;
        // Saves the full 128-bit registers 16 to 19, plus F20, F21 and register 31, because all of
        // them are reused as locals below.
        Ps2Memory.Write128(ctx, ram, addr, ctx->GetVec(17));
        addr = ctx->GetU32(29) + 96u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(20));
        // Register 0 reads as zero, so this is a plain copy of the object pointer into register
        // 17.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        addr = ctx->GetU32(29) + 32u;
        Ps2Memory.Write128(ctx, ram, addr, ctx->GetVec(19));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        addr = ctx->GetU32(29) + 104u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(21));
        addr = ctx->GetU32(29) + 80u;
        Ps2Memory.Write128(ctx, ram, addr, ctx->GetVec(16));
        addr = ctx->GetU32(29) + 48u;
        Ps2Memory.Write128(ctx, ram, addr, ctx->GetVec(18));
        addr = ctx->GetU32(29) + 16u;
        Ps2Memory.Write64(ctx, ram, addr, ctx->GetU64(31));
        // Register 31 is set to the address the callee hands back to OnReturn when it finishes.
        ctx->SetU64(31, 0x001185A0ul);
        // Register 19 starts at 1 and later serves as the lower bound for the pass count.
        ctx->SetS32(19, 1);
        sub_001247B8(ctx, ram);
        // Two halves are combined into one 32-bit pattern and moved bit for bit into F21, which is
        // the threshold compared with the step and the step used by each subdivided pass.
        ctx->SetS32(1, 1000538112);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000D70Aul);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // Register 2 here is the value left by sub_001247B8; the word at offset 16 of that address
        // is the first factor of the scale.
        addr = ctx->GetU32(2) + 16u;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr));
        ctx->SetS32(4, 5308416);
        // Loads a pointer stored at a fixed address built from the base in register 4 plus this
        // offset; the same pointer is read again after the copy below.
        addr = ctx->GetU32(4) + 0xFFFFA6A4u;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr));
        // True when the threshold is below the step; F20 is overwritten later, so the test must
        // happen here.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
        // The scale is the word at offset 16 times the word at offset 148 of the loaded object;
        // the floats at offsets 136, 140 and 144 are each multiplied by it.
        addr = ctx->GetU32(2) + 148u;
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, addr));
        ctx->SetS32(3, ctx->GetS32(2) + 136);
        addr = ctx->GetU32(2) + 136u;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        addr = ctx->GetU32(3) + 8u;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(3) + 4u;
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        // The scaled values land at frame offsets 0, 4 and 8 in source order, so they can move as
        // one 8-byte block plus one word.
        addr = ctx->GetU32(29) + 8u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
        addr = ctx->GetU32(29);
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(2));
        addr = ctx->GetU32(29) + 4u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(0));
        addr = ctx->GetU32(29) + 7u;
        // LoadDoubleLeft at offset 7 and LoadDoubleRight at offset 0 together read frame bytes 0
        // to 7 into register 2 regardless of alignment; the paired stores write them to object
        // offsets 68 to 75, and the third word goes to 76.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, addr);
        addr = ctx->GetU32(29);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, addr);
        addr = ctx->GetU32(29) + 8u;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(17) + 75u;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, addr);
        addr = ctx->GetU32(17) + 68u;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, addr);
        addr = ctx->GetU32(17) + 76u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetU32(3));
        var tmp167 = !(ctx->Cop1Condition);
        addr = ctx->GetU32(4) + 0xFFFFA6A4u;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr));
        if (!tmp167) {
            // 19 is the largest square that gets replaced and 20 is the value that replaces it.
            ctx->SetS32(3, 19);
            ctx->SetS32(1, 1128792064);
            // F12 becomes the step times another bit-pattern constant and is the argument to
            // sub_003582F0.
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(4, 20);
            addr = ctx->GetU32(2) + 128u;
            // Reads the word at offset 128 of the loaded object; values below 2, compared signed,
            // are raised to the 1 held in register 19.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, addr));
            // Register 18 is the pass counter and starts at zero.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[12]);
            ctx->SetU64(2, ctx->GetS64(16) < (long)(2) ? 1UL : 0UL);
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(16, ctx->GetU64(19));
            }
            // Squares the value, putting the sign-extended low 32 bits in LO and the high 32 bits
            // in HI as a MIPS multiply does; register 16 keeps the low half. Example: 3 becomes 9,
            // 5 becomes 25.
            long mul176 = (long)ctx->GetS32(16) * (long)ctx->GetS32(16);
            ctx->LO = unchecked((ulong)(int)mul176);
            ctx->HI = unchecked((ulong)(int)(mul176 >> 32));
            ctx->SetS32(16, (int)mul176);
            // Unsigned test of 19 < square; when it fails the square is replaced by 20. Example: 9
            // is not above 19, so register 16 becomes 20; 25 stays 25.
            ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(16) ? 1UL : 0UL);
            ctx->SetU64(31, 0x00118640ul);
            if (ctx->GetU64(3) == 0) {
                ctx->SetU64(16, ctx->GetU64(4));
            }
            sub_003582F0(ctx, ram);
            // The result of sub_003582F0 is capped at register 16 by an unsigned compare, so
            // register 19 ends up holding the smaller value. Example: a result of 50 with a cap of
            // 25 gives 25 passes; a result of 7 stays 7.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(19) ? 1UL : 0UL);
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(19, ctx->GetU64(16));
            }
            // A pass count of zero skips the loop, so this branch then runs no update pass.
            var tmp185 = ctx->GetU64(19) == ctx->GetU64(0);
            // Every subdivided pass uses the threshold from F21 as its step instead of the
            // incoming value.
            ctx->SetFpuBits(20, ctx->GetFpuBits(21));
            if (!tmp185) {
                ctx->SetS32(16, ctx->GetS32(17) + 56);
                addr = ctx->GetU32(17) + 56u;
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
                // The counter is incremented first and the loop exits once it is no longer below
                // register 19, so it runs exactly that many times; with 3 the counter goes 1, 2, 3
                // and stops.
                while (true) {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    // Snapshots the floats at object offsets 56, 60 and 64 into frame offsets 0, 4
                    // and 8; sub_00124108 later receives this frame address in register 5.
                    addr = ctx->GetU32(29);
                    Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
                    addr = ctx->GetU32(16) + 4u;
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr));
                    addr = ctx->GetU32(29) + 4u;
                    Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(0));
                    addr = ctx->GetU32(16) + 8u;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
                    ctx->SetU64(31, 0x00118684ul);
                    addr = ctx->GetU32(29) + 8u;
                    Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
                    // Register 4 and F12 are set again before each call because the previous call
                    // may change them.
                    sub_00124058(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00118690ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    // sub_00118720 rewrites the floats at offset 56, so the stack snapshot holds
                    // their values from before this pass.
                    sub_00118720(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 0x001186A0ul);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00124108(ctx, ram);
                    // Unsigned compare; the loop breaks when the counter reaches the pass count.
                    ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(19) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    // Reloads the first float at offset 56 for the next snapshot, since this pass
                    // has changed it.
                    addr = ctx->GetU32(17) + 56u;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
                }
            }
        } else {
            // A single pass with the incoming step still in F20: the same snapshot and the same
            // three calls, in the same order, as one loop iteration.
            addr = ctx->GetU32(17) + 56u;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
            ctx->SetS32(2, ctx->GetS32(17) + 56);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            addr = ctx->GetU32(29);
            Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
            addr = ctx->GetU32(2) + 4u;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr));
            addr = ctx->GetU32(29) + 4u;
            Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(0));
            addr = ctx->GetU32(2) + 8u;
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
            ctx->SetU64(31, 0x001186DCul);
            addr = ctx->GetU32(29) + 8u;
            Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
            sub_00124058(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001186E8ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00118720(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x001186F8ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00124108(ctx, ram);
        }

        // Restores every saved register from the frame and releases the 112 bytes before returning
        // to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Loads object offset 24 into F0 and offset 40 into F2, points register 2 at offset 32, then
    /// continues into sub_0011872C, which takes these three values as inputs.
    /// </summary>
    public static void sub_00118720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00118720u, ctx, ram)) {
            return;
        }

        ctx->SetS32(2, ctx->GetS32(4) + 32);
        ulong addr;
        addr = ctx->GetU32(4) + 24u;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(2) + 8u;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, addr));
        sub_0011872C(ctx, ram);
    }

    /// <summary>
    /// For component i at offsets 0, 4 and 8 it computes w12 * (a68 - F0*v32 - w28 * (a44 +
    /// c*F12*a56)) and stores it at offset 56+i. Here wN is the object word at offset N, aN+i an
    /// object component, v32 the vector at register 2, and c the constant in F3.
    /// </summary>
    public static void sub_0011872C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011872Cu, ctx, ram)) {
            return;
        }

        // No registers are saved here; only registers 1, 2, 3 and 5 and FPU registers up to F12
        // are written.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ulong addr;
        addr = ctx->GetU32(2) + 4u;
        // Entered from sub_00118720, register 2 is object offset 32, so this reads the middle
        // component; the first is read directly from offset 32 and the third arrived in F2.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, addr));
        ctx->SetS32(3, ctx->GetS32(4) + 68);
        addr = ctx->GetU32(4) + 32u;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetS32(2, ctx->GetS32(4) + 56);
        // F12 is multiplied by the constant once; that scaled step multiplies all three components
        // at offset 56 before F12 itself is overwritten at offset 60's use.
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
        ctx->SetS32(5, ctx->GetS32(4) + 44);
        addr = ctx->GetU32(4) + 68u;
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(29) + 56u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(2));
        addr = ctx->GetU32(29) + 52u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(6));
        // First component of the vector at offset 68 minus F0 times the first at offset 32; F4 and
        // F5 below are the third and second.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        addr = ctx->GetU32(29) + 48u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(0));
        addr = ctx->GetU32(3) + 8u;
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(3) + 4u;
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(4) + 56u;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        addr = ctx->GetU32(29) + 32u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(3));
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        addr = ctx->GetU32(4) + 28u;
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(4) + 44u;
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(29) + 40u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(4));
        addr = ctx->GetU32(29) + 36u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(5));
        // Adds the scaled offset-56 component to the one at offset 44; F6, the word at offset 28,
        // multiplies this sum and the product is subtracted from F3.
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);
        addr = ctx->GetU32(2) + 8u;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(2) + 4u;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[9] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        addr = ctx->GetU32(4) + 12u;
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        addr = ctx->GetU32(29) + 96u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[9]);
        addr = ctx->GetU32(29) + 104u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(2));
        addr = ctx->GetU32(29) + 100u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(12));
        // F8 holds the word at offset 12, the final multiplier for each component.
        ctx->F[10] = Ps2Float.Mul(ctx->F[8], ctx->F[3]);
        addr = ctx->GetU32(5) + 8u;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(5) + 4u;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        addr = ctx->GetU32(29) + 80u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(7));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
        addr = ctx->GetU32(29) + 64u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(9));
        addr = ctx->GetU32(29) + 16u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(3));
        // The second and third components follow the same steps, using offsets 48 and 52 and the
        // scaled F12 values.
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        addr = ctx->GetU32(29) + 88u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(0));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        addr = ctx->GetU32(29) + 84u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(1));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        addr = ctx->GetU32(29) + 72u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(2));
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
        addr = ctx->GetU32(29) + 68u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[4]);
        addr = ctx->GetU32(29) + 24u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(4));
        ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[5]);
        addr = ctx->GetU32(29) + 20u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(5));
        // Results go to frame offsets 0, 4 and 8 in component order so the 8-byte copy plus one
        // word below moves them as a unit.
        addr = ctx->GetU32(29);
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(10));
        addr = ctx->GetU32(29) + 8u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(0));
        addr = ctx->GetU32(29) + 4u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetFpuBits(8));
        addr = ctx->GetU32(29) + 7u;
        // Copies frame bytes 0 to 7 through register 2 into object offsets 56 to 63, then the word
        // at frame offset 8 into offset 64; these are the only object words this method writes.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, addr);
        addr = ctx->GetU32(29);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, addr);
        addr = ctx->GetU32(29) + 8u;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr));
        addr = ctx->GetU32(4) + 63u;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, addr);
        addr = ctx->GetU32(4) + 56u;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, addr);
        addr = ctx->GetU32(4) + 64u;
        Ps2Memory.Write32(ctx, ram, addr, ctx->GetU32(3));
        // Releases the frame and returns through the dispatcher to the address in register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Squares F13 in place, sets F4 to F12 and F1 to F12 squared, puts a constant bit pattern in
    /// F0 and the bits of register 0 in F2, then continues into sub_00118860 with these registers
    /// as inputs.
    /// </summary>
    public static void sub_00118848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00118848u, ctx, ram)) {
            return;
        }

        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[13]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // F1 is computed from the copy in F4, so F12 itself is not modified.
        ctx->SetFpuBits(4, ctx->GetFpuBits(12));
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        sub_00118860(ctx, ram);
    }
}
