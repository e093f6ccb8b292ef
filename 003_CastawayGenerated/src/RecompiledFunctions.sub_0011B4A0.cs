/*
 * Computes a set of 3D vectors for the object whose guest address arrives in register 4, using
 * points stored in it and two lengths at offsets 0x28C and 0x290, then passes two results to a
 * routine looked up through a table the object points to. All state is guest state: ctx holds the
 * registers, ram the guest memory, and register 29 is the stack pointer for a 0x1F0-byte frame
 * whose upper slots save the registers the body reuses. The body runs only if the word at
 * 0x0051512C is nonzero, a + b is not less than the distance between the points at offsets 0x70
 * and 0x30, and the point at 0xF0 is not within a small threshold of the one at 0x30. After those
 * checks, helper routines exchange vectors through stack slots from sp+0x00 to sp+0x150, while
 * this code normalizes, projects and crosses them and feeds ratios to float helpers through F12.
 * Apart from the early return when RuntimeDispatcher.CheckEntry reports true, every path ends in
 * the restore sequence and OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
#pragma warning disable CS0219 // Variable is assigned but its value is never used

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the object address. It is copied to register 18 and used as the base for every
    /// object offset. Register 5 is only forwarded: it comes back as register 5 of the final
    /// indirect call.
    /// </summary>
    public static unsafe void sub_0011B4A0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken this entry, the method leaves at once,
        // before the frame is allocated. Nothing has to be restored then, and OnReturn is not
        // called from here.
        if (RuntimeDispatcher.CheckEntry(0x0011B4A0, ctx, ram)) return;
        // Allocates the 0x1F0-byte (496-byte) frame by adding the two's complement of 0x1F0 to
        // register 29. The add near the end must use the same size, or every saved register would
        // be reloaded from the wrong slot.
        ctx-> SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFE10));
        // Register 2 holds the upper half of a global address. With the 0x512C offset in the read
        // below, the word tested comes from guest address 0x0051512C.
        ctx-> SetS32(2, unchecked((int)0x00510000));
        // Saves vector registers 16 to 20, register 31 and float registers 20, 21 and 22, because
        // the body overwrites all of them. The save slots lie at sp+0x170 and above, and the exit
        // sequence reads the same slots back.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000001A0), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000180), ctx->GetVec(20));
        // Keeps the object address in register 18 for the whole body. Adding register 0, the zero
        // register in the MIPS convention this context follows, makes the add a plain copy.
        ctx-> SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x0000512C))));
        // Parks register 5 in register 20, because the calls below reuse register 5 for their own
        // arguments and the original is needed again only at the final indirect call.
        ctx-> SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000001C0), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000001B0), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000190), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00000170), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000001E0), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000001D8), ctx->GetFpuBits(21));
        // A zero global word skips the whole body and falls straight into the restore sequence at
        // the end.
        var __v_47 = (ctx->GetU64(3)) == (ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000001D0), ctx->GetFpuBits(20));
        if (!__v_47)
        {
            // Register 2 and register 19 point at two four-float records in the object, at offsets
            // 0x70 and 0x30. F5, F7, F8 and F6 receive the x, y, z and w components of the record
            // at 0x30, and they stay live for the next two difference computations.
            ctx-> SetS32(2, ctx->GetS32(18) + unchecked((int)0x00000070));
            ctx-> SetS32(19, ctx->GetS32(18) + unchecked((int)0x00000030));
            ctx-> SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00000004)));
            ctx-> SetS32(3, ctx->GetS32(29) + unchecked((int)0x00000010));
            ctx-> SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x00000008)));
            // Sets register 5 as the second argument of the first sub_003C7878 call further down.
            // No line in between changes register 5, so moving this assignment or reusing register
            // 5 earlier would alter that call.
            ctx-> SetS32(5, ctx->GetS32(18) + unchecked((int)0x00000040));
            ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x0000000C)));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x0000000C)));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x00000070)));
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x00000030)));
            // Forms d1 = record(0x70) - record(0x30) component by component. The four differences
            // go to sp+0x10..0x1C, and the x, y, z parts are stored again at sp+0x00..0x08; that
            // second copy is the one read for the ratio computed much later.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000004)));
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000008)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0000001C), ctx->GetFpuBits(0));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010), ctx->GetFpuBits(1));
            // Builds the squared length of d1 from x*x plus y and z reread from the stack slots
            // just written, then takes the square root in F2. For example, d1 = (3, 0, 4) gives 9
            // + 0 + 16 = 25 and a length of 5.
            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000014), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000018), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000), ctx->GetFpuBits(1));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x00000004)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000004), ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x00000008)));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000008), ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            // Compares a + b, where a and b are the floats at object offsets 0x28C and 0x290, with
            // the length of d1. If a + b < |d1| the body is abandoned. With a = 3 and b = 4, a
            // distance of 8 exits while a distance of 7 continues.
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0000028C)));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x00000290)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx-> Cop1Condition =Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            var __v_87 = (ctx-> Cop1Condition) == true;
            // Register 16 is reloaded from its save slot before the branch, because the jump to
            // L_0011B8B8 skips the reload placed just above that label. Register 16 has not been
            // changed yet on this path, so the value is the caller's.
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000001C0)));
            if (__v_87) goto L_0011B8B8;
            // Forms d2 = record(0xF0) - record(0x30), reusing F5 to F8 from above. F5 is read
            // here, before it is overwritten with the threshold constant a few lines down, so this
            // order matters.
            ctx-> SetS32(2, ctx->GetS32(18) + unchecked((int)0x000000F0));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x000000F0)));
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x0000000C)));
            ctx-> SetS32(3, ctx->GetS32(29) + unchecked((int)0x00000020));
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000004)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000008)));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
            // Builds a single-precision constant from a high half and a low half in register 1 and
            // moves its bits into F5. The comparison below tests d2's squared length against it,
            // not its length.
            ctx-> SetS32(1, unchecked((int)0x37270000));
            ctx-> SetU64(1, ctx->GetU64(1) | 0x0000C5ACUL);
            ctx-> SetFpuBits(5, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[8]);
            // Stores d2 at sp+0x20..0x2C and copies its x, y, z to sp+0x10..0x18, overwriting the
            // d1 differences there.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0000002C), ctx->GetFpuBits(3));
            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000024), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000028), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010), ctx->GetFpuBits(1));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x00000004)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000014), ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x00000008)));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            // If d2's squared length is below the threshold, the body exits through the same label
            // as the reach test. The store to sp+0x18 just after the comparison runs on both
            // outcomes.
            ctx-> Cop1Condition =Ps2Float.CompareLt(ctx->F[2], ctx->F[5]);
            var __v_127 = (ctx-> Cop1Condition) == true;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000018), ctx->GetFpuBits(1));
            if (__v_127) goto L_0011B8B8;
            // First helper chain: sub_003C7878 gets sp+0x30 and object+0x40, then sub_003DB168
            // gets sp+0x80, sp+0x30 and object+0x30 (register 6 copied from register 19). Before
            // each call, register 31 is loaded with the address following the call site, as a MIPS
            // jump-and-link would do.
            ctx-> SetS32(16, ctx->GetS32(29) + unchecked((int)0x00000030));
            ctx-> SetU64(31, 0x0011B600UL);
            ctx-> SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            ctx-> SetS32(17, ctx->GetS32(29) + unchecked((int)0x00000080));
            ctx-> SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx-> SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx-> SetU64(31, 0x0011B614UL);
            ctx-> SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB168(ctx, ram);
            // Copies the four floats at sp+0x80 to sp+0x70..0x7C, and the x part to sp+0x20. The y
            // and z parts, read back through register 2 = sp+0x70, go to sp+0x24 and sp+0x28. From
            // here, sp+0x20..0x28 holds this first result, called v1, in place of d2.
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000080)));
            ctx-> SetS32(2, ctx->GetS32(29) + unchecked((int)0x00000070));
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000084)));
            ctx-> SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000088)));
            ctx-> SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000090));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x0000008C)));
            // The second sub_003DB168 call takes sp+0x90, sp+0x30 and object+0xB0. All three
            // argument registers must be set before the call.
            ctx-> SetS32(6, ctx->GetS32(18) + unchecked((int)0x000000B0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000074), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000070), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000078), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0000007C), ctx->GetFpuBits(0));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000004)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000024), ctx->GetFpuBits(0));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00000008)));
            ctx-> SetU64(31, 0x0011B65CUL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000028), ctx->GetFpuBits(1));
            sub_003DB168(ctx, ram);
            // Copies the second result, called v2, to sp+0x80..0x8C, and its x, y, z to
            // sp+0x70..0x78, replacing v1's copy there.
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000090)));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000094)));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000098)));
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x0000009C)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000084), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000088), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0000008C), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000070), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000080), ctx->GetFpuBits(3));
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000020)));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000024)));
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x00000004)));
            // Puts |v1|, from the xyz at sp+0x20, in F20. This function saves and restores F20
            // itself, and the value is read again only after two helper calls, in the division
            // that computes s.
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000028)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000074), ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0000028C)));
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x00000008)));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x00000290)));
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000078), ctx->GetFpuBits(4));
            ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            ctx->F[20] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
            // Computes r = (a*a + b*b - |d1|^2) / (2*a*b), the law-of-cosines ratio, from the d1
            // copy at sp+0x00..0x08. Example: a = 3, b = 4 and |d1| = 5 give (9 + 16 - 25) / 24 =
            // 0. A zero a or b makes the divisor zero.
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000000)));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[3]);
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000004)));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000008)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            // F12 starts at -1.0 (bits 0xBF800000). When -1.0 <= r it becomes min(r, 1.0),
            // otherwise it stays -1.0, so F12 is r clamped to [-1, 1]. For example, r = 1.4 gives
            // 1.0, r = -3 gives -1.0, and r = 0.25 passes through unchanged.
            ctx-> SetS32(1, unchecked((int)0xBF800000));
            ctx-> SetFpuBits(12, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
            ctx->F[5] = Ps2Float.Div(ctx->F[5], ctx->F[3]);
            ctx-> Cop1Condition =Ps2Float.CompareLe(ctx->F[12], ctx->F[5]);
            if (ctx-> Cop1Condition)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                ctx->F[12] = Ps2Float.Min(ctx->F[5], ctx->F[0]);
            }
            // sub_0035D8E0 takes its argument in F12, and the code after it reads the result, t,
            // from F0. The later sub_0035D… calls follow the same pattern.
            ctx-> SetU64(31, 0x0011B734UL);
            sub_0035D8E0(ctx, ram);
            // Sets F22 = [object+0x294] - (c - t), where c is the constant assembled in register
            // 1. F22 was saved at entry and is kept until it becomes the F12 argument of the
            // second sub_003DD550 call.
            ctx-> SetS32(1, unchecked((int)0x40490000));
            ctx-> SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
            ctx-> SetFpuBits(2, ctx->GetU32(1));
            ctx-> SetFpuBits(12, ctx->GetFpuBits(0));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x00000294)));
            ctx->F[22] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            ctx-> SetU64(31, 0x0011B754UL);
            ctx->F[22] = Ps2Float.Sub(ctx->F[1], ctx->F[22]);
            // sub_0035D7F0 receives t in F12, which was copied from F0 just after the previous
            // call.
            sub_0035D7F0(ctx, ram);
            // Computes s = b * u / |v1|, where u is sub_0035D7F0's result. It clamps s to [-1, 1]
            // with the same -1.0 and min(…, 1.0) pattern, then passes it to sub_0035D9E0.
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x00000290)));
            ctx-> SetS32(1, unchecked((int)0xBF800000));
            ctx-> SetFpuBits(12, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
            ctx-> Cop1Condition =Ps2Float.CompareLe(ctx->F[12], ctx->F[1]);
            if (ctx-> Cop1Condition)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                ctx->F[12] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            ctx-> SetU64(31, 0x0011B794UL);
            sub_0035D9E0(ctx, ram);
            // F20 takes sub_0035D9E0's result, called g; |v1| is not read again. Then v1 is copied
            // to sp+0x80..0x88, overwriting v2's copy there. When its length is nonzero it is
            // normalized in place to n: v1 = (3, 0, 4) has length 5 and becomes (0.6, 0, 0.8). A
            // zero-length v1 stays (0, 0, 0).
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000020)));
            ctx-> SetFpuBits(20, ctx->GetFpuBits(0));
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000024)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000028)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000080), ctx->GetFpuBits(4));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000084), ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000088), ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // Sets F21 to the bits of register 0, that is +0.0. It serves as the zero in this and
            // every later length check and is restored from the frame at exit.
            ctx-> SetFpuBits(21, ctx->GetU32(0));
            ctx-> Cop1Condition =Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
            if (!ctx-> Cop1Condition)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                // F0 becomes 1/len and each component is scaled by it. The stores keep the x, y, z
                // slot order even though the registers are interleaved.
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000088), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000080), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000084), ctx->GetFpuBits(0));
            }
            // Calls sub_0035D600 with g in F12. Its result times a gives k, and sp+0x90..0x98
            // receives k * n.
            ctx-> SetU64(31, 0x0011B818UL);
            ctx-> SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D600(ctx, ram);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0000028C)));
            // Copies v2's xyz from sp+0x70..0x78 to sp+0xA0..0xA8 and normalizes it there when its
            // length is nonzero, giving m.
            ctx-> SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000070)));
            ctx-> SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000074)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000080)));
            ctx->F[4] = Ps2Float.Mul(ctx->F[9], ctx->F[9]);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000088)));
            ctx-> SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000078)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000084)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000A0), ctx->GetFpuBits(8));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000A4), ctx->GetFpuBits(9));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000A8), ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000098), ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000090), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000094), ctx->GetFpuBits(0));
            ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
            ctx-> Cop1Condition =Ps2Float.CompareEq(ctx->F[3], ctx->F[21]);
            if (!ctx-> Cop1Condition)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[9], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000A8), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000A0), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000A4), ctx->GetFpuBits(0));
            }
            ctx-> SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A0)));
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000080)));
            ctx-> SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A4)));
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000084)));
            // Removes from m its component along n. With dot = m·n, sp+0xC0..0xC8 = dot*n, and
            // sp+0xB0..0xB8 = m - dot*n, which is then normalized to p when nonzero. Example: m =
            // (0.6, 0.8, 0) and n = (1, 0, 0) give dot 0.6, a remainder (0, 0.8, 0) and p = (0, 1,
            // 0). If m is parallel to n, the remainder is zero and stays unnormalized.
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
            ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A8)));
            ctx->F[4] = Ps2Float.Mul(ctx->F[8], ctx->F[3]);
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000088)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000C0), ctx->GetFpuBits(2));
            ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000C4), ctx->GetFpuBits(3));
            ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000C8), ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000B0), ctx->GetFpuBits(7));
            ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000B4), ctx->GetFpuBits(8));
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000B8), ctx->GetFpuBits(6));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx-> Cop1Condition =Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
            if (!ctx-> Cop1Condition)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000B8), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000B0), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000B4), ctx->GetFpuBits(0));
            }
            // Calls sub_0035D7F0 with g again; F20 still holds it. The result times a gives j.
            // Then q = k*n + j*p is written to both sp+0xC0..0xC8 and sp+0xD0..0xD8, and the
            // second copy is normalized when nonzero.
            ctx-> SetU64(31, 0x0011B970UL);
            ctx-> SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D7F0(ctx, ram);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0000028C)));
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000B0)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000B4)));
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000B8)));
            ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000090)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000094)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000098)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
            ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000C0), ctx->GetFpuBits(6));
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000C4), ctx->GetFpuBits(4));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000C8), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000D0), ctx->GetFpuBits(6));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000D4), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000D8), ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx-> Cop1Condition =Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
            var __v_495 = (ctx-> Cop1Condition) == true;
            // Loads F0 with m.x before the branch, because the normalizing block overwrites F0.
            // The block reloads it at its end, so both paths reach the dot product below with m.x
            // in F0.
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A0)));
            if (!__v_495)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000D8), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000D0), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000D4), ctx->GetFpuBits(0));
                ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A0)));
            }
            // Sets F12 to the dot product of the normalized q at sp+0xD0 with m at sp+0xA0, the
            // argument for the following sub_0035D8E0 call.
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A4)));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000D0)));
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000D4)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx-> SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000D8)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000A8)));
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx-> SetU64(31, 0x0011BA48UL);
            ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
            sub_0035D8E0(ctx, ram);
            // F20 takes that call's result, h, for the first sub_003DD550 call. Then sp+0xE0..0xE8
            // receives n × p: x = n.y*p.z - n.z*p.y, y = n.z*p.x - n.x*p.z, z = n.x*p.y - n.y*p.x.
            // Example: n = (1, 0, 0) and p = (0, 1, 0) give (0, 0, 1). The result is normalized
            // when nonzero.
            ctx-> SetFpuBits(20, ctx->GetFpuBits(0));
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000B4)));
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000084)));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000B8)));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000088)));
            ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000B0)));
            ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000080)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
            ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000E0), ctx->GetFpuBits(7));
            ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000E4), ctx->GetFpuBits(5));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000E8), ctx->GetFpuBits(2));
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx-> Cop1Condition =Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
            var __v_600 = (ctx-> Cop1Condition) == true;
            // Register 4 = sp+0xF0 is set before the branch. The block does not touch it, and it
            // is the first argument of sub_003DB2C8.
            ctx-> SetS32(4, ctx->GetS32(29) + unchecked((int)0x000000F0));
            if (!__v_600)
            {
                ctx-> SetS32(1, unchecked((int)0x3F800000));
                ctx-> SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000E8), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000E0), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x000000E4), ctx->GetFpuBits(0));
            }
            // Second helper chain: sub_003DB2C8(sp+0xF0, object+0x140, object+0x1C0), then
            // sub_0011D0B8(sp+0x130, sp+0xF0), then sub_003C7878(sp+0xF0, sp+0x130). Register 16
            // is set to sp+0x130 and still holds it at the second sub_003DD550 call.
            ctx-> SetS32(6, ctx->GetS32(18) + unchecked((int)0x000001C0));
            ctx-> SetU64(31, 0x0011BAF8UL);
            ctx-> SetS32(5, ctx->GetS32(18) + unchecked((int)0x00000140));
            sub_003DB2C8(ctx, ram);
            ctx-> SetS32(16, ctx->GetS32(29) + unchecked((int)0x00000130));
            ctx-> SetS32(5, ctx->GetS32(29) + unchecked((int)0x000000F0));
            ctx-> SetU64(31, 0x0011BB08UL);
            ctx-> SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011D0B8(ctx, ram);
            ctx-> SetS32(4, ctx->GetS32(29) + unchecked((int)0x000000F0));
            ctx-> SetU64(31, 0x0011BB14UL);
            ctx-> SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C7878(ctx, ram);
            // Multiplies the row vector e at sp+0xE0..0xE8 by the 3x3 block of floats at sp+0xF0,
            // read as rows 16 bytes apart. So x' = e.x*M[+0x00] + e.y*M[+0x10] + e.z*M[+0x20], and
            // y' and z' use the columns at +4 and +8. The result goes to sp+0x130..0x138 and to
            // sp+0x140..0x148. With an identity block, e comes out unchanged.
            ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000E0)));
            ctx-> SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000140));
            ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000F0)));
            ctx-> SetS32(5, ctx->GetS32(29) + unchecked((int)0x000000E0));
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000F4)));
            ctx-> SetFpuBits(12, ctx->GetFpuBits(20));
            ctx-> SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000E4)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000F8)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx-> SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000100)));
            ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000104)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx-> SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000108)));
            ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[7], ctx->F[6]);
            ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000000E8)));
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
            ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000110)));
            ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000118)));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
            ctx-> SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x00000114)));
            ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000130), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000138), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000134), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000140), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000144), ctx->GetFpuBits(1));
            // Every store above must finish before sub_003DD550 is called, because it receives
            // sp+0x140 in register 4 and sp+0xE0 in register 5, with h in F12.
            ctx-> SetU64(31, 0x0011BBA8UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000148), ctx->GetFpuBits(2));
            sub_003DD550(ctx, ram);
            // The second sub_003DD550 call takes sp+0x150 and sp+0x130 (from register 16), with
            // F22 in F12.
            ctx-> SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000150));
            ctx-> SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx-> SetU64(31, 0x0011BBB8UL);
            ctx-> SetFpuBits(12, ctx->GetFpuBits(22));
            sub_003DD550(ctx, ram);
            // Final dispatch: register 3 is the word at object+0x2C0. In the entry it points to,
            // the signed 16-bit value at +0x20 is added to the object address to form register 4,
            // and the word at +0x24 is the call target. For example, a halfword 0xFFF8 is -8, so
            // register 4 = object - 8. Register 5 is the caller's original register 5, and
            // registers 6 and 7 point at sp+0x140 and sp+0x150.
            ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x000002C0))));
            ctx-> SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx-> SetS32(6, ctx->GetS32(29) + unchecked((int)0x00000140));
            ctx-> SetS32(7, ctx->GetS32(29) + unchecked((int)0x00000150));
            ctx-> SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x00000020))));
            ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x00000024))));
            // The target is captured from register 2 before register 4 is rewritten, and register
            // 31 is set so the target returns to 0x0011BBD8.
            var __v_670 = ctx->GetU32(2);
            ctx-> SetU64(31, 0x0011BBD8UL);
            ctx-> SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__v_670, ctx, ram);
        }
        // Reached only by falling through, either after the indirect call or when the global word
        // was zero. The early exits jump past this reload because they already reloaded register
        // 16.
        ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000001C0)));
        L_0011B8B8:
        ctx-> SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000001B0)));
        ctx-> SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000001A0)));
        ctx-> SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x00000190)));
        ctx-> SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x00000180)));
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x00000170)));
        ctx-> SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000001E0)));
        ctx-> SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000001D8)));
        ctx-> SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x000001D0)));
        // Releases the frame by adding back 0x1F0, matching the allocation at entry.
        ctx-> SetS32(29, ctx->GetS32(29) + unchecked((int)0x000001F0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
