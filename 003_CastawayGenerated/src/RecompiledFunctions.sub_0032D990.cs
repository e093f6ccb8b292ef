/*
 * Fills a table of 16-byte, four-float records from a list of 3-byte row spans, then rescales
 * those records in a second pass. Each span record gives a row and an inclusive first and last
 * column, and each cell's record sits at index column + 63 × row in the table whose base arrives
 * in register 9. In the first pass, sub_00195480 returns a -1-terminated list of entry indices for
 * the cell, and up to four distance-weighted contributions from those entries are summed into the
 * cell's record. In the second pass, which does work only when register 4 was nonzero, a chain of
 * results from sub_001E2FC8 and sub_001E3030 decides whether the cell's record, or the record one
 * row on, is multiplied by a global factor. All working values live in a 560-byte stack frame
 * addressed through register 29.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Arguments arrive in registers 4 to 9. Register 4 is kept in register 30 as a selector.
    /// Registers 5, 6, 7 and 9 are base addresses spilled to sp+336, 340, 344 and 352, and register
    /// 8, the span count, is spilled to sp+348. Registers 16 to 23, 30 and 31 and float registers
    /// 20 and 21 are saved because values kept in them are used again after the calls below.
    /// </summary>
    public static unsafe void sub_0032D990(CpuContext* ctx, byte* ram) {
        // When the runtime dispatcher reports that it has handled entry at this address, the body
        // is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0032D990, ctx, ram)) return;
        {
            // Register 29 is the stack pointer. Lowering it by 560 reserves the frame whose
            // offsets are used throughout, so every save below must come after this step to land
            // inside the frame.
            ctx->SetS32(29, ctx->GetS32(29) + -560);
            // Register 0 always reads as zero, so this clears register 3, which serves as the span
            // index i for the first pass.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(30));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 348u, ctx->GetU32(8));
            // Register 30 holds the selector across every call: it scales the offset kept at
            // sp+364 and gates the indirect calls and the whole second pass.
            ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 340u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 344u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetU32(9));
            // This test uses the count still in register 8. With a count of zero or less, the
            // first pass is skipped, since the do-while would otherwise run at least once.
            if (ctx->GetS64(8) > 0) {
                ctx->SetS32(2, 184);
                {
                    // The 32-bit multiply splits its 64-bit product into LO and HI, while register
                    // 2 keeps only the low 32 bits. With selector 2, 2 × 184 = 368, and adding
                    // 24604 gives 24972, the byte offset later added to the base at sp+336.
                    long __prod2 = (long)ctx->GetS32(30) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)__prod2;
                    ctx->HI = (ulong)(int)(__prod2 >> 32);
                    ctx->SetS32(2, (int)__prod2);
                }
                ctx->SetS32(2, ctx->GetS32(2) + 24604);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 364u, ctx->GetU32(2));
                // Register 2 starts at 2i, and adding i gives 3i, the byte offset of span record
                // i. The same doubling is repeated at the bottom of each pass for i+1.
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) << 1);
                bool __c0;
                // Simple do-while loop
                do {
                    ctx->SetS32(4, ctx->GetS32(3) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // i+1 is stored because register 3 is reused below. It is read back at the
                    // bottom to decide whether another span follows.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 376u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 344u));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    // Byte 2 of the span record is the last column (inclusive), kept at sp+356.
                    // Byte 1 is the first column, moved into register 16 as the column counter j,
                    // and byte 0 is the row.
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 356u, ctx->GetU32(4));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 1));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                    // 63 × row is built as (row << 6) − row and kept at sp+360. For row 2 this is
                    // 128 − 2 = 126.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) << 6);
                    ctx->SetFpuBits(0, ctx->GetU32(3));
                    // The row is converted to float and stored at sp+4, next to the column float
                    // written at sp+0, so the pair forms the point that sub_00195480 reads through
                    // the stack pointer.
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 356u));
                    // Register 4 becomes 1 when last < first, which skips the row. A span (2, 5,
                    // 7) runs columns 5, 6 and 7, while (2, 7, 5) writes nothing.
                    ctx->SetU64(4, ctx->GetS64(2) < ctx->GetS64(16) ? 1u : 0u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    // The base at sp+336 plus the offset from sp+364 is saved at sp+368. Each cell
                    // adds the float at offset 164 of this address to its fourth output component.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u));
                    ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 364u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetU32(3));
                    // Simple do-while loop
                    do {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360u));
                        ctx->SetFpuBits(0, ctx->GetU32(16));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352u));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(3));
                        // The four accumulators at sp+16 to sp+28 are cleared for each cell before
                        // any contribution is added.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
                        // The cell index column + 63 × row is scaled by 16 to a byte offset into
                        // the table at sp+352, and register 18 keeps the resulting record address.
                        // For row 2, column 5 the index is 131 and the offset 2096.
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2)) << 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                        ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u));
                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                        ctx->SetS32(23, ctx->GetS32(16) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                        ctx->SetU64(31, 3332780u);
                        // Register 20 counts contributions for this cell, and the loop below stops
                        // after four.
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        // sub_00195480 receives the base from sp+336, the stack pointer (so it can
                        // read the column and row floats at sp+0 and sp+4) and the selector. It
                        // returns in register 2 a pointer to 16-bit entry indices.
                        sub_00195480(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, -1);
                        // A first index of -1 means the list is empty. The cell then keeps zero
                        // accumulators and only gets the float at offset 164 added to its fourth
                        // component.
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        bool __c1 = ctx->GetU64(2) != ctx->GetU64(4);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368u));
                        if (__c1) {
                        // This is the IEEE-754 bit pattern of 1.0, held in float register 21 as
                        // the numerator for Rsqrt and as the upper clamp of the squared ratio
                        // below.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(22, ctx->GetS32(29) + 48);
                        // Register 21 holds -1 for the two 16-bit stores made when the object has
                        // no function at offset 56.
                        ctx->SetS32(21, -1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 340u));
                        // Simple do-while loop
                        while (true) {
                            // Each index selects a 32-byte entry in the table at sp+340. The
                            // floats at +0, +4 and +8 are a position, +12 is a further float used
                            // in the weight, +16 to +24 are three values copied to sp+48 to sp+56,
                            // and +28 holds an object address.
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2)) << 5);
                            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, ctx->GetS32(3) + 16);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12u, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            // dx is the entry's first coordinate minus the column and dy its
                            // second minus the row, while the third coordinate is used as is.
                            // Their three squares are summed into the squared distance d².
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                            // With numerator 1.0, Rsqrt yields 1/d. The weight is |z/d| ×
                            // min((r/d)², 1), where r is the float at +12. For an entry at (3, 0,
                            // 4) seen from column 0, row 0 with r = 10: d = 5, |z/d| = 0.8, and
                            // (r/d)² = 4 clamps to 1, so the weight is 0.8.
                            ctx->F[0] = Ps2Float.Rsqrt(ctx->F[21], ctx->F[0]);
                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                            ctx->F[3] = Ps2Float.Abs(ctx->F[3]);
                            ctx->F[5] = Ps2Float.Min(ctx->F[5], ctx->F[21]);
                            ctx->F[20] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                            // The entry's object is consulted only with a nonzero selector.
                            // Otherwise the values at sp+48 to sp+60, with sp+60 left at zero, are
                            // weighted as loaded.
                            if (ctx->GetU64(30) != ctx->GetU64(0)) {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            // The object's first word points at a table. The 16-bit value at +352
                            // is added to the object address to form the first argument, and the
                            // word at +356 is the function called.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
                            {
                                uint __target = ctx->GetU32(2);
                                ctx->SetU64(31, 3333020u);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                            }
                            ctx->SetS32(3, 4);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                            // Any result other than 4 keeps the entry's own values at sp+48 to
                            // sp+60.
                            if (ctx->GetU64(2) != ctx->GetU64(3)) {
                                goto __block_0;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                            ctx->SetS32(6, ctx->GetS32(29) + 80);
                            ctx->SetS32(7, ctx->GetS32(29) + 82);
                            // If the object has a function at +56, it is called with the word at
                            // +60, zero and the addresses sp+80 and sp+82, and the 16-bit value
                            // left at sp+82 decides the outcome. Without one, both slots are set
                            // to -1, which also keeps the entry's values.
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                            {
                                uint __target = ctx->GetU32(2);
                                ctx->SetU64(31, 3333060u);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                            }
                            bool __t1_0 = true;
                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 82));
                            if (__t1_0) goto __block_1;
                            }
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 82u, (ushort)ctx->GetU32(21));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 80u, (ushort)ctx->GetU32(21));
                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 82));
                            __block_1:
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                            // A zero at sp+82 replaces the entry's three values with zeros and
                            // takes the fourth from the object's float at +144.
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                goto __block_0;
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(0));
                            }
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                            __block_0:
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                            // Register 17 advances by 2 to the next 16-bit index.
                            ctx->SetS32(17, ctx->GetS32(17) + 2);
                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                            ctx->F[4] = Ps2Float.Mul(ctx->F[20], ctx->F[4]);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                            ctx->F[7] = Ps2Float.Mul(ctx->F[20], ctx->F[7]);
                            ctx->F[6] = Ps2Float.Mul(ctx->F[20], ctx->F[6]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            ctx->F[5] = Ps2Float.Mul(ctx->F[20], ctx->F[5]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(4));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                            // The loop ends after the fourth contribution, or earlier at a -1
                            // index.
                            ctx->SetU64(2, ctx->GetS64(20) < 4 ? 1u : 0u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(7));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetFpuBits(5));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                break;
                            }
                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(3, -1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 340));
                            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                break;
                            }
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
                        }
                        // j+1 was kept in register 23 because register 16 was reused for the
                        // object address. It becomes the next column.
                        ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 164));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        // The fourth accumulator gets the float at offset 164 of the record at
                        // sp+368 added before the four values are copied into the cell's record at
                        // register 18.
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 356));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetFpuBits(0));
                        // The column loop repeats while j+1 ≤ last column, so the last column is
                        // included.
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(16) ? 1u : 0u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(3));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetFpuBits(1));
                    } while (ctx->GetU64(2) == ctx->GetU64(0));
                    }
                    // The span loop continues while i+1 is below the count, which is read again
                    // from sp+348 rather than from register 8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 348));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(4) ? 1u : 0u);
                    __c0 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) << 1);
                } while (__c0);
            }
            // The second pass walks the same spans with its own counter at sp+372, and a count of
            // zero or less skips it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 348));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetS64(2) > 0) {
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) << 1);
                bool __c2;
                // Simple do-while loop
                do {
                    ctx->SetS32(4, ctx->GetS32(3) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 372u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 344u));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 1));
                    ctx->SetFpuBits(0, ctx->GetU32(3));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // Here the last column stays in register 21 and 63 × row in register 23,
                    // because both are read again after the calls inside the column loop.
                    ctx->SetZ32(21, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 2));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) << 6);
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(23, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetU64(4, ctx->GetS64(21) < ctx->GetS64(5) ? 1u : 0u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    // Simple do-while loop
                    do {
                        ctx->SetFpuBits(13, ctx->GetU32(5));
                        ctx->F[13] = Ps2Float.CvtSW((int)ctx->GetFpuBits(13));
                        ctx->SetS32(22, ctx->GetS32(5) + 1);
                        // Register 18 is the cell index column + 63 × row, which addresses the
                        // same record the first pass wrote.
                        ctx->SetS32(18, ctx->GetS32(5) + ctx->GetS32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(13));
                        // With a zero selector, the cell is left exactly as the first pass wrote
                        // it.
                        if (ctx->GetU64(30) != ctx->GetU64(0)) {
                        // sub_00248B50 gets the buffer at sp+112, the value 1, and the row and
                        // column floats in float registers 12 and 13. sub_001C5470 is then called
                        // with sp+128, a global word 22880 below base 5308416 (the large offset
                        // wraps in 32-bit arithmetic), and sp+112.
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                        ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 3333464u);
                        ctx->SetS32(5, 1);
                        sub_00248B50(ctx, ram);
                        ctx->SetS32(16, 5308416);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416));
                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                        ctx->SetS32(6, ctx->GetS32(29) + 112);
                        ctx->SetU64(31, 3333488u);
                        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001C5470(ctx, ram);
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                        ctx->SetU64(31, 3333504u);
                        // The global float loaded 17872 below the same base into float register 20
                        // is the factor every rescale below multiplies by. Register 20 keeps the
                        // base so the global word can be read again later.
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294949424));
                        sub_001E2FC8(ctx, ram);
                        // The value from sub_001E2FC8 on sp+128 starts a chain. Each pass tests
                        // its flag bits, and sub_001E3030 with sp+128 and the current value gives
                        // the next, until a zero ends the loop.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352));
                        if (ctx->GetU64(17) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(18)) << 4);
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        // Register 16 is the address of this cell's 16-byte record.
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetU64(2, ctx->GetU64(17) & 33);
                        // Simple do-while loop
                        do {
                            // Flag bits are tested in order. A value with bit 0 or bit 5 set (mask
                            // 33) only scales the record. Otherwise bit 1, then bit 4, selects a
                            // one-row-on check, and a value with none of these only advances the
                            // chain.
                            bool __c3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(17) & 2);
                            if (__c3) {
                                goto __block_4;
                            }
                            // Each of the four floats is multiplied in place by float register 20.
                            // With a factor of 0.5, a record (2, 4, 6, 8) becomes (1, 2, 3, 4).
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            bool __t3_0 = true;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(0));
                            if (__t3_0) goto __block_8;
                            // This block is reached from the search loop below when a value
                            // matches mask 35. It passes the buffer to sub_001E2B20 with 2 and
                            // sets register 2 to 1 to mark the match.
                            __block_6:
                            ctx->SetU64(31, 3333604u);
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            bool __t4_0 = true;
                            ctx->SetS32(2, 1);
                            if (__t4_0) goto __block_7;
                            __block_4:
                            ctx->SetS32(4, ctx->GetS32(29) + 192);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                goto __block_5;
                            }
                            // For bit 1, the cell's record is scaled first. The point one row on
                            // (row + 1.0, same column) then goes through the same sub_00248B50,
                            // sub_001C5470 and sub_001E2FC8 sequence, using sp+192 and sp+208.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->SetS32(5, 1);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            ctx->SetU64(31, 3333688u);
                            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[21]);
                            sub_00248B50(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416));
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            ctx->SetU64(31, 3333704u);
                            ctx->SetS32(6, ctx->GetS32(29) + 192);
                            sub_001C5470(ctx, ram);
                            ctx->SetU64(31, 3333712u);
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            sub_001E2FC8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            // The chain from sp+208 is searched for a value with any bit of mask
                            // 35 set. An empty chain, or one with no match, leaves register 2 at
                            // zero.
                            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                            ctx->SetU64(2, ctx->GetU64(5) & 35);
                            // Simple do-while loop
                            do {
                                ctx->SetS32(4, ctx->GetS32(29) + 208);
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    goto __block_6;
                                }
                                ctx->SetU64(31, 3333744u);
                                ctx->SetS32(4, ctx->GetS32(29) + 208);
                                sub_001E3030(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(5) & 35);
                            } while (ctx->GetU64(5) != ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            }
                            ctx->SetU64(31, 3333768u);
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            __block_7:
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                            ctx->SetS32(4, ctx->GetS32(29) + 192);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            // Adding 1008 = 63 × 16 moves register 16 to the record one row
                            // further on, which is then scaled. Register 16 keeps the advanced
                            // address for the later passes of this loop.
                            ctx->SetS32(16, ctx->GetS32(16) + 1008);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(0));
                            }
                            // The sp+192 buffer filled by sub_00248B50 is handed to sub_00248BE0
                            // with 2, in the same way sp+112 is after the loop. The chain then
                            // advances at block 3.
                            ctx->SetU64(31, 3333844u);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            bool __t5_0 = true;
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            if (__t5_0) goto __block_3;
                            __block_9:
                            ctx->SetU64(31, 3333860u);
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            bool __t6_0 = true;
                            ctx->SetS32(2, 1);
                            if (__t6_0) goto __block_10;
                            __block_5:
                            ctx->SetU64(2, ctx->GetU64(17) & 16);
                            ctx->SetS32(5, 1);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                goto __block_8;
                            }
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            ctx->SetU64(31, 3333896u);
                            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[21]);
                            sub_00248B50(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416));
                            ctx->SetS32(4, ctx->GetS32(29) + 272);
                            ctx->SetU64(31, 3333912u);
                            ctx->SetS32(6, ctx->GetS32(29) + 192);
                            sub_001C5470(ctx, ram);
                            ctx->SetU64(31, 3333920u);
                            ctx->SetS32(4, ctx->GetS32(29) + 272);
                            sub_001E2FC8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 272);
                            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                            ctx->SetU64(2, ctx->GetU64(5) & 35);
                            // Simple do-while loop
                            do {
                                ctx->SetS32(4, ctx->GetS32(29) + 272);
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    goto __block_9;
                                }
                                ctx->SetU64(31, 3333952u);
                                ctx->SetS32(4, ctx->GetS32(29) + 272);
                                sub_001E3030(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(5) & 35);
                            } while (ctx->GetU64(5) != ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 272);
                            }
                            ctx->SetU64(31, 3333976u);
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            __block_10:
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                            ctx->SetS32(4, ctx->GetS32(29) + 192);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, ctx->GetS32(16) + 1008);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(0));
                            }
                            ctx->SetU64(31, 3334052u);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            // Register 5 takes the current value so that sub_001E3030 receives it
                            // as its second argument.
                            __block_8:
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            __block_3:
                            ctx->SetU64(31, 3334064u);
                            ctx->SetS32(4, ctx->GetS32(29) + 128);
                            sub_001E3030(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(17) & 33);
                        } while (ctx->GetU64(17) != ctx->GetU64(0));
                        }
                        // After the chain at sp+128 ends, sp+128 goes to sub_001E2B20 with 2 and
                        // sp+112 to sub_00248BE0 with 2. Both calls run whenever the selector is
                        // nonzero, even when the chain was empty.
                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                        ctx->SetU64(31, 3334088u);
                        ctx->SetS32(5, 2);
                        sub_001E2B20(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                        ctx->SetU64(31, 3334100u);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                        }
                        // The column loop repeats while j+1 ≤ last column, with j+1 kept in
                        // register 22.
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(5) ? 1u : 0u);
                    } while (ctx->GetU64(2) == ctx->GetU64(0));
                    }
                    // i+1 from sp+372 is compared with the count, and the pass ends when no span
                    // is left.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 372));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 348));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(4) ? 1u : 0u);
                    __c2 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) << 1);
                } while (__c2);
            }
            // The saved registers come back from the same offsets they were stored at, including
            // register 31, before sub_0032E028 runs. Register 29 is left lowered by 560 at that
            // point.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 552));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544));
            sub_0032E028(ctx, ram);
        }
    }
}
