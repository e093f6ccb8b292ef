/*
 * Walks a two-level array of records in emulated memory and, for each element, rebuilds a
 * three-component vector as a weighted sum gathered from two lists of source tables, writing the
 * result back over the element in place. Register 4 carries the base object: its word at +44
 * points to 80-byte records, +48 holds the record count, bit 0x10 of the word at +16 chooses
 * signed 16-bit or float elements, and the bytes at +68 and +60 give the lengths of two table
 * lists whose pointer arrays sit at +64 and +56. Registers 5 and 6 point to the matching float
 * multiplier arrays. All intermediate vectors live in a 128-byte stack frame below register 29,
 * and the function returns 1 in register 2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the emulated CPU context and a pointer to guest RAM; arguments and results travel
        /// only through the context's register file, with registers 4, 5 and 6 as inputs, register
        /// 31 as the return address and register 2 as the result.
        /// </summary>
        public static unsafe void sub_003FB608(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this guest address as handled, the body is skipped
            // entirely, so no frame is allocated and no registers are saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x3FB608, ctx, ram))
            {
                return;
            }
            // Allocates 128 bytes of guest stack; every scratch slot below is addressed from this
            // new register 29 value, and the epilogue must add back exactly the same amount.
            ctx->SetS32(29, (int)ctx->GetS32(29) + (-128));
            // Register 9 keeps the base object for the whole function, because register 4 is
            // reused as a byte offset and as a pointer inside the loops. Adding register 0, the
            // MIPS zero register, is a plain register copy.
            ctx->SetU64(9, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
            // Saves callee-saved registers 16 through 20 as full 128-bit values at frame offsets
            // 112, 96, 80, 64 and 48, because the body overwrites all of them; the offsets must
            // match the reloads in the epilogue.
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)112, (Vector128<uint>)ctx->GetVec(16));
            // Register 3 becomes the address of the record-array field at base+44, so the record
            // count at base+48 is read through it as +4.
            ctx->SetS32(3, (int)ctx->GetS32(9) + (int)44);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)96, (Vector128<uint>)ctx->GetVec(17));
            // Registers 16 and 17 take the second and first multiplier arrays (incoming registers
            // 6 and 5); they must survive every inner loop, which is why callee-saved registers
            // hold them.
            ctx->SetU64(16, (ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)80, (Vector128<uint>)ctx->GetVec(18));
            ctx->SetU64(17, (ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64, (Vector128<uint>)ctx->GetVec(19));
            // Register 13 is the outer record index, starting at 0.
            ctx->SetU64(13, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48, (Vector128<uint>)ctx->GetVec(20));
            // Reads the record count from base+48; a count of zero or below skips all work and
            // goes straight to the epilogue, which still returns 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4));
            // Clears the scratch vector at frame offsets 0..8 and the accumulator at 16..24,
            // leaving offset 12 untouched; these stores run whether or not any records exist.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)0, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)4, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20, (uint)ctx->GetU32(0));
            // The skip test is decided here but acted on after the last clearing store, so the
            // frame is fully zeroed on both paths.
            bool branchTaken1 = ctx->GetS64(2) <= (long)0;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24, (uint)ctx->GetU32(0));
            if (!branchTaken1)
            {
                // Register 19 keeps the address base+44, so the record count can be re-read as
                // base+48 at the bottom of every outer pass.
                ctx->SetU64(19, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
                // Records are 80 bytes apart: register 20 holds the stride and register 4 receives
                // index × 80 as the byte offset of the current record, 0 on the first pass.
                ctx->SetS32(20, (int)80);
                // The 64-bit product is split into LO and HI as a MIPS multiply does, but only its
                // low 32 bits are used as the offset.
                long macResult1 = (long)(int)ctx->GetS32(13) * (long)(int)ctx->GetS32(20);
                ctx->LO = (ulong)(int)(macResult1);
                ctx->HI = (ulong)(int)(macResult1 >> 32);
                ctx->SetS32(4, (int)(macResult1));
                bool branchTaken8;
                do
                {
                    // The record array pointer is re-read from base+44 on every outer pass rather
                    // than cached; register 7 keeps that array base for the first element pass.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)44));
                    // Register 5 is the element index within the current record, starting at 0.
                    ctx->SetU64(5, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                    ctx->SetU64(7, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
                    // Record address = array base + index × 80; for record 3 that is base + 240.
                    // The word at record+44 is the record's element count, and zero or below skips
                    // the element loop.
                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)44));
                    bool branchTaken2 = ctx->GetS64(2) <= (long)0;
                    // Register 18 holds the next record index, since register 13 must stay
                    // unchanged for the per-record multiplies inside the gather loops.
                    ctx->SetS32(18, (int)ctx->GetS32(13) + (int)1);
                    if (!branchTaken2)
                    {
                        // Register 24 keeps this record's byte offset for the whole element loop;
                        // register 6 holds 80 for the record-offset multiplies done by the
                        // gathers.
                        ctx->SetU64(24, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
                        ctx->SetS32(6, (int)80);
                        bool branchTaken23;
                        do
                        {
                            // Bit 0x10 of the flags word at base+16 picks the element format: set
                            // means three signed 16-bit components per 8-byte element, clear means
                            // three floats per 16-byte element. The flag is re-read for each
                            // element.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)16));
                            ctx->SetU64(2, (ulong)ctx->GetU64(2) & (ulong)(long)16);
                            bool branchTaken3 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                            // Register 2 = array base + record offset, the current record;
                            // register 7 is the base read at the end of the previous element pass
                            // or at the outer pass start.
                            ctx->SetS32(2, (int)ctx->GetS32(7) + (int)ctx->GetS32(24));
                            if (!branchTaken3)
                            {
                                // Element address = the record's element pointer (word at
                                // record+0) + index × 8; for element 5 that is pointer + 40.
                                // Register 10 keeps index × 8 to find the matching element in each
                                // source table.
                                ctx->SetS32(3, (int)(uint)ctx->GetU32(5) << (int)3);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                ctx->SetU64(10, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
                                // Register 12 points at the accumulator at frame+16 and register
                                // 15 at the element; both are kept for the write-back loop after
                                // the gathers.
                                ctx->SetS32(12, (int)ctx->GetS32(29) + (int)16);
                                // Loads a fixed scale factor into FPU register 1 through its raw
                                // bit pattern; each 16-bit component is multiplied by it after
                                // conversion to float.
                                ctx->SetS32(1, (int)964689920);
                                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                                ctx->SetS32(15, (int)ctx->GetS32(4) + (int)ctx->GetS32(3));
                                // Register 25 saves index + 1, because register 5 is overwritten
                                // by the gather loops and is restored from here when the element
                                // loop advances.
                                ctx->SetS32(25, (int)ctx->GetS32(5) + (int)1);
                                ctx->SetU64(4, (ulong)ctx->GetU64(12) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(3, (ulong)ctx->GetU64(15) + (ulong)ctx->GetU64(0));
                                // Counts down from 2 and continues while the decremented counter
                                // is still at least 0, so the loop runs exactly three times (2→1,
                                // 1→0, 0→−1), once per component.
                                ctx->SetS32(7, (int)2);
                                bool branchTaken4;
                                do
                                {
                                    // Each signed 16-bit component is converted to float, scaled
                                    // and stored into the accumulator, so the accumulator starts
                                    // each element as the element's own scaled value, not zero.
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)));
                                    ctx->SetS32(7, (int)ctx->GetS32(7) + (int)-1);
                                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)2);
                                    ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), (uint)ctx->GetFpuBits(0));
                                    branchTaken4 = (long)ctx->GetS64(7) >= (long)0;
                                    ctx->SetS32(4, (int)ctx->GetS32(4) + (int)4);
                                }
                                while (branchTaken4);
                                // The unsigned byte at base+68 is the length of the first table
                                // list; zero skips the first gather. Register 7 is reset to 0 as
                                // the list index j either way.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)68));
                                bool branchTaken5 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                ctx->SetU64(7, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                if (!branchTaken5)
                                {
                                    // Register 14 = record index × 80, the byte offset of the same
                                    // record inside each source table's own record array.
                                    long macResult2 = (long)(int)ctx->GetS32(13) * (long)(int)ctx->GetS32(6);
                                    ctx->LO = (ulong)(int)(macResult2);
                                    ctx->HI = (ulong)(int)(macResult2 >> 32);
                                    ctx->SetS32(14, (int)(macResult2));
                                    // FPU register 8 takes the bits of register 0, giving 0.0 as
                                    // the comparand for the zero-multiplier test; FPU register 7
                                    // gets the same scale constant used for the element itself.
                                    ctx->SetFpuBits(8, (uint)ctx->GetU32(0));
                                    ctx->SetS32(1, (int)964689920);
                                    ctx->SetFpuBits(7, (uint)ctx->GetU32(1));
                                    ctx->SetU64(11, (ulong)ctx->GetU64(10) + (ulong)ctx->GetU64(0));
                                    // Register 11 copies index × 8 and register 8 walks the first
                                    // multiplier array, one 4-byte float per list entry.
                                    ctx->SetU64(8, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                                    bool branchTaken6;
                                    do
                                    {
                                        ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8)));
                                        // A multiplier equal to 0.0 skips the entry entirely, so
                                        // neither the table nor its element is read.
                                        ctx->Cop1Condition = Ps2Float.CompareEq((float)ctx->F[6], (float)ctx->F[8]);
                                        bool branchTaken = ctx->Cop1Condition;
                                        ctx->SetS32(3, (int)(uint)ctx->GetU32(7) << (int)2);
                                        if (!branchTaken)
                                        {
                                            // Fetches table pointer j from the pointer array at
                                            // base+64 (j × 4 bytes in); a null pointer also skips
                                            // the entry.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)64));
                                            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                            if (ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                            {
                                                // Source element = word at (word at table+20 +
                                                // record offset) + index × 8, i.e. the same record
                                                // and element position inside this table's data.
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)20));
                                                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(14));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                                ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(11));
                                                // Components are read at +4, +0 and +2, converted
                                                // and scaled into F0, F1 and F2, then stored at
                                                // frame+40, +32 and +36, which lays them out in
                                                // component order 0, 1, 2 at frame+32..40.
                                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)4));
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)));
                                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)2));
                                                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->SetFpuBits(1, (uint)ctx->GetU32(4));
                                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                                ctx->SetFpuBits(2, (uint)ctx->GetU32(5));
                                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(2));
                                                // The unaligned double-word load/store pair copies
                                                // frame+32..39 to frame+0..7 through register 2, and
                                                // the word at +40 moves to +8 through register 3, so
                                                // the scaled source vector sits at frame+0..8.
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)39);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)32);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)7);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)0);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8, (uint)ctx->GetU32(3));
                                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)0));
                                                ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)4));
                                                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8));
                                                // Each source component is multiplied by the
                                                // multiplier and added to the matching accumulator
                                                // component; for example multiplier 0.5 and source
                                                // (2, 4, 6) add (1, 2, 3) to frame+16..24.
                                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                                                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                                                ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
                                                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
                                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20));
                                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24));
                                                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                                                // Writes the weighted vector to frame+32..40 and the
                                                // updated accumulator to frame+16..24; only the
                                                // accumulator is read by later steps, since
                                                // frame+32..40 is rewritten before every use.
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(2));
                                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(4));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, (uint)ctx->GetFpuBits(3));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(5));
                                            }
                                        }
                                        // The list length is re-read from base+68 on each pass;
                                        // the loop continues while j + 1 is below it as a signed
                                        // compare, and the multiplier pointer advances 4 bytes
                                        // even on the final pass.
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)68));
                                        ctx->SetS32(7, (int)ctx->GetS32(7) + (int)1);
                                        ctx->SetU64(2, (ulong)((long)ctx->GetS64(7) < (long)ctx->GetS64(2) ? 1 : 0));
                                        branchTaken6 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                                        ctx->SetS32(8, (int)ctx->GetS32(8) + (int)4);
                                    }
                                    while (branchTaken6);
                                }
                                // Second gather: same shape as the first but driven by the length
                                // byte at base+60, the pointer array at base+56 and the second
                                // multiplier array in register 16, adding into the same
                                // accumulator.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)60));
                                bool branchTaken10 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                ctx->SetU64(7, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                if (!branchTaken10)
                                {
                                    // Register 11 now takes record index × 80; its earlier copy of
                                    // index × 8 is no longer needed because register 10 still
                                    // holds that value.
                                    long macResult3 = (long)(int)ctx->GetS32(13) * (long)(int)ctx->GetS32(6);
                                    ctx->LO = (ulong)(int)(macResult3);
                                    ctx->HI = (ulong)(int)(macResult3 >> 32);
                                    ctx->SetS32(11, (int)(macResult3));
                                    ctx->SetFpuBits(8, (uint)ctx->GetU32(0));
                                    ctx->SetS32(1, (int)964689920);
                                    ctx->SetFpuBits(7, (uint)ctx->GetU32(1));
                                    // FPU registers 8 and 7 are reloaded with 0.0 and the scale
                                    // constant because the previous gather's arithmetic may have
                                    // reused neither, and register 8 restarts at the second
                                    // multiplier array.
                                    ctx->SetU64(8, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                    bool branchTaken9;
                                    do
                                    {
                                        ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8)));
                                        ctx->Cop1Condition = Ps2Float.CompareEq((float)ctx->F[6], (float)ctx->F[8]);
                                        bool branchTaken = ctx->Cop1Condition;
                                        ctx->SetS32(3, (int)(uint)ctx->GetU32(7) << (int)2);
                                        if (!branchTaken)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)56));
                                            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                            if (ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                            {
                                                // Same address derivation as the first gather, with
                                                // register 11 as the record offset and register 10
                                                // as the element offset.
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)20));
                                                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(11));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                                ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(10));
                                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)4));
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)));
                                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)2));
                                                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->SetFpuBits(1, (uint)ctx->GetU32(4));
                                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                                ctx->SetFpuBits(2, (uint)ctx->GetU32(5));
                                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(2));
                                                // Register 14 carries the double word here and
                                                // register 2 the third word; register 14's record
                                                // offset from the first gather is not needed by this
                                                // loop.
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 14, (uint)ctx->GetU32(29) + (uint)39);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 14, (uint)ctx->GetU32(29) + (uint)32);
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 14, (uint)ctx->GetU32(29) + (uint)7);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 14, (uint)ctx->GetU32(29) + (uint)0);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8, (uint)ctx->GetU32(2));
                                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)0));
                                                ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)4));
                                                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8));
                                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                                                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                                                ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
                                                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
                                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20));
                                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24));
                                                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(2));
                                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(4));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, (uint)ctx->GetFpuBits(3));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(5));
                                            }
                                        }
                                        // Same loop test as the first gather, against the length
                                        // byte at base+60.
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)60));
                                        ctx->SetS32(7, (int)ctx->GetS32(7) + (int)1);
                                        ctx->SetU64(2, (ulong)((long)ctx->GetS64(7) < (long)ctx->GetS64(2) ? 1 : 0));
                                        branchTaken9 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                                        ctx->SetS32(8, (int)ctx->GetS32(8) + (int)4);
                                    }
                                    while (branchTaken9);
                                }
                                // Loads a second fixed scale factor, applied to the accumulator
                                // before converting it back to integers.
                                ctx->SetS32(1, (int)1166016512);
                                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                                // Write-back: register 3 restarts at the element and register 5 at
                                // the accumulator, and the three-pass loop overwrites the
                                // element's components in place.
                                ctx->SetU64(3, (ulong)ctx->GetU64(15) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(5, (ulong)ctx->GetU64(12) + (ulong)ctx->GetU64(0));
                                ctx->SetS32(7, (int)2);
                                bool branchTaken11;
                                do
                                {
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                                    ctx->SetS32(7, (int)ctx->GetS32(7) + (int)-1);
                                    ctx->SetS32(5, (int)ctx->GetS32(5) + (int)4);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    // The float is converted to an integer and the store keeps
                                    // only its low 16 bits, written at 2-byte steps from the
                                    // element start.
                                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS((float)ctx->F[0]));
                                    ctx->SetS32(2, (int)(int)ctx->GetFpuBits(2));
                                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(2));
                                    branchTaken11 = (long)ctx->GetS64(7) >= (long)0;
                                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)2);
                                }
                                while (branchTaken11);
                            }
                            else
                            {
                                // Element address = element pointer + index × 16; for element 5
                                // that is pointer + 80. Register 8 keeps index × 16 for the source
                                // tables; only the first three words of each 16-byte element are
                                // used.
                                ctx->SetS32(3, (int)(uint)ctx->GetU32(5) << (int)4);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                ctx->SetU64(8, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
                                ctx->SetS32(12, (int)ctx->GetS32(29) + (int)16);
                                ctx->SetS32(25, (int)ctx->GetS32(5) + (int)1);
                                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(3));
                                // Three-pass copy (counter 2 down to −1) of the element's floats
                                // into the accumulator at frame+16..24, with no scaling in this
                                // format.
                                ctx->SetS32(7, (int)2);
                                ctx->SetU64(3, (ulong)ctx->GetU64(12) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
                                bool branchTaken13;
                                do
                                {
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                    ctx->SetS32(7, (int)ctx->GetS32(7) + (int)-1);
                                    ctx->SetS32(2, (int)ctx->GetS32(2) + (int)4);
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetFpuBits(0));
                                    branchTaken13 = (long)ctx->GetS64(7) >= (long)0;
                                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)4);
                                }
                                while (branchTaken13);
                                // First float-format gather: same length byte, pointer array and
                                // multiplier array as the 16-bit path, but source components are
                                // read directly as floats.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)68));
                                bool branchTaken14 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                ctx->SetU64(7, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                if (!branchTaken14)
                                {
                                    long macResult4 = (long)(int)ctx->GetS32(13) * (long)(int)ctx->GetS32(6);
                                    ctx->LO = (ulong)(int)(macResult4);
                                    ctx->HI = (ulong)(int)(macResult4 >> 32);
                                    ctx->SetS32(11, (int)(macResult4));
                                    // FPU register 7 is 0.0 here, the zero-multiplier comparand;
                                    // no scale constant is needed in this format.
                                    ctx->SetFpuBits(7, (uint)ctx->GetU32(0));
                                    // Register 10 copies index × 16 and register 5 walks the first
                                    // multiplier array; the element index survives in register 25.
                                    ctx->SetU64(10, (ulong)ctx->GetU64(8) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(5, (ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                                    bool branchTaken18;
                                    do
                                    {
                                        ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                                        ctx->Cop1Condition = Ps2Float.CompareEq((float)ctx->F[6], (float)ctx->F[7]);
                                        bool branchTaken15 = ctx->Cop1Condition;
                                        ctx->SetS32(3, (int)(uint)ctx->GetU32(7) << (int)2);
                                        if (!branchTaken15)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)64));
                                            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                            if (ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)20));
                                                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(11));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                                ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(10));
                                                // Reads the source floats at +8, +0 and +4 and
                                                // stores them at frame+40, +32 and +36 in component
                                                // order; the copy and weighted add that follow match
                                                // the 16-bit path.
                                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)8));
                                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(2));
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)39);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)32);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)7);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)0);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8, (uint)ctx->GetU32(3));
                                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)0));
                                                ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)4));
                                                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8));
                                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                                                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                                                ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
                                                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
                                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20));
                                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24));
                                                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(2));
                                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(4));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, (uint)ctx->GetFpuBits(3));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(5));
                                            }
                                        }
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)68));
                                        ctx->SetS32(7, (int)ctx->GetS32(7) + (int)1);
                                        ctx->SetU64(2, (ulong)((long)ctx->GetS64(7) < (long)ctx->GetS64(2) ? 1 : 0));
                                        branchTaken18 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                                        ctx->SetS32(5, (int)ctx->GetS32(5) + (int)4);
                                    }
                                    while (branchTaken18);
                                }
                                // Second float-format gather, using the byte at base+60, the
                                // pointer array at base+56 and the multipliers in register 16;
                                // register 10 becomes the record offset because register 8 still
                                // holds index × 16.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)60));
                                bool branchTaken19 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                ctx->SetU64(7, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                if (!branchTaken19)
                                {
                                    long macResult5 = (long)(int)ctx->GetS32(13) * (long)(int)ctx->GetS32(6);
                                    ctx->LO = (ulong)(int)(macResult5);
                                    ctx->HI = (ulong)(int)(macResult5 >> 32);
                                    ctx->SetS32(10, (int)(macResult5));
                                    ctx->SetFpuBits(7, (uint)ctx->GetU32(0));
                                    ctx->SetU64(5, (ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                    bool branchTaken21;
                                    do
                                    {
                                        ctx->SetFpuBits(6, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                                        ctx->Cop1Condition = Ps2Float.CompareEq((float)ctx->F[6], (float)ctx->F[7]);
                                        bool branchTaken20 = ctx->Cop1Condition;
                                        ctx->SetS32(3, (int)(uint)ctx->GetU32(7) << (int)2);
                                        if (!branchTaken20)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)56));
                                            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                            if (ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)20));
                                                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(10));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                                ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(8));
                                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)8));
                                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(2));
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)39);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)32);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)7);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + (uint)0);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8, (uint)ctx->GetU32(3));
                                                ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)0));
                                                ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)4));
                                                ctx->SetFpuBits(5, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)8));
                                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                                                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                                                ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
                                                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
                                                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20));
                                                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24));
                                                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, (uint)ctx->GetFpuBits(2));
                                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)36, (uint)ctx->GetFpuBits(4));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, (uint)ctx->GetFpuBits(3));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)20, (uint)ctx->GetFpuBits(0));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)24, (uint)ctx->GetFpuBits(1));
                                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + (uint)40, (uint)ctx->GetFpuBits(5));
                                            }
                                        }
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(9) + (uint)60));
                                        ctx->SetS32(7, (int)ctx->GetS32(7) + (int)1);
                                        ctx->SetU64(2, (ulong)((long)ctx->GetS64(7) < (long)ctx->GetS64(2) ? 1 : 0));
                                        branchTaken21 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                                        ctx->SetS32(5, (int)ctx->GetS32(5) + (int)4);
                                    }
                                    while (branchTaken21);
                                }
                                // Copies the three accumulated floats from frame+16..24 back over
                                // the element unscaled, completing the in-place update; register 4
                                // still holds the element address here.
                                ctx->SetU64(2, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(5, (ulong)ctx->GetU64(12) + (ulong)ctx->GetU64(0));
                                ctx->SetS32(7, (int)2);
                                bool branchTaken22;
                                do
                                {
                                    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                                    ctx->SetS32(7, (int)ctx->GetS32(7) + (int)-1);
                                    ctx->SetS32(5, (int)ctx->GetS32(5) + (int)4);
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetFpuBits(0));
                                    branchTaken22 = (long)ctx->GetS64(7) >= (long)0;
                                    ctx->SetS32(2, (int)ctx->GetS32(2) + (int)4);
                                }
                                while (branchTaken22);
                            }
                            // Element loop test: re-reads the array base and the current record's
                            // count at record+44 and continues while the restored index (register
                            // 5 from register 25) is below it as a signed compare.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + (uint)44));
                            ctx->SetU64(5, (ulong)ctx->GetU64(25) + (ulong)ctx->GetU64(0));
                            ctx->SetS32(4, (int)ctx->GetS32(2) + (int)ctx->GetS32(24));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)44));
                            ctx->SetU64(3, (ulong)((long)ctx->GetS64(5) < (long)ctx->GetS64(3) ? 1 : 0));
                            branchTaken23 = !(ctx->GetU64(3) == (ulong)ctx->GetU64(0));
                            // Register 7 gets the array base after the loop decision, ready for
                            // the next element pass.
                            ctx->SetU64(7, (ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                        }
                        while (branchTaken23);
                    }
                    // Outer loop test: re-reads the record count at base+48 through register 19
                    // and continues while the next index is below it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + (uint)4));
                    ctx->SetU64(13, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(13) < (long)ctx->GetS64(2) ? 1 : 0));
                    branchTaken8 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    // Computes the next record's byte offset after the exit decision; on the last
                    // pass the value is simply unused.
                    long macResult6 = (long)(int)ctx->GetS32(13) * (long)(int)ctx->GetS32(20);
                    ctx->LO = (ulong)(int)(macResult6);
                    ctx->HI = (ulong)(int)(macResult6 >> 32);
                    ctx->SetS32(4, (int)(macResult6));
                }
                while (branchTaken8);
            }
            // Restores registers 16 through 20 from the offsets they were saved to and sets
            // register 2 to 1 on every path that reaches the epilogue.
            ctx->SetVec(16, (Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)112));
            ctx->SetS32(2, (int)1);
            ctx->SetVec(17, (Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)96));
            ctx->SetVec(18, (Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)80));
            ctx->SetVec(19, (Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64));
            ctx->SetVec(20, (Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48));
            // Releases the 128-byte frame, matching the allocation at entry.
            ctx->SetS32(29, (int)ctx->GetS32(29) + (int)128);
            // Control returns through the dispatcher using the return address in register 31
            // rather than by returning a value from this method.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
