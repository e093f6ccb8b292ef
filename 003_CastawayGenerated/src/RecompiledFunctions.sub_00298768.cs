/*
 * Lays out and advances a block of 16-bit text for the object whose address arrives in register 4.
 * It uses the object in register 5 as a source of indirect call targets, and reads bounds from a
 * descriptor in register 6 that points to two position records and two four-float vectors. Work
 * happens only while the word at +164 of the register-4 object is nonzero and the word at +160 is
 * zero. When its buffer pointer at +188 is zero, a setup step first obtains a 10754-unit buffer
 * and points a cursor at +192 at its start. A loop then walks the buffer from the cursor, cutting
 * segments at code units 10 and 13 and building one object per segment, until the vertical
 * position in F20 passes the lower bound. Finally it lowers the global float at 0x510000+5524 by a
 * capped step, moves the cursor past one line when that value drops below the upper bound, and on
 * reaching the end of the text marks it finished and releases the related state.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in the context registers, not as C# parameters. Register 4 is the object
    /// whose fields +160..+248 hold the text state, register 5 an object whose table at +96
    /// supplies call targets, and register 6 the descriptor of records and vectors. Values pass to
    /// callees through ctx registers and through ram. Every access to emulated memory goes through
    /// Ps2Memory with ram as its backing store.
    /// </summary>
    public static unsafe void sub_00298768(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function returns at once. The stack
        // pointer and all registers are still untouched at that point, so nothing needs restoring
        // on this path.
        if (RuntimeDispatcher.CheckEntry(0x00298768, ctx, ram))
            return;

        // Reserves a 400-byte frame. In use below: 16..60 hold argument blocks, 64..76 a zeroed
        // block, 80..92 a four-float block, 96 a record given to sub_003DB680, 160..172 scratch,
        // 176 the incoming register 6, 180 a first-segment flag, 184 a pointer to the scratch, and
        // 192..392 the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(-400)));
        ctx->SetS32(7, unchecked((int)(5308416)));
        // F20 is callee-saved, so its old value must reach the frame before the constant is loaded
        // into it two lines later. Moving this store below that load would lose the caller's F20.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 352), ctx->GetFpuBits(20));
        ctx->SetS32(3, ctx->GetS32(29) + unchecked((int)(80)));
        // The integer pattern 1065353216 is moved bit for bit into F20, which then fills the four
        // floats at sp+80..92. That block is later passed in register 7 to sub_003447F0, and its
        // last float, sp+92, is rewritten for each segment.
        ctx->SetS32(1, unchecked((int)(1065353216)));
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Saves registers 16–23 and 30 as 128-bit values, the return address as 64 bits and
        // F21–F25 as 32-bit patterns. The offsets match the restores at L_RestoreRest and the two
        // early restores of registers 16 and 17.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(30));
        // Register 21 keeps the incoming register 4 and register 30 the incoming register 5 for
        // the whole call, because both are callee-saved and survive every call below. Adding
        // register 0, which always reads zero, is a plain 64-bit copy.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 336), ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 320), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 392), ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 384), ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 376), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 368), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 360), ctx->GetFpuBits(21));
        // Zeroes the four words at sp+64..76. Register 23 is later set to sp+64 and passes this
        // block as the fifth argument of sub_003447F0.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 76), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12), ctx->GetFpuBits(20));
        // The incoming register 6 is parked at sp+176 because argument registers are overwritten
        // by every call. Each later use of the descriptor reloads it from this slot.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetFpuBits(20));
        // The word at 0x510000+5520 is set to 1 when it reads zero; a nonzero value is left as it
        // is.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 5520))));
        bool lab_0029896c = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetFpuBits(20));
        if (!lab_0029896c)
        {
            ctx->SetS32(2, unchecked((int)(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 5520), ctx->GetU32(2));
        }
        // Gate: the body runs only when the word at +164 of the register-21 object is nonzero. On
        // zero, control goes straight to restoring register 17 onward. Register 16 is restored
        // here first because both paths need that, and the working path overwrites it before any
        // read.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 164))));
        bool lab_002989a4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 336)));
        if (!lab_002989a4)
        {
            // Second gate: a nonzero word at +160 skips all work. L_TextFinished sets +160 to 1
            // and clears +164, so once the text has finished, further calls do nothing while those
            // words keep these values.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 160))));
            bool lab_00298ae8 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 320)));
            if (lab_00298ae8)
            {
                goto L_RestoreRest;
            }
            // Register 16 becomes 0x510000+19760. The word at +440 of this base is the object
            // passed to sub_00440560 here; it later gets a four-float field at +96 and is passed
            // to sub_004537F8.
            ctx->SetS32(2, unchecked((int)(5308416)));
            // F12 gets the pattern 1096810496 and F13 the F20 constant. Together with register 5 =
            // 1, these are the float and integer arguments of sub_00440560.
            ctx->SetS32(1, unchecked((int)(1096810496)));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)(19760)));
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 440))));
            // Register 31 is set to the address just after each call site before the call is made.
            // The callee reports that value through OnReturn, as this function does at its end.
            ctx->SetU64(31, unchecked((uint)(0x00298830u)));
            ctx->SetS32(5, unchecked((int)(1)));
            sub_00440560(ctx, ram);
            // Refills sp+160..172 with the F20 constant so the four loads below read a uniform
            // vector. The result is computed per component: sp+48..60 = constant × (vector at
            // [desc+8]) + (vector at [desc+12]). Example: with (2,4,6,8) and (1,1,1,1) and
            // constant c, it gives (2c+1, 4c+1, 6c+1, 8c+1).
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(20));
            ctx->SetS32(2, ctx->GetS32(29) + unchecked((int)(160)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetFpuBits(20));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
            ctx->SetFpuBits(4, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 160)))));
            ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 164)))));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetFpuBits(2, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 168)))));
            ctx->SetFpuBits(3, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 172)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 60), ctx->GetFpuBits(3));
            // Loads the four floats of the vector at [desc+8] into F6, F7, F5 and F0. The
            // multiplications are interleaved with the loads, but each one pairs a component of
            // the sp+160 vector with the matching component of this one.
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12)))));
            ctx->SetFpuBits(6, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))))));
            ctx->SetFpuBits(7, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)))));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(5, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)))));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12))));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 172), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 168), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 60), ctx->GetFpuBits(3));
            // Adds the vector at [desc+12] one component at a time and writes each sum straight
            // back to sp+48..60. That block is then the final four-float result, copied into the
            // object at [base+440] now and again after each segment.
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))))));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetFpuBits(4));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)))));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)))));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56), ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12)))));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 60), ctx->GetFpuBits(3));
            // Copies sp+48..60 into the floats at +96..108 of the object pointed to by [base+440].
            // Register 2 is advanced to that field so the other three stores can use offsets 4, 8
            // and 12.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 440))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 96), ctx->GetFpuBits(4));
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(96)));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 60)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12), ctx->GetFpuBits(0));
            // F25 = fourth float of the [desc+8] vector plus fourth float of the [desc+12] vector,
            // with no constant factor. It later scales the ratio written to sp+92 for every
            // segment.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12))));
            ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12)))));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12)))));
            // When the buffer pointer at +188 is zero, this block sets up the text state.
            // sub_00453510 is called with sp+160, the object at [base+440] and the address
            // 0x4D0000-24936. The second float it leaves at sp+164 becomes the offset stored at
            // +184.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
            bool lab_00298db4 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->F[25] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            if (!lab_00298db4)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 440))));
                ctx->SetS32(6, unchecked((int)(5046272)));
                ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)(160)));
                ctx->SetS32(6, ctx->GetS32(6) + unchecked((int)(-24936)));
                ctx->SetS32(7, unchecked((int)(1)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked((uint)(0x00298944u)));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                // The global float at 0x510000+5524 starts as the second float of the record at
                // [desc+4] minus the new offset at +184. The loop bound compares F20 against the
                // same difference, and the step code at the end lowers this global.
                ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 164)))));
                ctx->SetS32(6, unchecked((int)(5308416)));
                ctx->SetS32(4, unchecked((int)(10754)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 184), ctx->GetFpuBits(1));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))));
                ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)))));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->SetU64(31, unchecked((uint)(0x0029896Cu)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 5524), ctx->GetFpuBits(0));
                // sub_003C0418 is called with 10754 in register 4, and its result becomes the
                // buffer pointer at +188. sub_0047C480 then receives that pointer, zero and 10754.
                sub_003C0418(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, unchecked((int)(10754)));
                ctx->SetU64(31, unchecked((uint)(0x00298980u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 188), ctx->GetU32(2));
                sub_0047C480(ctx, ram);
                // sub_0034A810 is called with the base in register 16, the address 0x4D0000-24952
                // and zero. A zero result passes zero as the second argument of sub_003DFCA0;
                // otherwise the word it points to is passed.
                ctx->SetS32(5, unchecked((int)(5046272)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)(-24952)));
                ctx->SetU64(31, unchecked((uint)(0x00298994u)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                bool lab_00298c7c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!lab_00298c7c)
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                }
                ctx->SetU64(31, unchecked((uint)(0x002989A8u)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
                sub_003DFCA0(ctx, ram);
                // Ends setup: the counter at +180 starts at 1, and the cursor at +192 starts at
                // the buffer start read back from +188. The first layout pass therefore begins at
                // the first code unit.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
                ctx->SetS32(2, unchecked((int)(1)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 180), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 192), ctx->GetU32(3));
            }
            // Indirect call through the table at [register 30 + 96]. The 16-bit value at +472 is
            // sign-extended and added to register 30 to form the first argument, and the word at
            // +476 is the target. The same pattern with entries 488, 592, 344 and 552 recurs
            // below, each reloading the table pointer after the previous call.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, unchecked((int)(2)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 472)))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 476))));
            // sp+180 stays zero until the first segment has been handled. While it is zero, the
            // amount added to F20 for that segment is also copied into F24, which later caps the
            // step.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 180), ctx->GetU32(0));
            uint callTarget_00298ce4 = unchecked((uint)(ctx->GetU32(3)));
            ctx->SetU64(31, unchecked((uint)(0x002989E0u)));
            ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
            // The target is copied out of register 3 before registers 31 and 4 are set. It goes to
            // RuntimeDispatcher.CallIndirect because it is an address read from memory rather than
            // a known method.
            RuntimeDispatcher.CallIndirect(callTarget_00298ce4, ctx, ram);
            // F20 is zeroed here only to supply F12, F13 and F24 for the next call. It is replaced
            // from the global at 0x510000+5524 before the loop starts.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(1, unchecked((int)(1065353216)));
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // Calls entry +592/+596 with F12 = F13 = 0 and F14 = F15 = the pattern 1065353216.
            // L_FlushSegment calls the same entry again with F22 and the same pattern.
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 592)))));
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 596))));
            ctx->SetFpuBits(15, ctx->GetFpuBits(14));
            ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
            uint callTarget_00298d18 = unchecked((uint)(ctx->GetU32(2)));
            ctx->SetU64(31, unchecked((uint)(0x00298A14u)));
            ctx->SetFpuBits(24, ctx->GetFpuBits(20));
            RuntimeDispatcher.CallIndirect(callTarget_00298d18, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // Calls entry +488/+492 with registers 5–7 zero. L_FlushSegment repeats this call
            // before building each object.
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 488)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 492))));
            uint callTarget_00298d58 = unchecked((uint)(ctx->GetU32(2)));
            ctx->SetU64(31, unchecked((uint)(0x00298A34u)));
            ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget_00298d58, ctx, ram);
            ctx->SetS32(2, unchecked((int)(5308416)));
            ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)(96)));
            // Layout starts at the global position 0x510000+5524 and at the cursor from +192.
            // Register 20 keeps the cursor as the start of the current segment, and sp+96 is the
            // record given to sub_003DB680 and later to sub_003DB6D0 and sub_003447F0.
            ctx->SetFpuBits(20, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 5524)))));
            ctx->SetU64(31, unchecked((uint)(0x00298A48u)));
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
            sub_003DB680(ctx, ram);
            // Loop entry test, repeated at L_CheckRemaining: layout continues while F20 <= (second
            // float of record [desc+4]) minus the offset at +184. Example: with that float 400,
            // offset 16 and F20 = 380, 380 <= 384 holds, so a segment is laid out; at F20 = 390
            // the loop is skipped.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
            ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 184)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)))));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
            bool lab_00298dfc = !ctx->Cop1Condition;
            ctx->SetS32(5, ctx->GetS32(29) + unchecked((int)(160)));
            if (!lab_00298dfc)
            {
                // Before the loop, F23 gets the pattern 1056964608, used in the ratio and as the
                // first two floats of each new object. sp+184 remembers the scratch pointer
                // sp+160, F22 copies F24 (zero here), and register 2 reads the first code unit at
                // register 20.
                ctx->SetS32(1, unchecked((int)(1056964608)));
                ctx->SetFpuBits(23, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 184), ctx->GetU32(5));
                ctx->SetFpuBits(22, ctx->GetFpuBits(24));
                ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20))))));
                while (true)
                {
                    // Each pass first finds the end of one segment starting at register 20, with
                    // register 17 walking the 16-bit units. Register 5 ends up nonzero only when
                    // the segment holds at least one unit other than 10 and 13, and that decides
                    // whether L_FlushSegment builds anything.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    bool lab_00298ec4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!lab_00298ec4)
                    {
                        // A segment whose first unit is 10 is empty. Control goes to
                        // L_FlushSegment with register 5 still zero, so only the empty-line amount
                        // is added to F20.
                        ctx->SetS32(6, unchecked((int)(10)));
                        if (ctx->GetU64(2) == ctx->GetU64(6))
                        {
                            goto L_FlushSegment;
                        }
                        // For a first unit other than 13, the scan marks the segment non-empty and
                        // steps two bytes at a time. Unit 0 goes through L_CheckTerminator to
                        // L_WrapLine, 10 goes to L_FlushSegment, and 13 leaves the scan to be
                        // checked below.
                        ctx->SetS32(3, unchecked((int)(13)));
                        bool lab_002991e8 = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(4, unchecked((int)(10)));
                        if (!lab_002991e8)
                        {
                            ctx->SetS32(5, unchecked((int)(1)));
                            ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(2)));
                            while (true)
                            {
                                ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, unchecked((int)(10)));
                                    goto L_CheckTerminator;
                                }
                                if (ctx->GetU64(2) == ctx->GetU64(4))
                                {
                                    goto L_FlushSegment;
                                }
                                if (ctx->GetU64(2) == ctx->GetU64(3))
                                {
                                    break;
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(2)));
                            }
                        }
                    }
                    // Reached for a first unit of 0 or 13, or when the scan stopped at 13. The
                    // unit at register 17 is read again so L_CheckTerminator tests the actual
                    // terminator.
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                    ctx->SetS32(4, unchecked((int)(10)));
                L_CheckTerminator: ;
                    // Only 10 or 13 continues to L_FlushSegment. The only other unit that can
                    // arrive here is 0, which jumps to L_WrapLine with register 5 preloaded with
                    // the 0x4D0000 base.
                    bool lab_0029920c = ctx->GetU64(2) == ctx->GetU64(4);
                    ctx->SetS32(6, unchecked((int)(13)));
                    if (!lab_0029920c && !(ctx->GetU64(2) == ctx->GetU64(6)))
                    {
                        ctx->SetS32(5, unchecked((int)(5046272)));
                        goto L_WrapLine;
                    }
                L_FlushSegment: ;
                    bool lab_0029946c = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    // Non-empty segment: two indirect calls are made first. The terminator at
                    // register 17 is then saved in register 22 and overwritten with 0, so the
                    // callees see the text from register 20 as a zero-terminated string. It is
                    // written back after sub_003045D8.
                    if (!lab_0029946c)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
                        ctx->SetS32(1, unchecked((int)(1065353216)));
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        ctx->SetFpuBits(13, ctx->GetFpuBits(22));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 592)))));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 596))));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                        ctx->SetFpuBits(15, ctx->GetFpuBits(21));
                        uint callTarget_002994a0 = unchecked((uint)(ctx->GetU32(3)));
                        ctx->SetU64(31, unchecked((uint)(0x00298B18u)));
                        ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget_002994a0, ctx, ram);
                        ctx->SetS32(16, unchecked((int)(5046272)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 488)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 492))));
                        uint callTarget_00299444 = unchecked((uint)(ctx->GetU32(2)));
                        ctx->SetU64(31, unchecked((uint)(0x00298B3Cu)));
                        ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget_00299444, ctx, ram);
                        ctx->SetZ32(22, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                        ctx->SetS32(4, unchecked((int)(60)));
                        ctx->SetU64(31, unchecked((uint)(0x00298B4Cu)));
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17)), unchecked((ushort)(ctx->GetU32(0))));
                        // sub_003C03B0 is called with 60, and its result in register 18 is filled
                        // in as follows: +0 cleared, +4..11 two copies of F23, +12 the result of
                        // sub_003BFC60, +36 F22, +44..51 two copies of F22, +56 the address
                        // 0x4D0000-6752. Register 19 keeps the same pointer across calls.
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(23));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 184))));
                        ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)(-6752)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetFpuBits(23));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 56), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(0));
                        // Each LoadDoubleLeft/Right pair reads the 8 bytes at sp+160..167 into one
                        // register, and each StoreDoubleLeft/Right pair writes them to the object
                        // without needing 8-byte alignment. sp+160 and sp+164 are rewritten before
                        // each pair so the copy carries the intended two floats.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 167));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 160));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(18) + 11));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(18) + 4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(22));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164), ctx->GetFpuBits(22));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 167));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 160));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(18) + 51));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(18) + 44));
                        ctx->SetU64(31, unchecked((uint)(0x00298B98u)));
                        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
                        // sub_003BD250 is called without registers set for it here. Its result
                        // goes to sub_003BFC60 with 16, 16, 0 and 0, and that result is stored at
                        // +12 of the new object.
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(6, unchecked((int)(16)));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, unchecked((int)(16)));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, unchecked((uint)(0x00298BB0u)));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003BFC60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 12), ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)(96)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 36), ctx->GetFpuBits(22));
                        // Builds argument blocks: sp+16..20 = (F22, F22), sp+32 = first float of
                        // record [desc+4] minus first float of record [desc], sp+36 = the offset
                        // at +184. sp+160..168 = (first float of record [desc], F20, F22) is
                        // passed with sp+96 to sub_003DB6D0.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetFpuBits(22));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetFpuBits(22));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
                        ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 184)))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4))));
                        ctx->SetFpuBits(2, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))))));
                        ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetFpuBits(1));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 184))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164), ctx->GetFpuBits(20));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(1));
                        ctx->SetU64(31, unchecked((uint)(0x00298C00u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 168), ctx->GetFpuBits(22));
                        sub_003DB6D0(ctx, ram);
                        // Ratio for this segment, stored at sp+92. Let A = second float of record
                        // [desc], B = second float of record [desc+4] minus the offset at +184,
                        // span = B − A, and k = float at +172 × F23. Then lo = A + (k + F23)·span
                        // and hi = A + (F23 − k)·span.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
                        ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 184)))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4))));
                        ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 172)))));
                        ctx->SetFpuBits(2, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[23]);
                        ctx->F[5] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(4, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)))));
                        ctx->F[2] = Ps2Float.Add(ctx->F[1], ctx->F[23]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[4]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[23], ctx->F[1]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->F[3] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                        // If lo < F20, the ratio is F21 − (F20 − lo)/(B − lo). Example: lo = 40, B
                        // = 100, F20 = 70 gives F21 − 30/60 = F21 − 0.5. Otherwise the test below
                        // uses hi.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[20]);
                        bool lab_00299604 = !ctx->Cop1Condition;
                        ctx->F[0] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                        if (!lab_00299604)
                        {
                            ctx->F[1] = Ps2Float.Sub(ctx->F[5], ctx->F[3]);
                            // bgez_00299604 is the constant 1, so this jump is always taken. The
                            // two subtractions before it set the numerator and divisor for
                            // L_DivideRatio.
                            int bgez_00299604 = unchecked((int)(1));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[3]);
                            if (bgez_00299604 != 0)
                            {
                                goto L_DivideRatio;
                            }
                        }
                        // Reached when F20 <= lo. If F20 < hi, the ratio is F21 − (hi − F20)/(hi −
                        // A); for example hi = 30, A = 0, F20 = 20 gives F21 − 10/30. Otherwise
                        // sp+92 takes F21 unchanged.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 92), ctx->GetFpuBits(21));
                            goto L_ApplyRatio;
                        }
                        ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                    L_DivideRatio:
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 92), ctx->GetFpuBits(0));
                    L_ApplyRatio:
                        ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 92)))));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(1, unchecked((int)(1096810496)));
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetS32(5, ctx->GetS32(29) + unchecked((int)(16)));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[25]);
                        ctx->SetS32(6, ctx->GetS32(29) + unchecked((int)(32)));
                        ctx->SetS32(7, ctx->GetS32(29) + unchecked((int)(48)));
                        ctx->SetS32(8, unchecked((int)(2)));
                        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, unchecked((uint)(0x00298CB4u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 92), ctx->GetFpuBits(0));
                        sub_003045D8(ctx, ram);
                        // Writes back the terminator saved in register 22, so the buffer again
                        // holds the full text.
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17)), unchecked((ushort)(ctx->GetU32(22))));
                        // The word reached through the object's first field decides whether the
                        // segment is shortened; zero keeps it as built. If it is nonzero while
                        // register 17 already equals the segment start, 10 is written at that
                        // position instead.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                        bool lab_00299740 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(23, ctx->GetS32(29) + unchecked((int)(64)));
                        if (!lab_00299740)
                        {
                            bool lab_00299f68 = ctx->GetU64(17) == ctx->GetU64(20);
                            ctx->SetS32(2, unchecked((int)(10)));
                            if (!lab_00299f68)
                            {
                                ctx->SetS32(1, unchecked((int)(1056964608)));
                                ctx->SetFpuBits(21, ctx->GetU32(1));
                                // Shortening loop. Each pass hands the previous object to entry
                                // +8/+12 of its table at +56 with argument 3 and moves register 17
                                // back one unit. If that unit is not 32 or 124, it keeps moving
                                // back to the nearest 32 or 124 or to the segment start. Example:
                                // units a,b,32,c,d split at the 32, leaving a,b.
                                do
                                {
                                    bool lab_00299770 = ctx->GetU64(19) == ctx->GetU64(0);
                                    ctx->SetS32(5, unchecked((int)(3)));
                                    if (!lab_00299770)
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 56))));
                                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8)))));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))));
                                        uint callTarget_0029979c = unchecked((uint)(ctx->GetU32(3)));
                                        ctx->SetU64(31, unchecked((uint)(0x00298CF4u)));
                                        ctx->SetS32(4, ctx->GetS32(19) + unchecked((int)ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(callTarget_0029979c, ctx, ram);
                                    }
                                    ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(-2)));
                                    bool lab_002997d0 = ctx->GetU64(17) == ctx->GetU64(20);
                                    ctx->SetS32(2, unchecked((int)(32)));
                                    if (!lab_002997d0)
                                    {
                                        ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                                        bool lab_002997dc = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetS32(2, unchecked((int)(124)));
                                        if (!lab_002997dc)
                                        {
                                            bool lab_00299834 = ctx->GetU64(3) == ctx->GetU64(2);
                                            ctx->SetS32(4, unchecked((int)(32)));
                                            if (!lab_00299834)
                                            {
                                                ctx->SetS32(3, unchecked((int)(124)));
                                                ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(-2)));
                                                while (true)
                                                {
                                                    if (ctx->GetU64(17) == ctx->GetU64(20))
                                                    {
                                                        // At the segment start the cut is made at the start
                                                        // itself; register 22 saves the unit there before it
                                                        // is zeroed.
                                                        ctx->SetZ32(22, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                                                        goto L_SplitSegment;
                                                    }
                                                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                                                    if (ctx->GetU64(2) == ctx->GetU64(4))
                                                    {
                                                        ctx->SetZ32(22, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                                                        goto L_SplitSegment;
                                                    }
                                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                                    {
                                                        break;
                                                    }
                                                    ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)(-2)));
                                                }
                                            }
                                        }
                                    }
                                    ctx->SetZ32(22, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                                L_SplitSegment:
                                    ctx->SetS32(4, unchecked((int)(60)));
                                    ctx->SetU64(31, unchecked((uint)(0x00298D4Cu)));
                                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17)), unchecked((ushort)(ctx->GetU32(0))));
                                    sub_003C03B0(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(3, unchecked((int)(5046272)));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetFpuBits(21));
                                    ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)(-6752)));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164), ctx->GetFpuBits(21));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 56), ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 167));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 160));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 11));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 4));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164), ctx->GetU32(0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 167));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 160));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(16) + 51));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(16) + 44));
                                    ctx->SetU64(31, unchecked((uint)(0x00298D98u)));
                                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003BD250(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(5, unchecked((int)(16)));
                                    ctx->SetS32(6, unchecked((int)(16)));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(31, unchecked((uint)(0x00298DB0u)));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_003BFC60(ctx, ram);
                                    ctx->SetS32(1, unchecked((int)(1096810496)));
                                    ctx->SetFpuBits(12, ctx->GetU32(1));
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(2));
                                    ctx->SetS32(5, ctx->GetS32(29) + unchecked((int)(16)));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + unchecked((int)(32)));
                                    ctx->SetS32(7, ctx->GetS32(29) + unchecked((int)(48)));
                                    ctx->SetS32(8, unchecked((int)(2)));
                                    ctx->SetU64(31, unchecked((uint)(0x00298DDCu)));
                                    ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                                    sub_003045D8(ctx, ram);
                                    // The buffer is restored before the exit test, so even the
                                    // last pass leaves the text intact at register 17.
                                    bool lab_002999e8 = ctx->GetU64(17) == ctx->GetU64(20);
                                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17)), unchecked((ushort)(ctx->GetU32(22))));
                                    if (lab_002999e8)
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19)))));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                                } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                                // Both exits store 10 at register 17, so the cut point is replaced
                                // in the buffer itself. The code after L_AfterSegment then handles
                                // it as a line break, and the next segment starts just after it.
                                ctx->SetS32(2, unchecked((int)(10)));
                            }
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17)), unchecked((ushort)(ctx->GetU32(2))));
                        }
                        // Refreshes the field at [base+440]+96 from sp+48..60 and calls
                        // sub_004537F8 with that object and register 30. The float at +48 of the
                        // final object is read into F21 first; it is the amount F20 advances for
                        // this segment.
                        ctx->SetS32(3, unchecked((int)(5308416)));
                        ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)))));
                        ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)(19760)));
                        ctx->SetFpuBits(21, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 48)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 440))));
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 96), ctx->GetFpuBits(0));
                        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(96)));
                        ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52)))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56)))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 60)))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12), ctx->GetFpuBits(0));
                        ctx->SetU64(31, unchecked((uint)(0x00298E3Cu)));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 440))));
                        sub_004537F8(ctx, ram);
                        // Calls entry +344/+348 with 80 and 0, then entry +552/+556 with F12 built
                        // from 1064501248 | 13107 and integer arguments 0, 1, 0, 1, 0.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
                        ctx->SetS32(5, unchecked((int)(80)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 344)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 348))));
                        uint callTarget_00299a94 = unchecked((uint)(ctx->GetU32(2)));
                        ctx->SetU64(31, unchecked((uint)(0x00298E58u)));
                        ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget_00299a94, ctx, ram);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 96))));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(1, unchecked((int)(1064501248)));
                        ctx->SetU64(1, ctx->GetU64(1) | unchecked(checked((uint)(13107))));
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetS32(6, unchecked((int)(1)));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 552)))));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 556))));
                        ctx->SetS32(8, unchecked((int)(1)));
                        ctx->SetS32(4, ctx->GetS32(30) + unchecked((int)ctx->GetS32(4)));
                        uint callTarget_00299ae4 = unchecked((uint)(ctx->GetU32(2)));
                        ctx->SetU64(31, unchecked((uint)(0x00298E8Cu)));
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(callTarget_00299ae4, ctx, ram);
                        // sub_003447F0 receives the object, register 30, sp+96, the sp+80 block
                        // and the zeroed sp+64 block. The object is then passed to its table entry
                        // with argument 3, as in the shortening loop.
                        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(29) + unchecked((int)(96)));
                        ctx->SetU64(31, unchecked((uint)(0x00298EA4u)));
                        ctx->SetS32(7, ctx->GetS32(29) + unchecked((int)(80)));
                        sub_003447F0(ctx, ram);
                        bool lab_00299b44 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(5, unchecked((int)(3)));
                        if (!lab_00299b44)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 56))));
                            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8)))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))));
                            uint callTarget_00299b00 = unchecked((uint)(ctx->GetU32(3)));
                            ctx->SetU64(31, unchecked((uint)(0x00298EC0u)));
                            ctx->SetS32(4, ctx->GetS32(19) + unchecked((int)ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(callTarget_00299b00, ctx, ram);
                        }
                        // F20 advances by the final object's +48 float, and the first segment of
                        // the pass (sp+180 still zero) also copies that amount into F24.
                        // bgez_00299b78 is the constant 1, so both branches reach L_AfterSegment.
                        // The code below runs only for an empty segment.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 180))));
                        bool lab_00299b78 = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[21]);
                        if (lab_00299b78)
                        {
                            goto L_AfterSegment;
                        }
                        int bgez_00299b78 = unchecked((int)(1));
                        ctx->SetFpuBits(24, ctx->GetFpuBits(21));
                        if (bgez_00299b78 != 0)
                        {
                            goto L_AfterSegment;
                        }
                    }
                    // Empty segment: F20 advances by the offset at +184 instead, and F24 takes
                    // that amount if this is the first segment.
                    ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 184)))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 180))));
                    bool lab_00299bbc = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                    if (!lab_00299bbc)
                    {
                        ctx->SetFpuBits(24, ctx->GetFpuBits(0));
                    }
                L_AfterSegment:
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))))));
                    ctx->SetS32(6, unchecked((int)(1)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 180), ctx->GetU32(6));
                    ctx->SetS32(4, unchecked((int)(13)));
                    bool lab_00299c34 = ctx->GetU64(2) != ctx->GetU64(4);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!lab_00299c34)
                    {
                        ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 2)))));
                        bool lab_00299c8c = ctx->GetU64(2) != ctx->GetU64(4);
                        ctx->SetS32(6, unchecked((int)(13)));
                        if (lab_00299c8c)
                        {
                            goto L_CheckLineFeed;
                        }
                        ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 4)))));
                        ctx->SetS32(5, unchecked((int)(10)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(5)))
                        {
                            goto L_CheckLineFeed;
                        }
                        int bgez_00299c8c = unchecked((int)(1));
                        ctx->SetS32(20, ctx->GetS32(17) + unchecked((int)(6)));
                        if (bgez_00299c8c != 0)
                        {
                            goto L_CheckRemaining;
                        }
                    }
                    ctx->SetS32(6, unchecked((int)(13)));
                L_CheckLineFeed: ;
                    bool lab_00298f58 = ctx->GetU64(3) != ctx->GetU64(6);
                    ctx->SetS32(20, ctx->GetS32(17) + unchecked((int)(2)));
                    if (lab_00298f58)
                    {
                        goto L_CheckRemaining;
                    }
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 2)))));
                    ctx->SetS32(3, ctx->GetS32(17) + unchecked((int)(4)));
                    // XOR with 10 gives zero exactly when the unit after the 13 is 10, which
                    // selects register 17 + 4 over register 17 + 2.
                    ctx->SetU64(2, ctx->GetU64(2) ^ unchecked(checked((uint)(10))));
                    int bgez_00298f58 = unchecked((int)(1));
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(20, ctx->GetU64(3));
                    }
                    if (bgez_00298f58 != 0)
                    {
                        goto L_CheckRemaining;
                    }
                // Reached only when the scan found unit 0 before the position bound failed.
                // sub_0047C954 gets the frame base and 0x4D0000-24920. sub_003D6990 gets the
                // pointer from sp+184, 0x4D0000-27088 and the counter at +180. sub_0047C538 gets
                // the frame base and that pointer.
                L_WrapLine:
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, unchecked((uint)(0x00298F50u)));
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)(-24920)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 184))));
                    ctx->SetS32(5, unchecked((int)(5046272)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 180))));
                    ctx->SetU64(31, unchecked((uint)(0x00298F64u)));
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)(-27088)));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 184))));
                    ctx->SetU64(31, unchecked((uint)(0x00298F70u)));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C538(ctx, ram);
                    // The counter at +180 advances modulo 20 through the divide below; HI receives
                    // the remainder. The divisor is the constant 20, so the Break for a zero
                    // divisor is not reached. Example: 19 becomes 0 and 5 becomes 6.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 180))));
                    ctx->SetS32(2, unchecked((int)(20)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, unchecked((uint)(7)));
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)(1)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
                    int div_rs_002990b8 = unchecked((int)(ctx->GetS32(3)));
                    int div_rt_002990b8 = unchecked((int)(ctx->GetS32(2)));
                    // C# integer division throws on a zero divisor and on int.MinValue / -1, so
                    // both cases are handled first and give fixed LO/HI values. The normal case
                    // puts the quotient in LO and the remainder in HI.
                    if (div_rt_002990b8 == 0)
                    {
                        ctx->LO = (ulong)(div_rs_002990b8 < 0 ? 1L : -1L);
                        ctx->HI = (ulong)div_rs_002990b8;
                    }
                    else if (div_rs_002990b8 == int.MinValue && div_rt_002990b8 == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000ul;
                        ctx->HI = 0ul;
                    }
                    else
                    {
                        ctx->LO = (ulong)(div_rs_002990b8 / div_rt_002990b8);
                        ctx->HI = (ulong)(div_rs_002990b8 % div_rt_002990b8);
                    }
                    // Moves the unread text to the front of the buffer. Register 16 is the byte
                    // distance from the cursor at +192 to register 17, and register 17 becomes the
                    // unit count from the cursor to the segment start. sub_0047C384 gets the
                    // buffer start, the cursor, that byte count and the new counter.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
                    ctx->SetS32(16, ctx->GetS32(17) - unchecked((int)ctx->GetS32(5)));
                    ctx->SetS32(2, ctx->GetS32(20) - unchecked((int)ctx->GetS32(5)));
                    // Shifting right and then left by one clears the low bit, so an odd byte
                    // distance is rounded down to whole 16-bit units. Example: cursor 0x1000 and
                    // register 17 at 0x1010 give 16 bytes; a segment start at 0x1008 gives 4
                    // units.
                    ctx->SetS32(16, unchecked((int)((int)ctx->GetS32(16)) >> (int)(1)));
                    ctx->SetS32(17, unchecked((int)((int)ctx->GetS32(2)) >> (int)(1)));
                    ctx->SetS32(16, unchecked((int)unchecked((int)(ctx->GetU32(16) << 1))));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->HI);
                    ctx->SetU64(31, unchecked((uint)(0x00298FB4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 180), ctx->GetU32(7));
                    sub_0047C384(ctx, ram);
                    // sub_0034A810 runs again with the base 0x510000+19760 and the frame base. Its
                    // result, dereferenced when nonzero, goes with the end of the moved text to
                    // sub_003DFCA0.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
                    ctx->SetS32(2, unchecked((int)(5308416)));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(2) + unchecked((int)(19760)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, unchecked((uint)(0x00298FD0u)));
                    ctx->SetS32(16, ctx->GetS32(3) + unchecked((int)ctx->GetS32(16)));
                    sub_0034A810(ctx, ram);
                    bool lab_002991f0_002991f4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!lab_002991f0_002991f4)
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                    }
                    ctx->SetU64(31, unchecked((uint)(0x00298FE4u)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                    // The cursor resets to the buffer start, and register 20 is rebased to buffer
                    // + 2 × units. The loop therefore continues from the moved copy of the same
                    // segment; in the example above that is buffer + 8.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(17) << 1)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 192), ctx->GetU32(3));
                    ctx->SetS32(20, ctx->GetS32(3) + unchecked((int)ctx->GetS32(2)));
                L_CheckRemaining:
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
                    ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 184)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4))));
                    ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)))));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        break;
                    }
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20))))));
                }
            }
            // After layout, a word of 2 at +164 makes the step in F20 zero. Otherwise the step is
            // G × (second float of record [desc+4] − second float of record [desc]) × (float at
            // +176 × the pattern 1036779520 | 52429), where G is the float read from 0x4A0000 −
            // 572.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 164))));
            ctx->SetS32(2, unchecked((int)(2)));
            bool lab_00298dd4 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
            if (!lab_00298dd4)
            {
                ctx->SetFpuBits(20, ctx->GetU32(0));
                // lab_00298dd8 is the constant 1, so this jump always bypasses the step formula
                // when the word at +164 is 2.
                int lab_00298dd8 = unchecked((int)(1));
                ctx->SetS32(6, unchecked((int)(4849664)));
                if (lab_00298dd8 != 0)
                {
                    goto L_ApplyScroll;
                }
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
            ctx->SetS32(4, unchecked((int)(4849664)));
            ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)))));
            ctx->SetFpuBits(3, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)))));
            // The offset 0xFFFFFDC4 wraps in 32-bit address arithmetic, so this reads the word 572
            // bytes below 0x4A0000.
            ctx->SetFpuBits(2, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0xFFFFFDC4)))));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 176)))));
            ctx->SetS32(1, unchecked((int)(1036779520)));
            ctx->SetU64(1, ctx->GetU64(1) | unchecked(checked((uint)(52429))));
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetS32(6, unchecked((int)(4849664)));
        // sub_004111B8 and sub_00411190 both receive the word at 0x4A0000+1664, and the second
        // also gets the first's result. Register 16 keeps the final result for the two
        // sub_004631D0 / sub_00462B08 checks; the argument −65536 | 65535 is all ones, that is −1.
        L_ApplyScroll:
            ctx->SetU64(31, unchecked((uint)(0x0029907Cu)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 1664))));
            sub_004111B8(ctx, ram);
            ctx->SetS32(3, unchecked((int)(4849664)));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((uint)(0x0029908Cu)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1664))));
            sub_00411190(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)(-65536)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((uint)(0x002990A0u)));
            ctx->SetU64(5, ctx->GetU64(5) | unchecked(checked((uint)(65535))));
            sub_004631D0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((uint)(0x002990B4u)));
            ctx->SetS32(7, unchecked((int)(8)));
            // If sub_00462B08 returns nonzero for fourth argument 8, the step is multiplied by the
            // pattern 1084227584 and the second check is skipped. Otherwise a nonzero result for
            // fourth argument 4 sets the step to zero.
            sub_00462B08(ctx, ram);
            bool lab_00298f50 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!lab_00298f50)
            {
                ctx->SetS32(1, unchecked((int)(1084227584)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                int lab_00298f54 = unchecked((int)(1));
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                if (lab_00298f54 != 0)
                {
                    goto L_ClampScroll;
                }
            }
            ctx->SetS32(5, unchecked((int)(-65536)));
            ctx->SetU64(31, unchecked((uint)(0x002990D8u)));
            ctx->SetU64(5, ctx->GetU64(5) | unchecked(checked((uint)(65535))));
            sub_004631D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((uint)(0x002990ECu)));
            ctx->SetS32(7, unchecked((int)(4)));
            sub_00462B08(ctx, ram);
            bool lab_00298fb4 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!lab_00298fb4)
            {
                ctx->SetFpuBits(20, ctx->GetU32(0));
            }
        L_ClampScroll:
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[24], ctx->F[20]);
            bool lab_00298fcc = ctx->Cop1Condition;
            if (lab_00298fcc)
            {
                ctx->SetFpuBits(20, ctx->GetFpuBits(24));
            }
            // The global at 0x510000+5524 is lowered by the step and stored. If it is now below
            // the second float of record [desc], it is raised by F24 and the cursor moves past one
            // line. Example: 100 − 12 = 88 below 95 gives 88 + 12 = 100.
            ctx->SetS32(4, unchecked((int)(5308416)));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))));
            ctx->SetFpuBits(0, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 5524)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
            ctx->SetFpuBits(1, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)))));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool lab_00298fc8 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 5524), ctx->GetFpuBits(0));
            if (!lab_00298fc8)
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[24]);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
                ctx->SetS32(6, unchecked((int)(5308416)));
                ctx->SetS32(2, unchecked((int)(13)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 5524), ctx->GetFpuBits(0));
                // Moves the cursor to the end of its line. If the cursor is already on 13 or 10 it
                // stays there, and on 0 the text is finished. Otherwise it steps two bytes at a
                // time, storing each step at +192, until it reaches 13, 10 or 0.
                ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4))))));
                bool lab_0029a09c = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, unchecked((int)(10)));
                if (!lab_0029a09c)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
                        goto L_CheckCursor;
                    }
                    bool lab_0029a0b4 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)(10)));
                    if (lab_0029a0b4)
                    {
                        goto L_TextFinished;
                    }
                    ctx->SetS32(6, unchecked((int)(13)));
                    bool lab_0029a0a8;
                    do
                    {
                        ctx->SetS32(3, ctx->GetS32(4) + unchecked((int)(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 192), ctx->GetU32(3));
                        ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 2)))));
                        if (ctx->GetU64(2) == ctx->GetU64(6))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
                            goto L_CheckCursor;
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(5))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
                            goto L_CheckCursor;
                        }
                        lab_0029a0a8 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    } while (lab_0029a0a8);
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 192))));
            // A zero unit at the cursor means nothing remains. Otherwise L_SkipLineBreak steps
            // over the break there, using the same rule as the layout loop.
            L_CheckCursor:
                ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2))))));
                bool lab_0029a0c0 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (lab_0029a0c0)
                {
                    goto L_SkipLineBreak;
                }
            // Marks the text done (+160 = 1, +164 = 0). For each nonzero word at +248, +244 and
            // +200, passes it to entry +288, +208 or +232 of the table of the object at
            // [0x4A0000+1832], then clears the word.
            L_TextFinished:
                ctx->SetS32(2, unchecked((int)(1)));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 248))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 160), ctx->GetU32(2));
                bool lab_0029a0d8 = ctx->GetU64(5) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 164), ctx->GetU32(0));
                if (!lab_0029a0d8)
                {
                    ctx->SetS32(3, unchecked((int)(4849664)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1832))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 288)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 292))));
                    uint callTarget_0029a0f4 = unchecked((uint)(ctx->GetU32(3)));
                    ctx->SetU64(31, unchecked((uint)(0x002991CCu)));
                    ctx->SetS32(4, ctx->GetS32(6) + unchecked((int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget_0029a0f4, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 248), ctx->GetU32(0));
                }
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 244))));
                bool lab_0029a16c = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)(4849664)));
                if (!lab_0029a16c)
                {
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1832))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 208)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 212))));
                    uint callTarget_0029a128 = unchecked((uint)(ctx->GetU32(3)));
                    ctx->SetU64(31, unchecked((uint)(0x002991F4u)));
                    ctx->SetS32(4, ctx->GetS32(6) + unchecked((int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget_0029a128, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 244), ctx->GetU32(0));
                }
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 200))));
                bool lab_0029a1ac = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)(4849664)));
                if (!lab_0029a1ac)
                {
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1832))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 232)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 236))));
                    uint callTarget_0029a170 = unchecked((uint)(ctx->GetU32(3)));
                    ctx->SetU64(31, unchecked((uint)(0x0029921Cu)));
                    ctx->SetS32(4, ctx->GetS32(6) + unchecked((int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget_0029a170, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 200), ctx->GetU32(0));
                }
                // A nonzero buffer pointer at +188 goes to sub_003C0540 and is then cleared, so a
                // later call with +164 set runs the setup block again. With no buffer, register 16
                // is restored here and the path joins L_RestoreS1.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 188))));
                bool lab_0029a1cc = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 336)));
                if (lab_0029a1cc)
                {
                    goto L_RestoreS1;
                }
                ctx->SetU64(31, unchecked((uint)(0x00299234u)));
                sub_003C0540(ctx, ram);
                int bgez_0029a1cc = unchecked((int)(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 188), ctx->GetU32(0));
                if (bgez_0029a1cc != 0)
                {
                    goto L_RestoreS0;
                }
            L_SkipLineBreak:
                ctx->SetS32(2, unchecked((int)(13)));
                // Register 4 holds the cursor and register 3 the unit there. The new cursor is
                // cursor + 6 for 13,13,10, cursor + 4 for 13,10, and cursor + 2 for a lone 13 or
                // 10.
                bool lab_0029a0dc = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)(2)));
                if (!lab_0029a0dc)
                {
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 2)))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4))))));
                    }
                    else
                    {
                        ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 4)))));
                        ctx->SetS32(2, unchecked((int)(10)));
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4))))));
                        }
                        else
                        {
                            int bgez_0029a0f0 = unchecked((int)(1));
                            ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)(6)));
                            if (bgez_0029a0f0 != 0)
                            {
                                goto L_StoreCursor;
                            }
                        }
                    }
                    ctx->SetS32(2, unchecked((int)(13)));
                    bool lab_0029a0f0 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)(2)));
                    if (!lab_0029a0f0)
                    {
                        ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 2)))));
                        ctx->SetS32(2, unchecked((int)(10)));
                        bool lab_0029a0f4 = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)(2)));
                        if (!lab_0029a0f4)
                        {
                            ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)(4)));
                        }
                    }
                }
            L_StoreCursor:
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 192), ctx->GetU32(2));
            }
        // Restores register 16 from the frame. Paths that restored it before branching rejoin
        // below at L_RestoreS1 or L_RestoreRest.
        L_RestoreS0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 336)));
        }
    L_RestoreS1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 320)));
    // Restores the remaining saved registers from the offsets used at entry and releases the
    // 400-byte frame. Every path out of the body ends here, so any added exit must also pass
    // through these restores.
    L_RestoreRest:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 304)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 288)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetFpuBits(25, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 392)))));
        ctx->SetFpuBits(24, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 384)))));
        ctx->SetFpuBits(23, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 376)))));
        ctx->SetFpuBits(22, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 368)))));
        ctx->SetFpuBits(21, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 360)))));
        ctx->SetFpuBits(20, unchecked((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 352)))));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(400)));
        // Reports the return to the dispatcher with the restored return address instead of jumping
        // to it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
