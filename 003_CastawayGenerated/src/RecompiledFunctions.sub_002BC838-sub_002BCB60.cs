/*
 * Seven routines run against a shared CpuContext register file and a flat ram buffer, using MIPS
 * register roles that the code makes visible: register 29 is the stack pointer, 31 the return
 * address, 4 through 8 carry arguments, 2 carries a result, and adding register 0 to itself yields
 * zero. Every routine first asks RuntimeDispatcher.CheckEntry whether to skip its body, saves
 * register 31 in a stack frame, sets 31 to a resume address before each direct call, then restores
 * the frame and passes register 31 to RuntimeDispatcher.OnReturn. sub_002BC838 picks one of two
 * fixed call sequences depending on whether register 5 is zero. The five routines from
 * sub_002BC908 to sub_002BCAE8 each make the same indirect call through a table described by a
 * record in register 4. sub_002BCB60 tests its second argument against a chain of addresses and
 * records the outcome in fields of the object passed as its first argument.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Reserves a 16-byte frame that holds only the saved return address. Both branches make
        /// the same four calls: sub_002E90C0 with a 32-bit constant built in r4, sub_00279D38 twice
        /// with an address in r4 and r5 to r8 cleared, and sub_002776C8. The branches differ in
        /// their constants and in the r6 flag for the last call, which is 0 when r5 was non-zero
        /// and 1 when it was zero.
        /// </summary>
        public static void sub_002BC838(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, so this routine leaves the stack
            // pointer and registers unchanged.
            if (RuntimeDispatcher.CheckEntry(0x002BC838, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // The incoming r5 is tested here, before any call runs, because the callees may
            // overwrite the argument registers.
            var b2 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 31 has to be saved because every call below overwrites it with a resume
            // address. Each branch reloads it from sp+0 at its end.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            if (!b2) {
                // This step sets the upper half of r4, and the low 16 bits are ORed in on the next
                // step to form one 32-bit argument.
                ctx->SetS32(4, 1688076288);
                // Each SetU64(31, ...) before a call records the address where execution resumes,
                // and the callee hands that address back through OnReturn.
                ctx->SetU64(31, 0x002BC850);
                ctx->SetU64(4, ctx->GetU64(4) | 8438);
                sub_002E90C0(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // 5046272 - 18312 gives 5027960. The second sub_00279D38 call uses 5046272 - 18304
                // = 5027968, eight bytes further on.
                ctx->SetS32(4, ctx->GetS32(4) + -18312);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BC86C);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -18304);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BC888);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 77);
                // r4 gets the word at 5308416 + 20256 = 5328672. Together with r5 = 77 and r6 = 0,
                // this completes the arguments for sub_002776C8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
                ctx->SetU64(31, 0x002BC89C);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002776C8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            } else {
                // This branch follows the other one's pattern but uses a different constant for
                // sub_002E90C0, addresses 5027976 and 5027984 for the two sub_00279D38 calls, and
                // r6 = 1 for sub_002776C8.
                ctx->SetS32(4, -1443233792);
                ctx->SetU64(31, 0x002BC8B0);
                ctx->SetU64(4, ctx->GetU64(4) | 22524);
                sub_002E90C0(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -18296);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BC8CC);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -18288);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BC8E8);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 77);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
                ctx->SetU64(31, 0x002BC8FC);
                ctx->SetS32(6, 1);
                sub_002776C8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            }
            // The frame is freed only after r31 has been reloaded, because the saved copy lives
            // inside it.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls a function chosen through a table. r4 points to a record with a signed halfword
        /// offset at +0, a signed halfword index at +2, a field at +4 and a base word at +8. A
        /// non-negative index selects an 8-byte table entry: its low halfword is added to the
        /// record's offset and its upper word is the call target. A negative index calls the word
        /// at +4 directly and uses the record's offset alone. In both cases the callee receives
        /// base + offset in r4, and r5 reaches it unchanged.
        /// </summary>
        public static void sub_002BC908(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BC908, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // The index is sign-extended from 16 bits, so a stored 0xFFFF reads as -1 and takes
            // the direct-call path.
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
            var b2 = ctx->GetS64(7) < 0;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            if (!b2) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                // The index is scaled by 8 because each entry is 8 bytes. A non-negative 16-bit
                // index gives at most 262136, so the product cannot overflow.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                // The table's address is stored in memory at base plus the signed halfword at +4,
                // and the next step loads it.
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // This left/right pair reads the eight bytes that start at r3 - 8 without needing
                // alignment, as MIPS LDL/LDR do. For table T and index 3 that is T+16 through
                // T+23, so index 1 names the entry at T.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                // The entry is copied to sp+0 so that its halfword and word can then be read with
                // plain aligned loads.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                // The word at entry+4 becomes the call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            } else {
                // With a negative index no table is read, and the record's own word at +4 is the
                // target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            }
            // This is the same sign test as above. On the non-negative path the entry's low
            // halfword at sp+0 is added to the record's offset.
            var b4 = ctx->GetS64(7) < 0;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            if (!b4) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            } else {
                // With a negative index the offset is the record's halfword at +0 on its own.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var a5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BC970);
            // For example, a base of 0x1000 and an offset of -16 give the callee 0xFF0 in r4.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            // The target is captured in a5 before r31 and r4 are rewritten, and it runs with
            // resume address 0x002BC970 in r31.
            RuntimeDispatcher.CallIndirect(a5, ctx, ram);
            // Register 31 is restored from sp+16 after the callee returns, and then the 32-byte
            // frame is released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes the same table-driven call as sub_002BC908, but keeps the record in r7, the index
        /// in r8 and the base in r9. As a result both r5 and r6 reach the callee unchanged, and the
        /// resume address is 0x002BC9E8.
        /// </summary>
        public static void sub_002BC980(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BC980, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
            var b2 = ctx->GetS64(8) < 0;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            if (!b2) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
                ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The entry is read from r3 - 8, the same as in sub_002BC908, so an index of 0
                // would read the eight bytes just before the table.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            } else {
                // A negative index in r8 skips the table, and the record's word at +4 becomes the
                // target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            }
            var b4 = ctx->GetS64(8) < 0;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0));
            if (!b4) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var a5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BC9E8);
            // Here the base comes from r9, not r8, because r8 holds the index in this routine.
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(a5, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Repeats sub_002BC908 step for step with the same scratch registers r6 to r8. It differs
        /// only in writing resume address 0x002BCA60 to r31.
        /// </summary>
        public static void sub_002BC9F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BC9F8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
            var b2 = ctx->GetS64(7) < 0;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            if (!b2) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                // The index in r7 is scaled by 8 to pick an 8-byte entry, as in the other table
                // calls.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            } else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            }
            var b4 = ctx->GetS64(7) < 0;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            if (!b4) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var a5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BCA60);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(a5, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes the same table-driven call but keeps the record in r5, the index in r6 and the
        /// base in r7. The callee therefore sees r5 holding the original record pointer, and the
        /// resume address is 0x002BCAD8.
        /// </summary>
        public static void sub_002BCA70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BCA70, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
            var b2 = ctx->GetS64(6) < 0;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            if (!b2) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            } else {
                // With a negative index the word at record+4, read through r5, is the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            }
            var b4 = ctx->GetS64(6) < 0;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
            if (!b4) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var a5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BCAD8);
            // The base from r7 plus the offset in r2 forms the callee's r4.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(a5, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Repeats sub_002BC908 with scratch registers r6 to r8. Only the resume address 0x002BCB50
        /// differs.
        /// </summary>
        public static void sub_002BCAE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BCAE8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
            var b2 = ctx->GetS64(7) < 0;
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            if (!b2) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                // The index is scaled by 8, and the entry is later read from table + index*8 - 8.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            } else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            }
            var b4 = ctx->GetS64(7) < 0;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            if (!b4) {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            } else {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            var a5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BCB50);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(a5, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Tests the second argument against up to five addresses with sub_0047C808 and stops at
        /// the first call that returns zero. It then updates the object in r4: a zero result on the
        /// first test clears +152; the second stores 4 at +148 and runs calls on a stack block; the
        /// third stores 2 at +148, the fourth stores 3, and the fifth clears +140 and +152. If
        /// every call returns non-zero, nothing is written. r16 and r17 are saved as 128-bit
        /// values.
        /// </summary>
        public static void sub_002BCB60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BCB60, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // r17 is saved before it is overwritten with the object pointer, and it is restored
            // from sp+48 at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            // r16 keeps the second argument because a call may change r5. It is copied back into
            // r5 before every later test.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetU64(31, 0x002BCB84);
            // The first test address is 5046272 - 18096 = 5028176.
            ctx->SetS32(4, ctx->GetS32(4) + -18096);
            sub_0047C808(ctx, ram);
            var b2 = ctx->GetU64(2) == ctx->GetU64(0);
            // r5 is reloaded from r16 right after the call, on both outcomes, so the next test
            // sees the original argument.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!b2) {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 0x002BCB98);
                ctx->SetS32(4, ctx->GetS32(4) + -18120);
                sub_0047C808(ctx, ram);
                var b3 = ctx->GetU64(2) == ctx->GetU64(0);
                if (b3) {
                    // On a zero result from the second test (5046272 - 18120), 4 is stored at
                    // object+148. None of the calls below is given the object pointer.
                    ctx->SetS32(2, 4);
                    // Each of the next five calls gets sp+0 in r4, so all of them work on the same
                    // block at the bottom of this frame.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BCBB0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(2));
                    sub_0027CA40(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // sub_00275C98 takes 5046272 - 18064 = 5028208 in r5, 125 in r6, zero in r7
                    // and 5046272 - 27040 = 5019232 in r8.
                    ctx->SetS32(6, 125);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, ctx->GetS32(8) + -27040);
                    ctx->SetU64(31, 0x002BCBD0);
                    ctx->SetS32(5, ctx->GetS32(5) + -18064);
                    sub_00275C98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BCBDC);
                    // sub_00276218 receives 255 here, sub_0027CA60 later receives 2, and
                    // sub_0027D190 gets only the block pointer.
                    ctx->SetS32(5, 255);
                    sub_00276218(ctx, ram);
                    ctx->SetU64(31, 0x002BCBE4);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027D190(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BCBF0);
                    ctx->SetS32(5, 2);
                    sub_0027CA60(ctx, ram);
                    // r16 is restored on every exit path because it was overwritten with the
                    // argument at entry.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                } else {
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BCC04);
                    ctx->SetS32(4, ctx->GetS32(4) + -18184);
                    sub_0047C808(ctx, ram);
                    var b10 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (b10) {
                        // On a zero result from the third test (5046272 - 18184), 2 is stored at
                        // object+148 and no further calls are made.
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(2));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                    } else {
                        ctx->SetS32(4, 5046272);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002BCC24);
                        ctx->SetS32(4, ctx->GetS32(4) + -18152);
                        sub_0047C808(ctx, ram);
                        var b12 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (b12) {
                            // On a zero result from the fourth test (5046272 - 18152), 3 is stored
                            // at object+148.
                            ctx->SetS32(2, 3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(2));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                        } else {
                            ctx->SetS32(4, 5046272);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002BCC44);
                            ctx->SetS32(4, ctx->GetS32(4) + -18208);
                            sub_0047C808(ctx, ram);
                            var b14 = ctx->GetU64(2) == ctx->GetU64(0);
                            // r16 is reloaded before the result is tested, since no later test
                            // needs the argument. The zero-result case below repeats the reload.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                            if (b14) {
                                // On a zero result from the fifth test (5046272 - 18208), register
                                // 0 supplies zero for both object+140 and object+152, and +148 is
                                // left as it was.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152, ctx->GetU32(0));
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                            }
                        }
                    }
                }
            } else {
                // On a zero result from the first test, only object+152 is cleared.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152, ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            // r17 and r31 are restored from the frame before the 80 bytes are released. r16 has
            // already been restored on whichever path was taken.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
