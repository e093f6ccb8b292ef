/*
 * Works on 4x4 matrices of 32-bit floats kept in emulated PS2 memory as 16 consecutive words (64
 * bytes), with the matrix address in register 4 and, where a second input is read, a pointer in
 * register 5. The routines transpose into another matrix or in place, build identity,
 * translation-style and scale-style matrices, return the length of words 0/4/8 or 1/5/9, and fill
 * a matrix from the results of two helper calls on the value in FPU register 12. Each routine
 * first calls RuntimeDispatcher.CheckEntry with its own address and returns at once if that is
 * true. Each ends by passing register 31 to RuntimeDispatcher.OnReturn. All routines except the
 * two length routines leave the matrix address in register 2.
 */
namespace Castaway.Generated {
using Castaway.Core;

public static unsafe partial class RecompiledFunctions {

    // 0x003DB5C8
    public static void sub_003DB5C8(CpuContext* ctx, byte* ram) {
        // 4044232 is 0x003DB5C8, this routine's own address, and the other routines pass theirs
        // the same way; when CheckEntry returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(4044232, ctx, ram)) return;
        // Register 0 always reads as zero, so the row counter in register 6 starts at 0 and the
        // row offset in register 2 starts at 0 too.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 4));
        bool cond22;
        do {
        // Each outer pass handles one row: register 3 starts at source + row*4, register 2 at
        // destination + row*16, and register 7 keeps row+1 because register 6 is reused as the
        // inner counter.
        ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(7, ctx->GetS32(6) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(6, 3);
        bool cond21;
        // Reads source words row, row+4, row+8 and row+12 (16-byte stride) into four consecutive
        // destination words, so dst word row*4+k = src word k*4+row; for row 1, k 2 it reads
        // offset 36 and writes offset 24.
        do {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
        // The counter starts at 3 and is decremented before the test, so the inner loop runs 4
        // times and stops at -1; the destination step still runs on the last pass.
        cond21 = ctx->GetS64(6) >= 0;
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        } while (cond21);
        // The outer loop repeats while row+1 < 4, covering rows 0 to 3; the two matrices must not
        // overlap, because destination words are written before later source words are read.
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        cond22 = ctx->GetU64(2) != ctx->GetU64(0);
        // Recomputes row*16 from the new counter for the next pass.
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 4));
        } while (cond22);
        // Returns the destination pointer.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB618
    public static void sub_003DB618(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044312, ctx, ram)) return;
        // Transposes the matrix at register 4 in place by swapping six word pairs: offsets 4/16,
        // 8/32, 12/48, 24/36, 28/52 and 44/56 (words 1/4, 2/8, 3/12, 6/9, 7/13, 11/14); the
        // diagonal at offsets 0, 20, 40, 60 is left untouched.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        // Each upper word is held in its own register (f5 down to f0) before it is overwritten, so
        // the lower words can be written from those registers later.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetFpuBits(6));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetFpuBits(6));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetFpuBits(6));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetFpuBits(6));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetFpuBits(6));
        // The last pair keeps its lower value in f6, so offset 56 is written only after all the
        // other lower words.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetFpuBits(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB680
    public static void sub_003DB680(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044416, ctx, ram)) return;
        // 1065353216 is 0x3F800000, the IEEE-754 single-precision bit pattern of 1.0, moved into
        // an FPU register so it can be stored as a float.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Writes an identity matrix: zero to the twelve off-diagonal words and 1.0 to offsets 0,
        // 20, 40 and 60; all 16 words are written, so earlier contents do not matter.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB6D0
    public static void sub_003DB6D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044496, ctx, ram)) return;
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Register 3 points at offset 48 so the second and third vector components land at 52 and
        // 56 through it.
        ctx->SetS32(3, ctx->GetS32(4) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetFpuBits(1));
        // Once the identity is in place, the three words at register 5 replace the zeros at
        // offsets 48, 52 and 56, giving (x, y, z, 1) in the last four words; the vector is read
        // only after the identity stores, so a vector lying inside the target matrix would be read
        // back as already-overwritten values.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB740
    public static void sub_003DB740(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044608, ctx, ram)) return;
        // Builds the same identity as the routine at 0x003DB680, then overwrites the first three
        // diagonal entries.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(0));
        // The three words at register 5 replace 1.0 at offsets 0, 20 and 40; offset 60 stays 1.0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB7A8
    public static void sub_003DB7A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044712, ctx, ram)) return;
        // Loads words 0, 4 and 8 (offsets 0, 16, 32) of the matrix at register 4 and leaves
        // sqrt(a*a + b*b + c*c) in f0; for 3, 0, 4 the result is 5.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        // A 16-byte stack area is reserved, receives the three loaded words, and is released
        // before return, so register 29 ends where it started.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
        // The sum is formed as a² + b² first, then + c²; Ps2Float routines do the arithmetic
        // instead of C# float operators.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB7F0
    public static void sub_003DB7F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044784, ctx, ram)) return;
        // Same computation as 0x003DB7A8 but on words 1, 5 and 9 (offsets 4, 20, 36), again
        // leaving the length in f0.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
        ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003DB838
    public static void sub_003DB838(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044856, ctx, ram)) return;
        // Releases 16 bytes of stack and runs 0x003DB840 directly with register 31 unchanged, so
        // that routine builds its frame 16 bytes higher and returns to this routine's caller.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_003DB840(ctx, ram);
    }

    // 0x003DB840
    public static void sub_003DB840(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4044864, ctx, ram)) return;
        // The 48-byte frame holds register 31 at offset 0, the 128-bit register 16 at 16, and FPU
        // registers 20 and 21 at 32 and 40; all four are reloaded before return, so the caller
        // sees them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Register 16 carries the matrix address across both calls and is the value returned in
        // register 2.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
        // The input in f12 is copied to f21 so it can be put back into f12 for the second call,
        // whatever the first call leaves there.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        // Writes the same identity matrix as 0x003DB680 before the calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetFpuBits(0));
        // Register 31 is set to 4044968 (0x003DB8A8) so the callee's OnReturn gets an address
        // inside this routine; the second call uses 4044980 (0x003DB8B4).
        ctx->SetU64(31, 4044968);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetFpuBits(0));
        sub_0035D7F0(ctx, ram);
        // The first call's f0 result is kept in f20, because the second call returns its own
        // result in f0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4044980);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0035D600(ctx, ram);
        // With first result a and second result b, words 4 to 7 become (0, b, a, 0) and words 8 to
        // 11 become (0, -a, b, 0); the rest keeps its identity values.
        ctx->F[1] = Ps2Float.Neg(ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetFpuBits(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetFpuBits(1));
        // Reloads the saved registers from the frame before releasing its 48 bytes, since they sit
        // below the restored stack pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

}
