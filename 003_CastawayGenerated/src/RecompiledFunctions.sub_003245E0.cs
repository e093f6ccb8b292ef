/*
 * Runs one MIPS routine against the CPU state in ctx and the emulated memory in ram, using the
 * MIPS register roles: 29 is the stack pointer, 31 the return address, 0 always reads as zero, 4
 * to 7 carry arguments and 2 carries results. The routine asks the object found through a0 for a
 * second object via a table call, then calls sub_003242D0 for a float. It does its main work only
 * when that object is non-null, the float is non-zero and the word at a0+8 is none of 10, 0, 7, 3
 * or 4. The main work fills three-float vectors and two 64-byte blocks in its 912-byte frame and
 * passes them through indirect calls on the object in a1 and through sub_00409DE0. Every path ends
 * in one epilogue that restores the saved registers and hands register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs only from ctx registers and memory and gives results only through them; a0
    /// and a1 must hold valid object addresses in ram, because both are dereferenced before any
    /// test.
    /// </summary>
    public static unsafe void sub_003245E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry, the method returns before
        // the frame is built, so no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x003245E0u, ctx, ram)) return;
        // Reserves 912 bytes. The saved registers sit at offsets 736 to 896, and every local
        // buffer sits below 736, so the two areas never overlap.
        ctx->SetS32(29, ctx->GetS32(29) + -912);
        // Callee-saved registers 16 to 23 and 30 are saved at their full 128-bit width, so the
        // caller gets every bit back in the epilogue, not just the low 64.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 880u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 864u, ctx->GetVec(17));
        // Adding register 0 is a plain move: s0 (register 16) keeps a1 across every call below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetVec(18));
        // s1 (register 17) keeps a0. Its words at +8, +12, +20 and +24 are read throughout the
        // body.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 800u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 784u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 768u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 752u, ctx->GetVec(30));
        // f20 is saved here because it later holds the float returned by sub_003242D0 across
        // several calls.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 736u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 896u, ctx->GetFpuBits(20));
        // Table-call pattern used throughout: a pointer at a fixed offset in an object leads to a
        // table entry made of a signed halfword and a function address. The halfword is added to
        // the object pointer to form a0. For example, an entry halfword of -8 makes a0 equal the
        // object address minus 8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint dispatch_target_0 = ctx->GetU32(2);
        // Register 31 is loaded with the address at which execution resumes, so the callee's
        // return comes back to the next step.
        ctx->SetU64(31, (ulong)(0x00324630u));
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        // Indirect call via v0: may target C# or MIPS-only functions
        RuntimeDispatcher.CallIndirect(dispatch_target_0, ctx, ram);
        // The returned pointer moves into s2 so it survives later calls. A null result skips the
        // whole body and goes straight to the epilogue.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool cv2u = ctx->GetU64(18) == ctx->GetU64(0);
        // a1 is set to the stack pointer before the test, so it runs on both paths, but only the
        // call below reads it.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!cv2u)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(0x00324648u)); // return address
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            sub_003242D0(ctx, ram);
            // The float result moves to f20. f0 is then loaded with all-zero bits, so the
            // comparison tests for 0.0, and a zero result skips the body.
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // Loads the word at s1+8 and rules out five values in turn: 10, then 0 (compared
                // with register 0), then 7, 3 and 4. The body runs only for any other value.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetS32(2, 10);
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    cv2u = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 7);
                    if (!cv2u)
                    {
                        cv2u = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 3);
                        if (!cv2u)
                        {
                            cv2u = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 4);
                            if (!cv2u)
                            {
                                cv2u = ctx->GetU64(3) == ctx->GetU64(2);
                                // v0 becomes sp+32 before the last test. On the continuing path,
                                // that address is stored at sp+724.
                                ctx->SetS32(2, ctx->GetS32(29) + 32);
                                if (!cv2u)
                                {
                                    ctx->SetS32(6, ctx->GetS32(29) + 288);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 724u, ctx->GetU32(2));
                                    ctx->SetS32(3, 3);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 720u, ctx->GetU32(6));
                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                    ctx->SetS32(5, ctx->GetS32(29) + 400);
                                    // Callee-saved registers keep frame buffer addresses across
                                    // calls: s5 = sp+544, s4 = sp+576, s6 = sp+624, s3 = sp+704
                                    // and s7 = sp+640.
                                    ctx->SetS32(21, ctx->GetS32(29) + 544);
                                    ctx->SetS32(20, ctx->GetS32(29) + 576);
                                    ctx->SetS32(22, ctx->GetS32(29) + 624);
                                    ctx->SetS32(19, ctx->GetS32(29) + 704);
                                    ctx->SetS32(23, ctx->GetS32(29) + 640);
                                    ctx->SetS32(2, -1);
                                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                                    bool cv2do;
                                    do
                                    {
                                        cv2u = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                                    } while (!cv2u);
                                    // Walks v0 from sp+144 in 32-byte steps and zeroes the words
                                    // at +12 and +28 of each step. v1 goes 3, 2, 1, 0, -1 and the
                                    // loop stops once it reaches -1, so four passes clear sp+156,
                                    // 172, 188, 204, 220, 236, 252 and 268.
                                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetS32(3, 3);
                                    ctx->SetS32(4, -1);
                                    do
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
                                        cv2do = ctx->GetU64(3) == ctx->GetU64(4);
                                        ctx->SetS32(2, ctx->GetS32(2) + 32);
                                    } while (!cv2do);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(0));
                                    ctx->SetS32(2, 3);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                                    ctx->SetS32(3, -1);
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    while (true)
                                    {
                                        if (ctx->GetU64(2) == ctx->GetU64(3)) break;
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    }
                                    // Same clearing pattern on the block at sp+400: four passes
                                    // clear sp+412 through sp+524, then sp+528 and sp+532 are
                                    // zeroed.
                                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                                    ctx->SetS32(3, 3);
                                    ctx->SetS32(4, -1);
                                    do
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
                                        cv2do = ctx->GetU64(3) == ctx->GetU64(4);
                                        ctx->SetS32(2, ctx->GetS32(2) + 32);
                                    } while (!cv2do);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU32(0));
                                    ctx->SetS32(2, 5308416);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 532u, ctx->GetU32(0));
                                    ctx->SetS32(30, ctx->GetS32(2) + 19760);
                                    ctx->SetS32(5, 2);
                                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                    // Table call on the object whose address is stored at s2+1520,
                                    // through the entry at +224/+228, with a1 = 2 and a2 = sp+544
                                    // (s5).
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1520u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
                                    uint dispatch_target_1 = ctx->GetU32(3);
                                    ctx->SetU64(31, (ulong)(0x00324790u));
                                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                    // Indirect call via v1: may target C# or MIPS-only functions
                                    RuntimeDispatcher.CallIndirect(dispatch_target_1, ctx, ram);
                                    ctx->SetU64(31, (ulong)(0x00324798u)); // return address
                                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                                    sub_0034A448(ctx, ram);
                                    ctx->SetS32(7, 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(7));
                                    // A LoadDoubleLeft/Right pair at +7 and +0 reads eight
                                    // possibly unaligned bytes. Together with the word at sp+8,
                                    // this copies the 12 bytes at sp+0 to sp+32..43. The next
                                    // group copies the same 12 bytes to sp+48..59.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0u);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0u);
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(8));
                                    // Subtracts the three floats at v0+1632 from the three at
                                    // v0+1788, component by component, and stores the difference
                                    // as x, y, z at sp+560, 564 and 568. It is then copied to
                                    // sp+60..71.
                                    ctx->SetS32(3, ctx->GetS32(2) + 1788);
                                    ctx->SetS32(4, ctx->GetS32(2) + 1632);
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1632u));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1788u));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 568u, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564u, ctx->GetFpuBits(1));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 567u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 560u);
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 67u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 60u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(8));
                                    // Rebuilds sp+60..68 as (-y, x, w), where w is the word at
                                    // sp+552 and not the difference's z. For x = 3, y = 4 this
                                    // gives (-4, 3, w).
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                    ctx->F[3] = Ps2Float.Neg(ctx->F[0]);
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 552u));
                                    // Squares the three components and sums them. With (-4, 3, 0),
                                    // the sum is 16 + 9 + 0 = 25 and the square root below gives
                                    // 5.
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(5));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(3));
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                    // The length is compared with zero bits. A zero length keeps
                                    // the unscaled vector, so the division below never runs with a
                                    // zero divisor.
                                    ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                                    ctx->SetFpuBits(0, ctx->GetU32(0));
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                    }
                                    else
                                    {
                                        // Divides a constant by the length and multiplies all
                                        // three components of the vector at sp+60 by that
                                        // quotient, writing them back in place.
                                        ctx->SetS32(1, 1065353216);
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                                        // Both branches load f3 from sp+16, the first float of the
                                        // vector that sub_003242D0 was given as a2.
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                    }
                                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                    ctx->SetS32(5, 2);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                    // The constant is assembled in two steps, a high part and then
                                    // the low 16 bits ORed in. Only the resulting bit pattern is
                                    // used, as a float multiplier.
                                    ctx->SetS32(1, 1050214400);
                                    ctx->SetU64(1, (ctx->GetU64(1) | 39322ul));
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU32(7));
                                    // Scales the vector at sp+16..24 by the constant and stores
                                    // the result at sp+560..568, overwriting the difference
                                    // computed earlier.
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 532u, ctx->GetU32(0));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 568u, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564u, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetFpuBits(3));
                                    // Packs three vectors into the buffer at sp+288: the scaled
                                    // vector at 288, the unscaled sp+16 vector at 304 and the
                                    // vector from sp+60 at 316. This buffer's address was saved at
                                    // sp+720.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 567u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 560u);
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 295u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 288u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetU32(7));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 311u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 304u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetU32(4));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 67u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 60u);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 323u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 316u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 324u, ctx->GetU32(3));
                                    // Registers 7, 2, 4 and 3 are reloaded from s2, because the
                                    // earlier calls may have changed them. The same table entry is
                                    // then called again with a1 = 2 and a2 = sp+544.
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1520u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
                                    uint dispatch_target_2 = ctx->GetU32(3);
                                    ctx->SetU64(31, (ulong)(0x00324940u));
                                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                    // Indirect call via v1: may target C# or MIPS-only functions
                                    RuntimeDispatcher.CallIndirect(dispatch_target_2, ctx, ram);
                                    ctx->SetU64(31, (ulong)(0x00324948u)); // return address
                                    // sub_003DB680 gets the 64-byte block at sp+576 (s4) as a0.
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    sub_003DB680(ctx, ram);
                                    // Copies the three floats at sp+544..552 to sp+624..632 (s6 is
                                    // sp+624). The third component is then raised by the sum of
                                    // two words in fixed memory.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544u));
                                    ctx->SetS32(2, 4849664);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 548u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetFpuBits(1));
                                    // Adding the large unsigned offset wraps around in 32-bit
                                    // arithmetic, so the effective address lies below the base
                                    // loaded into register 2.
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945440u));
                                    ctx->SetS32(2, 4849664);
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 552u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945432u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetFpuBits(2));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 632u));
                                    // f1 is read from offset 152 of the object whose address is
                                    // stored at s1+20. If the word at fp+372 differs from s2, f1
                                    // is first multiplied by another constant.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 372u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 632u, ctx->GetFpuBits(0));
                                    cv2u = ctx->GetU64(2) == ctx->GetU64(18);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 152u));
                                    if (!cv2u)
                                    {
                                        ctx->SetS32(1, 1058603008);
                                        ctx->SetU64(1, (ctx->GetU64(1) | 39322ul));
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                    }
                                    // Stores f1 at sp+704 and sp+708, and f1 times the
                                    // sub_003242D0 result at sp+712. These three words form the
                                    // second argument of sub_001757D0.
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 708u, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 704u, ctx->GetFpuBits(1));
                                    // sub_001757D0 gets a0 = sp+576 and a1 = sp+704 (s3).
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(31, (ulong)(0x003249C0u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 712u, ctx->GetFpuBits(0));
                                    sub_001757D0(ctx, ram);
                                    // Copies the 64 bytes at sp+576..639 to sp+640..703. The two
                                    // middle 16-byte rows are read in the order 608 then 624, but
                                    // each lands at the matching offset.
                                    ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
                                    ctx->SetS32(4, ctx->GetS32(29) + 640);
                                    ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
                                    // Before the second sub_001757D0 call, on the copy at sp+640,
                                    // sp+704 and sp+708 (s3+4) get a constant bit pattern and
                                    // sp+712 gets the float at s1+12.
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(7));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656u, ctx->GetVec(6));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 688u, ctx->GetVec(3));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672u, ctx->GetVec(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 704u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(1));
                                    ctx->SetU64(31, (ulong)(0x00324A04u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 712u, ctx->GetFpuBits(0));
                                    sub_001757D0(ctx, ram);
                                    ctx->SetS32(3, 4849664);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    ctx->SetU64(31, (ulong)(0x00324A14u));
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945436u));
                                    sub_003DBC28(ctx, ram);
                                    // Table call on the object whose address is stored at s0+96,
                                    // entry +368/+372. a0 is s0 plus the entry halfword, and a1 is
                                    // the address reloaded from sp+724 (sp+32).
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 724u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                                    uint dispatch_target_3 = ctx->GetU32(2);
                                    ctx->SetU64(31, (ulong)(0x00324A2Cu));
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    // Indirect call via v0: may target C# or MIPS-only functions
                                    RuntimeDispatcher.CallIndirect(dispatch_target_3, ctx, ram);
                                    // Same table, entry +240/+244, with a1 = sp+640 and a2 = 1.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                                    ctx->SetS32(6, 1);
                                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u));
                                    uint dispatch_target_4 = ctx->GetU32(2);
                                    ctx->SetU64(31, (ulong)(0x00324A48u));
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    // Indirect call via v0: may target C# or MIPS-only functions
                                    RuntimeDispatcher.CallIndirect(dispatch_target_4, ctx, ram);
                                    // sub_00409DE0 gets a0 = the word at offset 76 of the s1+20
                                    // object and a1 = s0.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, (ulong)(0x00324A58u));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                                    sub_00409DE0(ctx, ram);
                                    // Second pass of the same three steps: entry +368/+372 with
                                    // the sp+288 buffer reloaded from sp+720, then entry +240/+244
                                    // with sp+576.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 720u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
                                    uint dispatch_target_5 = ctx->GetU32(3);
                                    ctx->SetU64(31, (ulong)(0x00324A70u));
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    // Indirect call via v1: may target C# or MIPS-only functions
                                    RuntimeDispatcher.CallIndirect(dispatch_target_5, ctx, ram);
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetS32(6, 1);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 240u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 244u));
                                    uint dispatch_target_6 = ctx->GetU32(2);
                                    ctx->SetU64(31, (ulong)(0x00324A8Cu));
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    // Indirect call via v0: may target C# or MIPS-only functions
                                    RuntimeDispatcher.CallIndirect(dispatch_target_6, ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                                    ctx->SetU64(31, (ulong)(0x00324AA0u));
                                    // This pass offsets the object pointer by 32 before calling
                                    // sub_00409DE0, so the two passes work on different parts of
                                    // it.
                                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                                    sub_00409DE0(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Common epilogue, reached from every early skip and from the end of the body. It restores
        // all registers saved at entry, from the same offsets.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 880u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 864u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 816u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 800u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 768u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 752u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 736u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 896u));
        // Releases the 912-byte frame, returning the stack pointer to its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 912);
        // Hands control back through the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
