/*
 * Each routine here works on emulated CPU state and guest RAM. They pass values through numbered
 * registers: register 29 is the stack pointer, register 31 is the return address, registers 4 to 9
 * carry arguments, register 2 carries the result, and register 0 reads as zero, so adding it
 * copies a value. Two walkers, sub_002484E8 and sub_00248610, scan up to eight 24-byte entries
 * starting at a0+16. Each entry holds an object pointer, and the walkers call into each object
 * through a table reached from object+12. Two appenders, sub_00248720 and sub_002487C8, find the
 * entry whose first word equals a1 and push a value onto that entry's growable word range.
 * sub_00248888 links a0 into a global list and stores a table address at its +12.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using Vec4 = System.Numerics.Vector4;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
        /// <summary>
        /// Walks the entry array at a0+16. For each object it calls the table slot at +240/+244
        /// with a1 and the sign-extended low half of a2. It then feeds the result of sub_001DF9F8
        /// on that object back into sub_001DFA00 with a0. Before the loop it calls sub_001DFA00
        /// twice, first with 0 and then with -99.
        /// </summary>
        public static void sub_002484E8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, so no frame is built and
            // nothing is restored.
            if (RuntimeDispatcher.CheckEntry(0x002484E8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            // Registers 16 to 22 are overwritten below and must come back unchanged for the
            // caller, so each is saved in full 128-bit width before use.
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 96)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 16)), ctx->GetVec(22));
            // a0 and a1 are copied into saved registers because every call below may overwrite
            // registers 4 to 7.
            ctx->SetU64(17, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 32)), ctx->GetVec(21));
            ctx->SetU64(22, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 48)), ctx->GetVec(20));
            ctx->SetS32(21, (int)((int)ctx->GetU32(6) >> 16));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 112)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 80)), ctx->GetVec(18));
            ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 64)), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (ulong)((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            // Register 31 is loaded with a fresh return address before each direct call, so each
            // callee returns to the right point.
            ctx->SetU64(31, (ulong)2393384);
            ctx->SetU64(20, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_001DFA00(ctx, ram);
            ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)2393396);
            ctx->SetS32(5, (int)-99);
            sub_001DFA00(ctx, ram);
            // The first word of the array is the first object pointer. If it is zero, the loop is
            // skipped and only the restore runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(17) + 16))));
            int dashed = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 16));
            if (dashed != 0)
            {
                ctx->SetU64(18, (ulong)((ctx->GetU64(3) + ctx->GetU64(0))));
                ctx->SetU64(19, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetU64(16, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                while (true)
                {
                    ctx->SetU64(5, (ulong)((ctx->GetU64(22) + ctx->GetU64(0))));
                    ctx->SetU64(6, (ulong)((ctx->GetU64(21) + ctx->GetU64(0))));
                    // The call goes through a table. The word at object+12 points to it, the
                    // signed halfword at +240 is added to the object pointer to form the first
                    // argument, and the word at +244 is the target. For example, an object at 4096
                    // with an adjustment of 8 is passed as 4104.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(7) + 12))));
                    ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ulong)((ctx->GetU32(2) + 240)))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(2) + 244))));
                    var target = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)2393452);
                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(31, (ulong)2393460);
                    // sub_001DF9F8 is given the current object, and its result in register 2
                    // becomes the second argument to sub_001DFA00.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                    sub_001DF9F8(ctx, ram);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)2393472);
                    ctx->SetU64(5, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                    sub_001DFA00(ctx, ram);
                    ctx->SetU64(31, (ulong)2393480);
                    // The same object is queried again, and a zero result ends the walk after this
                    // entry has been counted.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                    sub_001DF9F8(ctx, ram);
                    int done = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(20, (int)(ctx->GetS32(20) + 1));
                    if (done != 0) break;
                    // Entries are 24 bytes apart. Registers 19 and 16 both advance, so they keep
                    // pointing at the same slot.
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 24));
                    // The counter was bumped before this test, so at most eight entries are
                    // handled (counter values 1 to 8).
                    ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 8L ? 1 : 0)));
                    int limit = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 24));
                    if (limit != 0) break;
                    // Base plus offset equals register 16 here, so this re-reads the next slot's
                    // object pointer. A null pointer marks the end of the array.
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(19)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(2) + 0))));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                }
            }
            // The saved registers and the return address are reloaded before the frame is
            // released, since the restore reads through the old stack pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 112))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 96))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 80))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 64))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 48))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 32))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            // Control returns through OnReturn using the restored return address rather than
            // falling back to a caller frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Forwards its arguments to the table slot at +256/+260 of a0, adjusting a0 by the signed
        /// halfword at +256. Register 9 is moved into register 10 and register 9 is cleared, so
        /// every argument after a3 shifts one place later. The callee's register 2 is left as this
        /// routine's result.
        /// </summary>
        public static void sub_002485D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002485D8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(10, (ulong)((ctx->GetU64(9) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (ulong)((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            // This sign-extends the low half of a3, so an input of 65535 in the low half reaches
            // the callee as -1.
            ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
            ctx->SetS32(7, (int)ctx->GetU32(7) >> 16);
            ctx->SetU64(9, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 12))));
            ctx->SetS32(3, ((short)Ps2Memory.Read16(ctx, ram, (ulong)((ctx->GetU32(2) + 256)))));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(2) + 260))));
            var target = ctx->GetU32(11);
            ctx->SetU64(31, (ulong)2393604);
            // The adjustment is read before register 4 is changed, because it is looked up through
            // a0's own table pointer.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Only register 31 was saved in the 16-byte frame, so restoring it and popping 16
            // bytes is the whole epilogue.
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Walks the same kind of entry array as sub_002484E8. For each object it first calls a
        /// test slot at +80/+84. Only when the test returns nonzero does it call the slot at
        /// +280/+284 with a1, the sign-extended low half of a2, a3 and the sign-extended low byte
        /// of a4, and then run the sub_001DF9F8/sub_001DFA00 feedback.
        /// </summary>
        public static void sub_00248610(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00248610, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 96)), ctx->GetVec(17));
            // Shifting by 24 both ways sign-extends the low byte of register 8, so 255 becomes -1
            // in register 20.
            ctx->SetS32(8, (int)(ctx->GetU32(8) << 24));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 16)), ctx->GetVec(22));
            ctx->SetU64(17, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 64)), ctx->GetVec(19));
            ctx->SetU64(22, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 48)), ctx->GetVec(20));
            ctx->SetU64(19, (ulong)((ctx->GetU64(7) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 32)), ctx->GetVec(21));
            ctx->SetS32(20, (int)((int)ctx->GetU32(8) >> 24));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 80)), ctx->GetVec(18));
            ctx->SetS32(21, (int)((int)ctx->GetU32(6) >> 16));
            Ps2Memory.Write128(ctx, ram, (ulong)((ctx->GetU32(29) + 112)), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ulong)((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)2393688);
            ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_001DFA00(ctx, ram);
            // Register 18 counts visited entries. Unlike sub_002484E8, it advances for entries
            // whose test failed as well.
            ctx->SetU64(18, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)2393704);
            ctx->SetS32(5, (int)-99);
            sub_001DFA00(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(17) + 16))));
            int dashed = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
            ctx->SetS32(16, (int)(ctx->GetS32(17) + 16));
            if (dashed != 0)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                while (true)
                {
                    // The test call uses the same scheme as the other slots: a table at object+12,
                    // a signed halfword adjustment at +80 and a target word at +84.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(5) + 12))));
                    ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ulong)((ctx->GetU32(3) + 80)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(3) + 84))));
                    var target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)2393740);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    int accepted = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
                    // a1 is put into register 5 on both paths. The handler branch uses it as its
                    // second argument, and otherwise the value is replaced or unused.
                    ctx->SetU64(5, (ulong)((ctx->GetU64(22) + ctx->GetU64(0))));
                    if (accepted != 0)
                    {
                        // The object pointer is re-read from the slot because the test call may
                        // have overwritten register 5.
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                        ctx->SetU64(6, (ulong)((ctx->GetU64(21) + ctx->GetU64(0))));
                        ctx->SetU64(7, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(9) + 12))));
                        ctx->SetU64(8, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                        ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ulong)((ctx->GetU32(2) + 280)))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(2) + 284))));
                        var handler = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)2393784);
                        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                        ctx->SetU64(31, (ulong)2393792);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                        // A zero result from the second sub_001DF9F8 query ends the walk. A failed
                        // test never reaches this check.
                        sub_001DF9F8(ctx, ram);
                        ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                        ctx->SetU64(31, (ulong)2393804);
                        ctx->SetU64(5, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                        sub_001DFA00(ctx, ram);
                        ctx->SetU64(31, (ulong)2393812);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                        sub_001DF9F8(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    }
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                    // This limits the walk to eight entries, counting both entries that passed the
                    // test and entries that failed it.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 8L ? 1 : 0)));
                    int limit = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 24));
                    if (limit != 0) break;
                    // A null object pointer in the next slot stops the walk. Otherwise it is
                    // loaded into register 5 for the next test call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(16) + 0))));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 112))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 96))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 80))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 64))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 48))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 32))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Searches the eight 24-byte entries at a0+16 for one whose first word equals a1 and
        /// appends a2 to that entry's word range. Each entry holds a start pointer at +4, an end
        /// pointer at +8, a capacity pointer at +12 and a flag at +20. A nonempty range accepts the
        /// value only when the flag is nonzero. The flag is then set to 1 before the push, and if
        /// no entry matches, nothing is written.
        /// </summary>
        public static void sub_00248720(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00248720, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(7, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            // a2 is kept on the stack so that its address can be handed to sub_00172628 when the
            // range is full.
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(29) + 0)), ctx->GetU32(6));
            ctx->SetU64(3, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (ulong)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            ctx->SetS32(8, 1);
            // Register 4 points at the entry's start field (entry+4), and register 6 is the
            // entry's byte offset from the first entry.
            ctx->SetS32(4, (int)(ctx->GetS32(7) + 20));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            bool returnLoaded = false;
            int more = 0;
            do
            {
                // Adding 4294967292 wraps in 32-bit arithmetic to subtracting 4, which reads the
                // entry's key word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 4294967292u))));
                int dashed = ctx->GetU64(2) != ctx->GetU64(5) ? 1 : 0;
                // The counter is incremented before the match test, so after entry i it holds i+1,
                // and the loop ends after eight entries.
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                if (dashed == 0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 4))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 0))));
                    // The element count is the byte span divided by 4. For example, a start of
                    // 4096 and an end of 4108 give 3 words.
                    ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
                    ctx->SetS32(3, (int)ctx->GetS32(3) >> 2);
                    int empty = ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(5, (int)(ctx->GetS32(7) + 36));
                    if (empty == 0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 16))));
                        // For a nonempty range, a zero flag makes the routine return without
                        // writing. An empty range skips this check entirely.
                        int missing = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
                        if (missing != 0)
                        {
                            returnLoaded = true;
                            break;
                        }
                    }
                    // a0+36 plus the entry offset is the flag field at entry+20. Storing register
                    // 8, which holds 1, marks it.
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(6)));
                    Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(2) + 0)), ctx->GetU32(8));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 4))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 8))));
                    // End and capacity are compared unsigned. With an end of 4108 and a capacity
                    // of 4112 there is room, so a2 is stored at 4108 and the end becomes 4112.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)));
                    int full = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(29) + 0))));
                    if (full == 0)
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 4));
                        Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(4) + 4)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        break;
                    }
                    // When end has reached capacity, sub_00172628 receives the start-field
                    // address, the current end and the stack address that holds a2.
                    ctx->SetU64(31, (ulong)2394020);
                    ctx->SetU64(6, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                    sub_00172628(ctx, ram);
                    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
                    returnLoaded = true;
                    break;
                }
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 8L ? 1 : 0)));
                more = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 24));
            } while (more != 0);
            // The return address is reloaded here only on exits that did not already reload it.
            // Both paths then release the 32-byte frame.
            if (!returnLoaded)
                ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Mirrors sub_00248720 with the flag test inverted. A nonempty range is appended to only
        /// when its flag at +20 is zero, and the flag is then cleared to 0 rather than set to 1.
        /// </summary>
        public static void sub_002487C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002487C8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(7, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(29) + 0)), ctx->GetU32(6));
            ctx->SetU64(3, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            Ps2Memory.Write64(ctx, ram, (ulong)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            ctx->SetS32(4, (int)(ctx->GetS32(7) + 20));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            bool returnLoaded = false;
            int more = 0;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 4294967292u))));
                int dashed = ctx->GetU64(2) != ctx->GetU64(5) ? 1 : 0;
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                if (dashed == 0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 4))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 0))));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
                    ctx->SetS32(3, (int)ctx->GetS32(3) >> 2);
                    int empty = ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(5, (int)(ctx->GetS32(7) + 36));
                    if (empty == 0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 16))));
                        // Here a nonzero flag on a nonempty range returns without changes, the
                        // opposite of sub_00248720.
                        int present = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
                        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
                        if (present != 0)
                        {
                            returnLoaded = true;
                            break;
                        }
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(6)));
                    // Register 0 reads as zero, so this clears the entry's flag before the append.
                    Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(2) + 0)), ctx->GetU32(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 4))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(4) + 8))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)));
                    int full = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(29) + 0))));
                    if (full == 0)
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 4));
                        Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(4) + 4)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        break;
                    }
                    ctx->SetU64(31, (ulong)2394188);
                    ctx->SetU64(6, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                    sub_00172628(ctx, ram);
                    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
                    returnLoaded = true;
                    break;
                }
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 8L ? 1 : 0)));
                more = ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 24));
            } while (more != 0);
            if (!returnLoaded)
                ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ulong)((ctx->GetU32(29) + 16))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Pushes a0 onto a singly linked list whose head word sits at base+9384. It also stamps a0
        /// with a sequence number taken from base+9388 and then increments that number. It has no
        /// stack frame and makes no calls.
        /// </summary>
        public static void sub_00248888(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00248888, ctx, ram)) return;
            // Registers 6 and 7 hold the same base, so the counter and the head are adjacent words
            // in one block.
            ctx->SetS32(6, 4784128);
            ctx->SetS32(7, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(6) + 9388))));
            ctx->SetS32(2, 4980736);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ctx->GetU32(7) + 9384))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -14304));
            // a0+12 receives a fixed address. This is the same offset the other routines read a
            // call-table pointer from.
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(4) + 8)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(4) + 12)), ctx->GetU32(2));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(4) + 0)), ctx->GetU32(5));
            // a0 is returned unchanged in register 2.
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(4) + 4)), ctx->GetU32(0));
            // The counter is written back already incremented, so each linked object gets the next
            // number. For example, a counter of 5 tags a0 with 5 and leaves 6 behind.
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(6) + 9388)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ulong)((ctx->GetU32(7) + 9384)), ctx->GetU32(4));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
