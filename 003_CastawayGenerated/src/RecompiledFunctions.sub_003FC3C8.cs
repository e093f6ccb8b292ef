/*
 * Walks a two-level table reached through the pointer passed in register 4. For each record it
 * calls sub_0043BE18 to get a three-component result, then moves a second stored vector by the
 * difference between that result and a first stored vector. The object holds an array of 12-byte
 * elements at +72, counted by +76. Each element holds an array of 20-byte records at +8, counted
 * by +4. Each record's word at +12 packs two 16-bit indices that pick entries in the tables
 * reached through object +20 and +44. Mask 16 of the object's word at +16 chooses the form of
 * those entries: scaled int16 triples with an 8-byte stride, or raw float triples with a 16-byte
 * stride.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx carries the register file (register 29 is the stack pointer, 31 the return link, 4 the
    /// incoming object pointer) and ram is the guest memory that every Read/Write call indexes.
    /// </summary>
    public static unsafe void sub_003FC3C8(CpuContext* ctx, byte* ram)
    {
        // 4178888 is the method name's hex address written in decimal; if the dispatcher reports
        // it has handled entry at that address, nothing below runs.
        if (RuntimeDispatcher.CheckEntry(4178888u, ctx, ram)) return;
        // Opens a 240-byte frame. The save slots at sp+96..227 and the scratch vectors at sp+0..91
        // both lie inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Registers 16 to 22 are spilled to 16-byte slots because the loops below keep their state
        // in them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
        // A zero or negative element count skips both loops and goes straight to the restore
        // sequence.
        var _l112 = ctx->GetS64(2) <= 0L;
        // Adding register 0 acts as a plain copy; this sets the outer index i in register 3 to 0.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_l112)
        {
            // Register 22 holds the 12-byte element stride. The product's low 32 bits become r5 =
            // i*12 (for example, i=2 gives 24), and LO/HI receive the sign-extended halves, as a
            // multiply does.
            ctx->SetS32(22, 12);
            var _mulr113 = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
            ctx->LO = (ulong)(int)_mulr113; ctx->HI = (ulong)(int)(_mulr113 >> 32);
            ctx->SetS32(5, (int)(_mulr113));
            do
            {
                // The element array base is read again from object +72 for each element rather
                // than kept in a register.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u));
                // i+1 is stashed in saved register 21 because register 3 is reused for the record
                // count next.
                ctx->SetS32(21, ctx->GetS32(3) + 1);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // A zero or negative record count skips the inner loop for this element.
                var _l114 = ctx->GetS64(3) <= 0L;
                // Register 17 is the record index j, starting at 0.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_l114)
                {
                    // Loads a raw bit pattern into F20 through register 1. The int16 branch
                    // multiplies each converted component by it.
                    ctx->SetS32(1, 964689920);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    // Register 19 keeps the element offset i*12, so the element can be found again
                    // from a freshly read array base after the call.
                    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(20, 80);
                    ctx->SetS32(16, 20);
                    do
                    {
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(4));
                        // r16 = j*20; for example, j=3 gives 60, the record's byte offset.
                        var _mulr115 = (long)ctx->GetS32(17) * (long)ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mulr115; ctx->HI = (ulong)(int)(_mulr115 >> 32);
                        ctx->SetS32(16, (int)(_mulr115));
                        // Argument register 6 gets the element's record array base and register 5
                        // its first word.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        // Argument register 4 points at the scratch buffer sp+48.
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        // Turns argument register 6 into the record address (records base + j*20).
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(16));
                        ctx->SetU64(31, 4179032ul);
                        // The fourth argument is the record's word at +16.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
                        // After this call, the 12 bytes at sp+48..59 are treated as its result.
                        sub_0043BE18(ctx, ram);
                        // Reads the array base again, since the argument and temporary registers
                        // do not survive the call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u));
                        // The Left/Right pair moves sp+48..55 as one doubleword. Together with the
                        // word at +56, this copies the 12-byte result to sp+32..43.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetU64(4, ctx->GetU64(4) & 16ul);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetU64(6, ctx->GetU64(2) & 65535ul);
                        var _l116 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(2) >> 16);
                        if (!_l116)
                        {
                            // Byte offset of the group; group 3 gives 240. The same offset is
                            // applied to both tables.
                            var _mulr117 = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                            ctx->LO = (ulong)(int)_mulr117; ctx->HI = (ulong)(int)(_mulr117 >> 32);
                            ctx->SetS32(4, (int)(_mulr117));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                            // Int16 triples use an 8-byte stride, so index 5 gives byte offset 40.
                            ctx->SetS32(7, (int)(ctx->GetU32(6) << 3));
                            ctx->SetS32(1, 1166016512);
                            ctx->SetFpuBits(6, ctx->GetU32(1));
                            // Register 16 now carries j+1, because the record address is no longer
                            // needed.
                            ctx->SetS32(16, ctx->GetS32(17) + 1);
                            // Register 8 walks sp+0 as the source of the final loop, and register
                            // 9 counts it down from 2.
                            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(9, 2);
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            // Each group slot's first word is a base pointer; adding index*8
                            // selects the entry in each table.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                            // Reads the int16s at +4, +0 and +2. They are stored so that sp+48,
                            // +52 and +56 hold the components from +0, +2 and +4 in order.
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u));
                            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                            ctx->SetFpuBits(0, ctx->GetU32(6));
                            // Each int16 is converted to float and then scaled by F20.
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, ctx->GetU32(5));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(2, ctx->GetU32(3));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
                            // Copies the scaled first vector to sp+16..27.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0u));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, ctx->GetU32(3));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(2, ctx->GetU32(5));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                            // Computes delta = result (sp+32) - first (sp+16) and sum = second
                            // (sp+0) + delta, per component. For example, result 5, first 2 and
                            // second 10 give delta 3 and sum 13.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[2]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                            // The deltas go to sp+64..72 and the sums to sp+48..56.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
                            // Register 6 is free here, so it serves as the doubleword temporary
                            // that copies the sums to sp+0..11.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                            // Runs three times (r9 goes 2, 1, 0, then -1 stops it). Each pass
                            // scales a sum by F6, converts it to an integer and overwrites one
                            // int16 of the second entry. Only the low 16 bits of each result are
                            // stored.
                            do
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0u));
                                ctx->SetS32(9, ctx->GetS32(9) + -1);
                                ctx->SetS32(8, ctx->GetS32(8) + 4);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 0u, (ushort)ctx->GetU32(2));
                                var _l118 = ctx->GetS64(9) >= 0L;
                                ctx->SetS32(7, ctx->GetS32(7) + 2);
                                if (!_l118) break;
                            }
                            while (true);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u));
                        }
                        else
                        {
                            var _mulr121 = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                            ctx->LO = (ulong)(int)_mulr121; ctx->HI = (ulong)(int)(_mulr121 >> 32);
                            ctx->SetS32(3, (int)(_mulr121));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                            // Float triples use a 16-byte stride, so index 5 gives byte offset 80.
                            ctx->SetS32(6, (int)(ctx->GetU32(6) << 4));
                            ctx->SetS32(16, ctx->GetS32(17) + 1);
                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(8, 2);
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                            // Reads the floats at +8, +0 and +4, then stores them at sp+48, +52
                            // and +56 in +0, +4, +8 order.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(5));
                            // The second entry's three floats are staged at sp+48 and copied to
                            // sp+0..11.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[2]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
                            // Register 9 serves as the doubleword temporary that copies the sums
                            // to sp+0..11.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                            do
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0u));
                                ctx->SetS32(8, ctx->GetS32(8) + -1);
                                ctx->SetS32(7, ctx->GetS32(7) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetFpuBits(0));
                                var _l122 = ctx->GetS64(8) >= 0L;
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                                if (!_l122) break;
                            }
                            while (true);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u));
                        }
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(4));
                        // The record count is read again after every record, so a count changed
                        // during the call takes effect at once.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        // Signed comparison; the inner loop repeats while j+1 < count.
                        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL);
                        var _l123 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, 20);
                        if (!_l123) break;
                    }
                    while (true);
                }
                // The outer loop repeats while i+1 (taken from register 21) is below the element
                // count, which is read again from +76.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                var _l124 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Computes r5 = (i+1)*12 before the exit test, ready for the next element.
                var _mulr125 = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)_mulr125; ctx->HI = (ulong)(int)(_mulr125 >> 32);
                ctx->SetS32(5, (int)(_mulr125));
                if(!_l124) break;
            }
            while (true);
        }
        // Reloads every register spilled at entry from its own slot, so the order does not matter.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
