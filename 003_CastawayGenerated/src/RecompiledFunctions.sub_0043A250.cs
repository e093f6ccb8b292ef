/*
 * Walks the pointer tables hanging off one structure in emulated MIPS memory, working directly on
 * the register file in ctx and the guest memory in ram. The structure's address arrives in
 * register 4 and is kept in register 16. Its word at +148 heads a three-level table sized by the
 * counts at +144, +132 and +136. Its word at +152 heads a two-level table sized by +132 and +136,
 * and +164 holds a single pointer. Every pointer handed on goes through the same pair of calls,
 * sub_003BD250 and then sub_003BFF60, with the first call's result as the second call's first
 * argument. The three phases run in that order, and each ends by writing zero into the field it
 * handled.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    public static void sub_0043A250(CpuContext* ctx, byte* ram) {
        // 4432464 is 0x43A250, the address in this routine's name; when CheckEntry returns true
        // the body is skipped before the stack pointer or any register changes.
        if (RuntimeDispatcher.CheckEntry(4432464u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 144 bytes reserved here hold eight 16-byte saves
        // of registers 16 through 23, at offsets 128 down to 16, and the 8-byte return address
        // from register 31 at offset 0. The epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Adding register 0, which reads as zero under the MIPS convention, is a plain move. The
        // structure pointer in argument register 4 goes to register 16, which was saved and so
        // keeps its value across the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 2 gets the +148 table pointer, and zero skips the first phase. Either branch
        // ends with the +152 pointer in register 2, ready for the second phase's test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            // The outer count at +144 is compared as a signed value, so zero or a negative count
            // skips straight to the final call pair for the +148 table. Register 5, the outer
            // index i, starts at zero.
            bool outerEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!outerEmpty) {
                // Register 3 holds i*4, the byte offset of entry i in a table of 32-bit pointers.
                // Here i is 0, and the end of each pass recomputes it for the next i.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                bool outerMore;
                do {
                    // The table base is reloaded from +148 on every pass because registers 2 to 7
                    // are not preserved across the calls made inside the loop. Register 20 keeps
                    // i*4 for the inner levels; for i = 3 it is 12.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    bool outerNull = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 23 holds i+1, which becomes the next index at the bottom of the
                    // loop. It is computed before the null test so both paths share it.
                    ctx->SetS32(23, ctx->GetS32(5) + 1);
                    if (!outerNull) {
                        // A null entry i skips its whole middle level and its own call pair.
                        // Otherwise the middle count at +132 bounds index j, again compared as a
                        // signed value.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                        bool middleEmpty = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!middleEmpty) {
                            // Register 21 copies i*4 from register 20 for the call pair that runs
                            // after the middle loop.
                            ctx->SetU64(21, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                            while (true) {
                                // Each pass rebuilds the address of entry [i][j] from scratch: the
                                // base from +148, plus i*4, dereferenced, plus j*4. Register 19
                                // keeps j*4, so with i = 1 and j = 2 the offsets are 4 and 8.
                                ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                bool middleNull = ctx->GetU64(3) == ctx->GetU64(0);
                                // Register 22 holds j+1 for the middle loop's test.
                                ctx->SetS32(22, ctx->GetS32(5) + 1);
                                if (!middleNull) {
                                    // A null entry [i][j] skips both the innermost loop and its
                                    // call pair. Otherwise the innermost count at +136 bounds
                                    // index k, held in register 18.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                                    bool innerEmpty = ctx->GetS64(2) <= 0L;
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!innerEmpty) {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                        while (true) {
                                            // Register 17 holds k*4. The address of cell [i][j][k]
                                            // is rebuilt through all three levels from +148 on
                                            // each pass, because only registers 16 to 23 keep
                                            // their values across the calls.
                                            ctx->SetS32(17, (int)ctx->GetU32(18) << 2);
                                            ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                            // A zero cell only reloads the count at +136 for the
                                            // loop test. A non-zero cell goes through the call
                                            // pair and is then set to zero.
                                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                                            } else {
                                                // Register 31 is set to a return point inside this
                                                // routine before each call; 4432676 is 212 bytes
                                                // past the entry address 4432464.
                                                ctx->SetU64(31, 4432676ul);
                                                sub_003BD250(ctx, ram);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                                // The result of sub_003BD250 in register 2 becomes
                                                // argument register 4. The cell's value, read again
                                                // after the call, becomes argument register 5 for
                                                // sub_003BFF60.
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                                                ctx->SetU64(31, 4432712ul);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                sub_003BFF60(ctx, ram);
                                                // After the second call the cell's address is walked
                                                // once more from +148, so the zero lands in the same
                                                // slot [i][j][k].
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                                            }
                                            // k advances, and the signed test k < count gives 1 or
                                            // 0; register 2 holds the count reloaded from +136 on
                                            // either path. Zero ends the innermost loop, so with a
                                            // count of 3, k runs 0, 1, 2.
                                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                                            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1u : 0u);
                                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                        }
                                    }
                                    // Once the cells of entry [i][j] are handled, the [i][j]
                                    // pointer itself goes through the call pair and its slot is
                                    // zeroed. Registers 21 and 19 supply the i and j offsets.
                                    ctx->SetU64(31, 4432768ul);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                    ctx->SetU64(31, 4432796ul);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    sub_003BFF60(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                                }
                                // j moves to j+1 from register 22, and the loop continues while j
                                // is below the count at +132, reread from memory.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                            }
                        }
                        // After the middle level, entry i of the +148 table goes through the call
                        // pair and slot i is zeroed.
                        ctx->SetU64(31, 4432844ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                        ctx->SetU64(31, 4432864ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    }
                    // i moves to i+1 from register 23, and the loop repeats while i is below the
                    // count at +144, reread on each pass. Register 3 gets the new i*4 before the
                    // next pass.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                    outerMore = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                } while (outerMore);
            }
            // Last, the +148 table pointer itself is passed as argument register 5 and the field
            // is cleared.
            ctx->SetU64(31, 4432904ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetU64(31, 4432916ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
            // The +152 pointer is loaded here so register 2 holds it for the next test whichever
            // way the first phase went.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
        }

        // The second phase walks a two-level table at +152, with the row count at +132 and the
        // column count at +136. Unlike the first phase, its elements are not tested for null, and
        // only the +152 field itself is cleared afterwards.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
            bool rowsEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rowsEmpty) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                while (true) {
                    // Register 3 is row r, register 19 keeps r+1, register 17 is column c starting
                    // at zero, and register 18 keeps r*4. A column count of zero or less skips
                    // straight to the row's own call pair.
                    ctx->SetS32(19, ctx->GetS32(3) + 1);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool colsEmpty = ctx->GetS64(2) <= 0L;
                    ctx->SetS32(18, (int)ctx->GetU32(3) << 2);
                    if (!colsEmpty) {
                        do {
                            // Each column first calls sub_003BD250, then rebuilds the element
                            // address as the row pointer at [+152 + r*4] plus c*4. c is
                            // incremented before the load, so register 6 holds the old c*4; for r
                            // = 1 and c = 2 the offsets are 4 and 8.
                            ctx->SetU64(31, 4432976ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)ctx->GetU32(17) << 2);
                            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
                            ctx->SetU64(31, 4433012ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            sub_003BFF60(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                            // The loop continues while the new c is below the count at +136,
                            // reread after the call.
                            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0u);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                    // Row r's pointer is passed to sub_003BFF60 after its columns, and its slot in
                    // the +152 table is left as it is.
                    ctx->SetU64(31, 4433036ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                    ctx->SetU64(31, 4433056ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    sub_003BFF60(ctx, ram);
                    // r advances from register 19 and the loop continues while r is below the
                    // count at +132. The column count is reloaded before the next row.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                    ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                }
            }
            // The +152 table pointer goes through the call pair and the field is zeroed. Register
            // 2 then gets the +164 pointer for the last test.
            ctx->SetU64(31, 4433084ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
            ctx->SetU64(31, 4433096ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        }

        // A zero at +164 skips the last call pair. Both branches then restore register 16 from
        // offset 128; the non-zero branch first passes the pointer on and clears the field.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        } else {
            ctx->SetU64(31, 4433120ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
            ctx->SetU64(31, 4433132ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // Registers 17 through 23 and the return address come back from the same stack offsets
        // they were stored at, undoing the prologue.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releasing the 144 bytes restores the caller's stack pointer before control goes to
        // OnReturn with the restored return address from register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
