/*
 * Advances per-object counters and a small state machine for the object passed in r4, then returns
 * a status in r2. The work is done through calls: indirect calls taken from tables reached through
 * the object, and the direct sub_ routines, each passing its result back in r2. Two growable lists
 * of 8-byte integer pairs live inside the object, each described by a begin, end and limit word
 * (at offsets 1436 and 1452). Several paths resize these lists, append to them or copy one into
 * the other before handing off to sub_001AA008. The code follows MIPS conventions: r29 is the
 * stack pointer, r31 the return address, r0 reads as zero, r2 carries results and r4 to r8 carry
 * arguments. Apart from the early return at entry, every path ends at label_17, which restores the
 * saved registers, releases the 224-byte frame and passes r31 to OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS code.
/// </summary>
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Arguments: r4 is the object (kept in r16), r5 a record whose word at +8 acts as a state
    /// value (kept in r23), and r6 a third pointer (kept in r18) that is read at +6 and passed on
    /// to sub_001A8F08. The value left in r2 is 2, 1, 0, -1 or a result of sub_001AA008, depending
    /// on the path.
    /// </summary>
    public static void sub_001A9228(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the body is skipped entirely: no frame is built, no
        // register is saved or restored, and OnReturn is not reached on this path.
        if (RuntimeDispatcher.CheckEntry(0x001A9228, ctx, ram)) {
            return;
        }

        // Adding 0xFFFFFF20 as a uint wraps to a subtraction of 224, which opens the frame; e.g. a
        // stack pointer of 4096 becomes 3872. The epilogue adds 224 back. Offsets 0 to 79 are
        // local scratch, 80 holds r31, and 96 to 223 hold r16–r23 as 128-bit slots.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFF20)));
        // Each callee-saved register is stored before it is first overwritten: r16 before it takes
        // r4, r18 before it takes r6, r23 before it takes r5. Moving a save after its matching
        // copy would store the argument instead of the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(208), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(176), ctx->GetVec(18));
        // Adding r0, which always reads zero, is a plain register copy. r16 keeps the object
        // pointer for the whole routine, because r4 is reused for every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(96), ctx->GetVec(23));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(192), ctx->GetVec(17));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(160), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(144), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(128), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(112), ctx->GetVec(22));
        // r31 is saved as 64 bits because each call below loads a new resume address into r31.
        // Without this save, the address this routine must return to would be lost.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(80), ctx->GetU64(31));
        // Indirect-call pattern used repeatedly here: a table pointer is read from the object, and
        // one 8-byte table entry then supplies two values. Its first halfword is a signed 16-bit
        // adjustment and the word at +4 is a code address. The callee receives the object pointer
        // plus that adjustment in r4. Here the entry lies at offset 16 of the table held in word
        // 80.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(80)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(20)));
        // The target is taken from r2 before r4 is adjusted. The adjustment must still happen
        // before the call, so that the callee sees the adjusted pointer.
        uint temp_target_1 = ctx->GetU32(2);
        // r31 gets this call site's resume address before the call, as it does before every call
        // below.
        ctx->SetU64(31, 1741424UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(temp_target_1, ctx, ram);
        // The pointer returned in r2 is used as an object whose word at 1520 points to a second
        // object. That second object's word at 436 receives the value 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(1520)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)(0x00000002)));
        ctx->SetU64(31, 1741444UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(436), ctx->GetU32(2));
        // sub_001DD710 receives the object in r4, and its result decides whether any of the body
        // below runs.
        sub_001DD710(ctx, ram);
        bool temp_cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 is loaded after the test and before the branch. A zero result from the call therefore
        // reaches the epilogue with 2 in r2 as the return value. The other path overwrites r2
        // straight away.
        ctx->SetS32(2, unchecked((int)(0x00000002)));
        if (!temp_cond_1)
        {
            // The record's word at +8 acts as a state value. Zero means a fresh start, so the
            // counters and flag are reset before use.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(8)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(1478)));
            }
            else
            {
                // Reset on state zero: the halfwords at 1478, 1476 and 114, the byte at 1484 and
                // the word at 1480 all become zero.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(1478), (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + (uint)(1484), (byte)(ctx->GetU32(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(1476), (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1480), ctx->GetU32(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(114), (ushort)(ctx->GetU32(0)));
                // The counter reads back as zero here, so both branches continue with the current
                // value of halfword 1478 in r2.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(1478)));
            }
            // The counter at 1478 is incremented and stored as 16 bits, and bit 3 of the new value
            // selects the block below. Counting up from zero, the values 8 to 15, 24 and 25 have
            // bit 3 set, so the block runs on those calls before the counter wraps.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(3, ctx->GetU64(2) & 8UL);
            bool temp_cond_2 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(1478), (ushort)(ctx->GetU32(2)));
            if (!temp_cond_2)
            {
                // Halfword sp+0 is zeroed and halfword sp+2 gets the counter from 1476. The pair
                // is later passed by address in r8, and sp+0 may first be replaced by a computed
                // length.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(1476)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
                ctx->SetU64(31, 1741524UL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)(2), (ushort)(ctx->GetU32(2)));
                // sub_001DCA20 gets the object. A zero result skips the length computation and
                // leaves sp+0 at zero.
                sub_001DCA20(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Reloads the table pointer at word 80, which both branches need in r3 for the
                    // indirect call after them.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(80)));
                }
                else
                {
                    // Same indirect pattern, this time on the object at word 1520, whose table
                    // pointer sits at its offset 0; the entry used is 312/316. The call returns a
                    // start index in r2.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1520)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(312)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(316)));
                    uint temp_target_2 = ctx->GetU32(2);
                    ctx->SetU64(31, 1741556UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(temp_target_2, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // Words 1436 and 1440 are the begin and end of the first list, and their byte
                    // difference shifted right by 3 gives its entry count. F5 starts at zero as a
                    // running sum.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1440)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                    ctx->SetFpuBits(5, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                    // The Left/Right load pair at +7 and +0, followed by a matching store pair,
                    // copies 8 bytes through a register without needing 8-byte alignment. The
                    // object's words at 196 and 200 land at sp+16 as the previous point.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)(203));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)(196));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(23));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(16));
                    // An arithmetic shift by 3 turns a byte span into an entry count; e.g. a span
                    // of 40 bytes gives 5 entries, and r5 becomes 4.
                    ctx->SetS32(3, ctx->GetS32(3) >> 3);
                    ctx->SetS32(5, ctx->GetS32(3) + -1);
                    // Signed test that the start index is below count minus one. With start 0 and
                    // 5 entries, the loop reads entries 0 to 3 as current points and does not read
                    // entry 4.
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1UL : 0);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // r1 carries a constant float bit pattern into F4. Every coordinate is
                        // multiplied by it before the distance is taken.
                        ctx->SetS32(1, 0x3D800000);
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        bool temp_cond_3;
                        do
                        {
                            // The entry address is the list begin plus index times 8; e.g. index 3
                            // gives begin plus 24.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                            ctx->SetS32(3, (int)(ctx->GetU32(4)) << 3);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            // Copies the current entry to sp+32 with the unaligned pair. sp+16 now
                            // holds the previous point and sp+32 the current one, each as two
                            // 32-bit integers.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + (uint)(7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)(39));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)(32));
                            // Each coordinate word is moved raw into an FPU register and then
                            // converted from signed integer to single float. F3/F2 hold the
                            // previous x/y and F1/F0 the current x/y.
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(16)));
                            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(32)));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(20)));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(36)));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                            // F1 and F0 become the x and y differences. Squaring them, adding and
                            // taking the square root gives the straight-line length of this
                            // segment in scaled units.
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                            // The index is advanced and the loop test computed here. Nothing after
                            // this point changes r2, so the do-while condition reflects the new
                            // index.
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1UL : 0);
                            // The current point at sp+32 is copied down to sp+16, so the next pass
                            // measures from it.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(39));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)(32));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)(16));
                            temp_cond_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // The segment length is added after the loop test is captured, so the
                            // last pass still contributes to the sum.
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                        }
                        while (temp_cond_3);
                    }
                    // The total is converted back to a 32-bit integer, and only its low 16 bits
                    // are stored at sp+0, replacing the zero. A total above 65535 keeps only its
                    // lower bits; e.g. 70000 is stored as 4464.
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[5]));
                    ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(5)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(80)));
                }
                // r8 carries a fifth argument: the address of the two halfwords at sp+0 and sp+2.
                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                // Arguments for the indirect call through entry 80/84 of the table at word 80. r5
                // is the record's word at +16, r6 the record's signed halfword at +4, and r7 the
                // signed halfword at +6 of the r6 argument.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(80)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(84)));
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + (uint)(4)));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + (uint)(6)));
                uint temp_target_3 = ctx->GetU32(2);
                ctx->SetU64(31, 1741816UL);
                // Field 114 is read into r17 before the call and written back after it on both
                // outcomes. Whatever the callee leaves in field 114 is therefore replaced by the
                // value seen beforehand. r17 is callee-saved under the MIPS convention, which is
                // what carries the value across the call.
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(114)));
                RuntimeDispatcher.CallIndirect(temp_target_3, ctx, ram);
                // A zero result sets the flag word at 1480 to 1; a nonzero result leaves the flag
                // as it was.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(114), (ushort)(ctx->GetU32(17)));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)(0x00000001)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1480), ctx->GetU32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(114), (ushort)(ctx->GetU32(17)));
                }
            }
            // The counter at 1478 wraps: once it reaches 25 or more (signed), it is reset to zero
            // and the counter at 1476 is incremented. E.g. 24 stays as it is, while 25 becomes 0
            // and moves 1476 from 3 to 4.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(1478)));
            ctx->SetU64(2, (ctx->GetS64(2) < 25L) ? 1UL : 0);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Both branches load word 180 of the object into r4 as the first argument of
                // sub_00255750.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(180)));
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(1476)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(1478), (ushort)(ctx->GetU32(0)));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(1476), (ushort)(ctx->GetU32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(180)));
            }
            ctx->SetU64(31, 1741880UL);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + (uint)(4)));
            // sub_00255750 gets word 180 and the record's signed halfword at +4. Its result, kept
            // in r21, is an object whose words at 196 and 200 are compared with the object's own
            // words at the same offsets. A zero result takes the failure path.
            sub_00255750(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            bool temp_cond_4 = !(ctx->GetU64(21) == ctx->GetU64(0));
            // r4 is loaded before the test. On the failure path it forms a fixed global address
            // together with the large unsigned offset, whose addition wraps in 32 bits.
            ctx->SetS32(4, 0x00510000);
            if (!temp_cond_4)
            {
                ctx->SetS32(2, unchecked((int)(0x00000001)));
                // Failure path: the fixed word is set to 1 and halfword 72 of the object gets
                // 0x35. The same 0x35 is passed in r5 to the indirect call through entry 56/60 of
                // the table at word 80.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)(0x00000035)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(80)));
                ctx->SetS32(5, unchecked((int)(0x00000035)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(72), (ushort)(ctx->GetU32(3)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(56)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(60)));
                uint temp_target_4 = ctx->GetU32(3);
                ctx->SetU64(31, 1741932UL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_target_4, ctx, ram);
                int temp_taken_1 = 1;
                // After that call the routine returns -1.
                ctx->SetS32(2, -1);
                if (temp_taken_1 != 0) { goto label_17; }
            }
            // Dispatch on the state word at record +8. The values zero and 21 continue to the flag
            // test and the distance check. Any other value jumps to label_3 with the flag word
            // from 1480 in r2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(8)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1480)));
            }
            else
            {
                // r17 keeps 21 for label_3, which can write it back into the state word.
                ctx->SetS32(17, unchecked((int)(0x00000015)));
                bool temp_cond_5 = !(ctx->GetU64(2) == ctx->GetU64(17));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1480)));
                if (temp_cond_5) { goto label_3; }
            }
            // A set flag at 1480 returns 1 at once. r2 is loaded with 1 after the test, so that
            // value is the result.
            bool temp_cond_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)(0x00000001)));
            if (temp_cond_6)
            {
                goto label_17;
            }
            // dx and dy are the object's words at 196 and 200 minus those of the r21 object. Their
            // squares are summed and compared against fixed thresholds.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(196)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(200)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(196)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(200)));
            ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(2)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(114)));
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(6)));
            // Only the low 32 bits of each product are kept; LO and HI receive the full result as
            // a MULT would leave them. A difference above 46340 in magnitude gives a square beyond
            // the int range, and that square wraps.
            long temp_lo = (long)ctx->GetS32(4) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)temp_lo; ctx->HI = (ulong)(int)(temp_lo >> 32);
            ctx->SetS32(4, (int)temp_lo);
            long temp_lo_2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)temp_lo_2; ctx->HI = (ulong)(int)(temp_lo_2 >> 32);
            ctx->SetS32(3, (int)temp_lo_2);
            // Field 114 is incremented and stored before the thresholds are tested, so each pass
            // through here counts once, even if the field is cleared afterwards.
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            // Near case: a squared distance under 1024 with the incremented count still below 8
            // goes to label_0. E.g. dx 10 and dy 20 give 500, and with a count of 3 the code takes
            // label_0.
            ctx->SetU64(2, (ctx->GetS64(4) < 1024L) ? 1UL : 0);
            bool temp_cond_7 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(114), (ushort)(ctx->GetU32(5)));
            if (!temp_cond_7)
            {
                // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword.
                // E.g. 0x8000 becomes -32768, which counts as below 8.
                ctx->SetS32(2, (int)(ctx->GetU32(5)) << 16);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 16)));
                ctx->SetU64(2, (ctx->GetS64(2) < 8L) ? 1UL : 0);
                bool temp_cond_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)(0x00000015)));
                if (temp_cond_8) { goto label_0; }
            }
            // A squared distance of 256 or more clears field 114 and goes to label_2. Under 256, a
            // count below 16 goes to label_0, and a count of 16 or more clears field 114 via
            // label_1. E.g. a distance of 50 with count 9 goes to label_0, while 1300 clears the
            // count.
            ctx->SetU64(2, (ctx->GetS64(4) < 256L) ? 1UL : 0);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(114), (ushort)(ctx->GetU32(0)));
                goto label_2;
            }
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(114)));
            ctx->SetU64(2, (ctx->GetS64(2) < 16L) ? 1UL : 0);
            bool temp_cond_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)(0x00000015)));
            if (temp_cond_9) { goto label_1; }
            // Writes state 21 (from r3) into the record's word at +8 and returns 2.
            label_0:
            ctx->SetS32(2, unchecked((int)(0x00000002)));
            int temp_taken_2 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + (uint)(8), ctx->GetU32(3));
            if (temp_taken_2 != 0) { goto label_17; }
            // Clears field 114 and continues into label_2.
            label_1:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (uint)(114), (ushort)(ctx->GetU32(0)));
            // Copies the r21 object's 8 bytes at 196 into the object at 1468. It then calls
            // sub_001A8F08 with five arguments: the object, the record, the r6 argument, the r21
            // object, and (in r8) the address of a word at sp+64 that is zeroed first and read
            // after the call.
            label_2:
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(21)) + (uint)(203));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(21)) + (uint)(196));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(16)) + (uint)(1475));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(16)) + (uint)(1468));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(64), ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 1742140UL);
            ctx->SetS32(8, unchecked((int)(ctx->GetS32(29) + 64)));
            sub_001A8F08(ctx, ram);
            // A zero result returns 0 through label_15. Otherwise the word read from sp+64 becomes
            // r6 for sub_001AA008.
            bool temp_cond_10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(64)));
            if (temp_cond_10)
            {
                goto label_15;
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 1742164UL);
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(23) + 8)));
            // sub_001AA008 gets the object, the r21 object, the sp+64 word and the address of the
            // state word at record +8.
            sub_001AA008(ctx, ram);
            ctx->SetS32(4, unchecked((int)(0x00000002)));
            // XOR with 1 gives zero only when the result is 1, and in that case r2 is replaced by
            // 2. Any other result is returned unchanged; e.g. 1 returns 2, 0 returns 0 and 3
            // returns 3.
            ctx->SetU64(3, ctx->GetU64(2) ^ 1UL);
            int temp_taken_3 = 1;
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(4));
            }
            if (temp_taken_3 != 0) { goto label_17; }
            // Reached for states other than 0 and 21. A set flag at 1480 goes to the test of word
            // 164 of the object at 1520 further down. Otherwise sub_001DCA20 decides between an
            // early return and the list work.
            label_3:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1520)));
            }
            else
            {
                ctx->SetU64(31, 1742196UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // r18 takes the result of sub_001DCA20. On the far-distance path it is later
                // passed to sub_001CC218 and sub_001CC350.
                sub_001DCA20(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                bool temp_cond_11 = !(ctx->GetU64(18) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!temp_cond_11)
                {
                    // Zero result: the r21 object's 8 bytes at 196 are copied to 1468, state 21
                    // from r17 is written into the record, and the routine returns 2.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(21)) + (uint)(203));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(21)) + (uint)(196));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(16)) + (uint)(1475));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(16)) + (uint)(1468));
                    ctx->SetS32(2, unchecked((int)(0x00000002)));
                    int temp_taken_4 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + (uint)(8), ctx->GetU32(17));
                    if (temp_taken_4 != 0) { goto label_17; }
                }
                ctx->SetU64(31, 1742244UL);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                // sub_001A9108 gets the object and the r21 object. A zero result goes to label_13
                // and from there to the final sub_001AA008 call.
                sub_001A9108(ctx, ram);
                bool temp_cond_12 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)(0x00000003)));
                if (temp_cond_12) { goto label_13; }
                // When word 164 of the object at 1520 is anything other than 3, control goes to
                // label_14. The value 3 opens the list update below.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1520)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)(164)));
                bool temp_cond_13 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                if (temp_cond_13) { goto label_14; }
                // Squared distance between the object's words at 196/200 and the r21 object's
                // words at 196/200, computed as above. r20 keeps the address of the r21
                // coordinates and r17 the address of the object's own, for the appends.
                ctx->SetS32(7, (ctx->GetS32(21) + 196));
                ctx->SetS32(5, (ctx->GetS32(16) + 196));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(196)));
                ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(196)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(4)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(4)));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(6)));
                long temp_lo_3 = (long)ctx->GetS32(2) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)temp_lo_3; ctx->HI = (ulong)(int)(temp_lo_3 >> 32);
                ctx->SetS32(2, (int)temp_lo_3);
                ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(4)));
                long temp_lo_4 = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)temp_lo_4; ctx->HI = (ulong)(int)(temp_lo_4 >> 32);
                ctx->SetS32(3, (int)temp_lo_4);
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                // Under 384, the first list is resized to an index and then gets two entries
                // appended. A value of 384 or more takes the path through sub_001CC218.
                ctx->SetU64(2, (ctx->GetS64(2) < 384L) ? 1UL : 0);
                bool temp_cond_14 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                if (!temp_cond_14)
                {
                    // The indirect call through entry 312/316 of the object at 1520 returns, in
                    // r2, the index to resize to.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(312)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(316)));
                    uint temp_target_5 = ctx->GetU32(2);
                    ctx->SetU64(31, 1742348UL);
                    ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(temp_target_5, ctx, ram);
                    // r7 and later r18 point at the begin, end and limit words of the first list
                    // at 1436, and the helpers below receive this address in r4.
                    ctx->SetS32(7, (ctx->GetS32(16) + 1436));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(4)));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(4)));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                    // Unsigned test count < index. A larger index grows the list through
                    // sub_001D1390, called with the end in r5, the shortfall in r6 and sp in r7;
                    // e.g. 3 entries and index 5 give a shortfall of 2. Otherwise the end is cut
                    // back.
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(6)) ? 1UL : 0);
                    bool temp_cond_15 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
                    if (!temp_cond_15)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(2)));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 1742400UL);
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001D1390(ctx, ram);
                        int temp_taken_5 = 1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                        if (temp_taken_5 != 0) { goto label_4; }
                    }
                    // Shrink path: the new end is begin plus index times 8, stored as end minus
                    // (end minus new end). E.g. begin B, end B+64 and index 5 give a new end of
                    // B+40.
                    ctx->SetS32(2, (int)(ctx->GetU32(6)) << 3);
                    ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0);
                    bool temp_cond_16 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (ctx->GetS32(3) - ctx->GetS32(6)));
                    if (!temp_cond_16)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 8));
                        // This loop steps r6 by 8 up to the end without reading or writing memory.
                        // The stored end depends only on r3 and r4.
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(6, (ctx->GetS32(6) + 8));
                        }
                    }
                    ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)(4), ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                    // Appends the object's own 8 bytes at 196. When the end is below the limit
                    // word, the bytes are written at the end and the end grows by 8. Otherwise
                    // sub_001D11A8 gets the list, the end and the source address in r6.
                    label_4:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(8)));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0);
                    bool temp_cond_17 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!temp_cond_17)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1440)));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1440), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (ctx->GetU32(16)) + (uint)(203));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (ctx->GetU32(16)) + (uint)(196));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (ctx->GetU32(3)) + (uint)(7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(3));
                        int temp_taken_6 = 1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                        if (temp_taken_6 != 0) { goto label_5; }
                    }
                    ctx->SetU64(31, 1742540UL);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_001D11A8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                    // Second append, using the same scheme, this time of the r21 object's 8 bytes
                    // at 196 (source r20 for the helper). The final call at label_14 follows.
                    label_5:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(8)));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0);
                    bool temp_cond_18 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!temp_cond_18)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1440)));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1440), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(21)) + (uint)(203));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(21)) + (uint)(196));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(3)) + (uint)(7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        int temp_taken_7 = 1;
                        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                        if (temp_taken_7 != 0) { goto label_14; }
                    }
                    ctx->SetU64(31, 1742608UL);
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_001D11A8(ctx, ram);
                    int temp_taken_8 = 1;
                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                    if (temp_taken_8 != 0) { goto label_14; }
                }
                ctx->SetU64(31, 1742624UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Far path: sub_001CC218 gets the earlier result of sub_001DCA20. The indirect
                // call through entry 312/316 then returns an index into the first list, kept in
                // r19.
                sub_001CC218(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1520)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(312)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(316)));
                uint temp_target_6 = ctx->GetU32(2);
                ctx->SetU64(31, 1742648UL);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_target_6, ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                // r4 becomes the address of entry index in the first list. The two words of that
                // entry are compared with the object's words at 196/200 by squared distance.
                ctx->SetS32(2, (int)(ctx->GetU32(19)) << 3);
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(196)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4)));
                ctx->SetS32(2, (ctx->GetS32(10) - ctx->GetS32(6)));
                ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(8)));
                long temp_lo_5 = (long)ctx->GetS32(2) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)temp_lo_5; ctx->HI = (ulong)(int)(temp_lo_5 >> 32);
                ctx->SetS32(2, (int)temp_lo_5);
                long temp_lo_6 = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)temp_lo_6; ctx->HI = (ulong)(int)(temp_lo_6 >> 32);
                ctx->SetS32(3, (int)temp_lo_6);
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                // Under 256, the entry itself is copied to offset 112 of the r18 object. Otherwise
                // a point one step from the object towards the entry is computed in float and
                // copied there instead.
                ctx->SetU64(2, (ctx->GetS64(2) < 256L) ? 1UL : 0);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(4)) + (uint)(7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(18)) + (uint)(119));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(18)) + (uint)(112));
                    int temp_taken_9 = 1;
                    ctx->SetS32(5, (ctx->GetS32(16) + 1452));
                    if (temp_taken_9 != 0) { goto label_6; }
                }
                // Float path: the object's x/y (F5/F4) and the entry's x/y (F3/F1) are converted
                // and multiplied by the constant loaded through r1. The difference is then divided
                // by its length to give a unit direction.
                ctx->SetFpuBits(5, ctx->GetU32(10));
                ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
                ctx->SetS32(1, 0x3D800000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetFpuBits(3, ctx->GetU32(6));
                ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                ctx->SetFpuBits(1, ctx->GetU32(8));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(200)));
                ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                // The length is nonzero, because this branch needs a squared distance of at least
                // 256, which rules out dx and dy both being zero.
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                ctx->SetS32(1, 0x41800000);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);
                // The object position plus the unit direction is multiplied by a second constant
                // loaded through r1 and converted to integers. y goes to sp+4 and x to sp+0, and
                // the pair is copied to offset 112 of the r18 object.
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(4), ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[5]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + (uint)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(18)) + (uint)(119));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(18)) + (uint)(112));
                // r5 is set to the second list at 1452 on both branches before label_6.
                ctx->SetS32(5, (ctx->GetS32(16) + 1452));
                // sub_001CC350 gets the r18 object, the second list (whose address is kept in r22)
                // and 1000. A zero result skips the merge and goes to label_14.
                label_6:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(31, 1742936UL);
                ctx->SetS32(6, 1000);
                sub_001CC350(ctx, ram);
                bool temp_cond_19 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                if (temp_cond_19) { goto label_14; }
                // Appends the r21 object's 8 bytes at 196 to the second list by the same end/limit
                // scheme, advancing word 1456 on the fast path.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(8)));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0);
                bool temp_cond_20 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (ctx->GetS32(16) + 1436));
                if (!temp_cond_20)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1456)));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1456), ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(21)) + (uint)(203));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(21)) + (uint)(196));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3)) + (uint)(7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    int temp_taken_10 = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(4)));
                    if (temp_taken_10 != 0) { goto label_7; }
                }
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 1743016UL);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                sub_001D11A8(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(16) + 1436));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(4)));
                // n2 is the entry count of the second list and r9 the entry count of the first
                // list. r8 is the index plus n2.
                label_7:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(6)));
                ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(5)));
                ctx->SetS32(8, (ctx->GetS32(19) + ctx->GetS32(2)));
                ctx->SetS32(9, (ctx->GetS32(3) >> 3));
                // When r8 is below the first list's count, the second list overwrites the first
                // from the index onward, and the first list is then cut to r8 entries. E.g. index
                // 2, n2 3 and count 10 copy into slots 2 to 4 and leave 5 entries.
                ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(9)) ? 1UL : 0);
                bool temp_cond_21 = ctx->GetU64(2) == ctx->GetU64(0);
                // From here r18 no longer holds the sub_001DCA20 result; it points at the first
                // list.
                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                if (!temp_cond_21)
                {
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(8)) ? 1UL : 0);
                    bool temp_cond_22 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!temp_cond_22)
                    {
                        bool temp_cond_23;
                        do
                        {
                            // Copies second-list entry r9 into first-list slot r7, each located as
                            // begin plus index times 8 from a freshly loaded begin word. r7 and r9
                            // advance together until r7 reaches r8.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                            ctx->SetS32(5, (int)(ctx->GetU32(9)) << 3);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                            ctx->SetS32(2, (int)(ctx->GetU32(7)) << 3);
                            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                            ctx->SetS32(7, (ctx->GetS32(7) + 1));
                            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                            ctx->SetS32(9, (ctx->GetS32(9) + 1));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (ctx->GetU32(3)) + (uint)(7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (ctx->GetU32(4)) + (uint)(7));
                            ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(8)) ? 1UL : 0);
                            temp_cond_23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4));
                        }
                        while (temp_cond_23);
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                    ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(6)));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                    // Resizes the first list to r10 entries by the same grow-or-shrink scheme as
                    // above; e.g. 10 entries and an r10 of 5 give a new end of begin plus 40.
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(10)) ? 1UL : 0);
                    bool temp_cond_24 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!temp_cond_24)
                    {
                        ctx->SetS32(6, (ctx->GetS32(10) - ctx->GetS32(2)));
                        ctx->SetU64(31, 1743184UL);
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        // Grow branch: sub_001D1390 is passed the shortfall, and control rejoins
                        // at label_10 with the second list's begin in r3.
                        sub_001D1390(ctx, ram);
                        int temp_taken_11 = 1;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                        if (temp_taken_11 != 0) { goto label_10; }
                    }
                    ctx->SetS32(2, (int)(ctx->GetU32(10)) << 3);
                    ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(6)));
                    ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0);
                    bool temp_cond_25 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (ctx->GetS32(3) - ctx->GetS32(6)));
                    if (!temp_cond_25)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 8));
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(6, (ctx->GetS32(6) + 8));
                        }
                    }
                    ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(4)));
                    int temp_taken_12 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)(4), ctx->GetU32(2));
                    if (temp_taken_12 != 0) { goto label_9; }
                }
                // Otherwise the second list overwrites the first from the index up to the first
                // list's current count, and r19, reset to zero, counts the copied entries.
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(9)) ? 1UL : 0);
                bool temp_cond_26 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!temp_cond_26)
                {
                    bool temp_cond_27;
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                        ctx->SetS32(5, (int)(ctx->GetU32(19)) << 3);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                        ctx->SetS32(2, (int)(ctx->GetU32(7)) << 3);
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                        ctx->SetS32(7, (ctx->GetS32(7) + 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                        ctx->SetS32(19, (ctx->GetS32(19) + 1));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(3)) + (uint)(7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(4)) + (uint)(7));
                        ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(9)) ? 1UL : 0);
                        temp_cond_27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4));
                    }
                    while (temp_cond_27);
                }
                // r17 takes the first list's count. If that count is below r10, r10 minus the
                // count entries are appended one at a time from the second list, starting at
                // second-list index r19. E.g. index 4, count 6 and n2 3: entries 0 and 1 fill
                // slots 4 and 5, and one append of entry 2 follows.
                ctx->SetU64(17, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(10)) ? 1UL : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                    goto label_10;
                }
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(10) - ctx->GetS32(17))));
                ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                bool temp_cond_28;
                do
                {
                    // Each append uses the fast path when the first list's end is below its limit,
                    // advancing word 1440 by 8. Otherwise sub_001D11A8 gets the list, its end and
                    // the source entry.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                    ctx->SetS32(3, (int)(ctx->GetU32(19)) << 3);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(8)));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0);
                    bool temp_cond_29 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (ctx->GetS32(4) + ctx->GetS32(3)));
                    if (!temp_cond_29)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1440)));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1440), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(6)) + (uint)(7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(6));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(3)) + (uint)(7));
                        int temp_taken_13 = 1;
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                        if (temp_taken_13 != 0) { goto label_8; }
                    }
                    ctx->SetU64(31, 1743432UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001D11A8(ctx, ram);
                    // r17 counts down the remaining appends and r19 moves on to the next source
                    // entry.
                    label_8:
                    ctx->SetS32(17, (ctx->GetS32(17) + -1));
                    temp_cond_28 = !(ctx->GetU64(17) == ctx->GetU64(0));
                    ctx->SetS32(19, (ctx->GetS32(19) + 1));
                }
                while (temp_cond_28);
                // r3 is reloaded with the second list's begin for the clearing step.
                label_9:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1452)));
                // Empties the second list: its end word is set back to its begin, computed as end
                // minus (end minus begin). The step loop only moves r3.
                label_10:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(4)));
                ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0);
                bool temp_cond_30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(5) - ctx->GetS32(3))));
                if (!temp_cond_30)
                {
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                    bool temp_cond_31;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0);
                        temp_cond_31 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (ctx->GetS32(3) + 8));
                    }
                    while (temp_cond_31);
                }
                ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(6)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)(4), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (ctx->GetU32(21)) + (uint)(203));
                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (ctx->GetU32(21)) + (uint)(196));
                // Copies the r21 object's 8 bytes at 196 into the object at 1468 before the final
                // call.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (ctx->GetU32(16)) + (uint)(1475));
                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (ctx->GetU32(16)) + (uint)(1468));
                int temp_taken_14 = 1;
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                if (temp_taken_14 != 0) { goto label_14; }
            }
            // Flag-set branch of label_3. When word 164 of the object at 1520 is 3, the first list
            // is resized to an index obtained from entry 312/316.
            ctx->SetS32(3, unchecked((int)(0x00000003)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(164)));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(312)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(316)));
                uint temp_target_7 = ctx->GetU32(2);
                ctx->SetU64(31, 1743564UL);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(temp_target_7, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1436)));
                ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetU32(6)) << 3);
                ctx->SetS32(4, (ctx->GetS32(16) + 1436));
                ctx->SetS32(7, (ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(7)) + (uint)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7));
                // The entry at the returned index is copied to sp+0 before the list is resized, so
                // it is kept even if the shrink removes it and can be appended afterwards.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29)) + (uint)(7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(4)));
                ctx->SetS32(3, (ctx->GetS32(5) - ctx->GetS32(3)));
                ctx->SetS32(3, (ctx->GetS32(3) >> 3));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(6)) ? 1UL : 0);
                bool temp_cond_32 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                if (!temp_cond_32)
                {
                    ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(3)));
                    ctx->SetU64(31, 1743636UL);
                    ctx->SetS32(7, unchecked((int)(ctx->GetS32(29) + 48)));
                    // Grow branch, passing sp+48 as the helper's r7 argument.
                    sub_001D1390(ctx, ram);
                    int temp_taken_15 = 1;
                    ctx->SetS32(17, unchecked((int)(ctx->GetS32(16) + 196)));
                    if (temp_taken_15 != 0) { goto label_11; }
                }
                ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0);
                ctx->SetS32(7, (ctx->GetS32(6) - ctx->GetS32(3)));
                bool temp_cond_33 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, (ctx->GetS32(16) + 196));
                if (!temp_cond_33)
                {
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                    bool temp_cond_34;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0);
                        temp_cond_34 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (ctx->GetS32(3) + 8));
                    }
                    while (temp_cond_34);
                }
                ctx->SetS32(2, (ctx->GetS32(6) - ctx->GetS32(7)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(4), ctx->GetU32(2));
                // Appends the object's own 8 bytes at 196 to the first list, by the fast path or
                // through sub_001D11A8.
                label_11:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(8)));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0);
                bool temp_cond_35 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!temp_cond_35)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1440)));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1440), ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (ctx->GetU32(16)) + (uint)(203));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 12, (ctx->GetU32(16)) + (uint)(196));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (ctx->GetU32(3)) + (uint)(7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(3));
                    int temp_taken_16 = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                    if (temp_taken_16 != 0) { goto label_12; }
                }
                ctx->SetU64(31, 1743772UL);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_001D11A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(4)));
                // Appends the entry saved at sp+0 the same way. Both exits continue to the final
                // call with the r21 object in r5.
                label_12:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(8)));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0);
                bool temp_cond_36 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!temp_cond_36)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1440)));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(1440), ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29)) + (uint)(7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3)) + (uint)(7));
                    int temp_taken_17 = 1;
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    if (temp_taken_17 != 0) { goto label_13; }
                }
                ctx->SetU64(31, 1743836UL);
                ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001D11A8(ctx, ram);
                int temp_taken_18 = 1;
                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                if (temp_taken_18 != 0) { goto label_14; }
            }
            // Word 164 is not 3: here sub_001DCA20 decides. A nonzero result continues to the
            // final call, and zero returns 1.
            ctx->SetU64(31, 1743852UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001DCA20(ctx, ram);
            bool temp_cond_37 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            if (temp_cond_37) { goto label_14; }
            int temp_taken_19 = 1;
            ctx->SetS32(2, unchecked((int)(0x00000001)));
            if (temp_taken_19 != 0) { goto label_17; }
            // r5 is loaded with the r21 object for the final call. Paths that jump straight to
            // label_14 set r5 themselves.
            label_13:
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // Final call: sub_001AA008 gets the object, the r21 object, zero in r6 and the address
            // of the state word.
            label_14:
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(23) + 8)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1743888UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001AA008(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            // With the flag at 1480 set, the call's result is returned as it is.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(1480)));
            bool temp_cond_38 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (temp_cond_38) { goto label_17; }
            ctx->SetS32(2, unchecked((int)(0x00000001)));
            // With the flag clear, a result of 1 returns 2 and any other nonzero result is
            // returned as it is. Zero falls through to the counter at 1484.
            bool temp_cond_39 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, unchecked((int)(0x00000002)));
            if (temp_cond_39) { goto label_17; }
            bool temp_cond_40 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (temp_cond_40) { goto label_17; }
            // Byte 1484 is read signed for the test and unsigned for the increment. Below 11 it is
            // incremented, so it stops at 11; e.g. 10 becomes 11 and 11 stays 11. A stored value
            // of 128 or more reads as negative and is still incremented. Both paths return 0.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(1484)));
            ctx->SetU64(2, (ctx->GetS64(2) < 11L) ? 1UL : 0);
            bool temp_cond_41 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(1484)));
            if (temp_cond_41) { goto label_16; }
            // Returns 0. This label is also reached when sub_001A8F08 returns zero.
            label_15: ;
            int temp_taken_20 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (temp_taken_20 != 0) { goto label_17; }
            // Stores the incremented byte, and r2 takes r3, which is zero on this path.
            label_16:
            ctx->SetS32(2, ctx->GetS32(4) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + (uint)(1484), (byte)(ctx->GetU32(2)));
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
        }
    // Single exit: restores r16–r23 from their 128-bit slots and r31 from sp+80. r2, which holds
    // the result, is left untouched.
    label_17:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(208)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(176)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(160)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(144)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(128)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(112)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(96)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(80)));
        // Releases the 224-byte frame opened at entry. OnReturn then receives the restored return
        // address.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
