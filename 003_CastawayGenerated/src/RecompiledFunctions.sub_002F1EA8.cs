/*
 * Builds a record from two inputs held in registers 4 and 5, working on the emulated register file
 * in ctx and the byte array ram. It asks sub_003C03B0 for a block, passing 88, and fills that
 * block as a record whose fields reach offset 84. The record pointer is either appended to a list
 * in the first input, bounded by the words at +240 and +244, or handed to sub_002F9020. Two loops
 * then walk counted arrays in the second input, create a 20-byte or 16-byte child for each entry
 * and store the child pointers in record slots. A third loop always fills three per-slot values.
 * Finally it copies header fields from the second input, resolves two more references, restores
 * the saved registers and returns 1 in register 2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// As the frame setup, the calls and the final OnReturn show, register 29 is the stack pointer,
    /// register 31 the return address, registers 4 to 7 carry call arguments and register 2 carries
    /// each callee's result. Register 0 reads as zero (the MIPS zero register), so adding it is a
    /// plain register copy.
    /// </summary>
    public static unsafe void sub_002F1EA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the method returns at once. That
        // happens before any stack frame is reserved, so no register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x002F1EA8, ctx, ram)) return;
        // Reserves a 1264-byte frame. Offsets 1104 to 1263 hold saved registers, 1088 holds the
        // record pointer and 1092 is an out-slot that lookups fill. Offsets 1056 and 16 are
        // scratch buffers, and offset 0 is a temporary shared by several calls.
        ctx->SetS32(29, ctx->GetS32(29) + -1264);
        // Registers 16 to 23 and 30 are saved as full 128-bit values, so the restore at the end
        // gives them back unchanged. The saves are interleaved with argument copies, but each
        // register is saved before it is first overwritten.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1136, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1184, ctx->GetVec(20));
        // The first argument lives in register 23 and the second in register 20 for the whole
        // method, because every call overwrites registers 4 and 5.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1248, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1232, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1216, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1200, ctx->GetVec(19));
        ctx->SetS32(18, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1168, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1120, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1152, ctx->GetVec(22));
        // Register 31 is kept as 64 bits at offset 1104 because each following call site loads it
        // with its own return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1104, ctx->GetU64(31));
        ctx->SetU64(31, 3088108);
        // Register 18 (2) and register 19 (-1) drive the countdown loop below. That loop stops
        // when register 18, after its decrement, equals -1.
        ctx->SetS32(19, -1);
        // The stack temporary at offset 0 is first initialised here. Later it is passed to
        // sub_00261FB8, to sub_00261850 and finally to sub_00261698.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 3088116);
        ctx->SetS32(4, 88);
        // Register 2 from sub_003C03B0, called with 88, becomes register 16, the record base.
        // Every field offset from here on up to 84 is relative to it.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 5046272);
        ctx->SetS32(4, ctx->GetS32(16) + 48);
        // 5046272 + 25600 = 5071872, which is written to record offset 84.
        ctx->SetS32(2, ctx->GetS32(2) + 25600);
        // The 16-bit fields at 32 and 34 and the words at 36, 40 and 44 start at zero. The tail of
        // the method overwrites all five from the second input.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 32, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(2));
        ctx->SetS32(17, ctx->GetS32(16) + 68);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 34, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        ctx->SetU64(31, 3088164);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
        // sub_00261588 initialises record offset 48 here and offset 52 next. Both are resolved
        // near the end by sub_00261A70 or sub_00261738.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 3088172);
        ctx->SetS32(4, ctx->GetS32(16) + 52);
        sub_00261588(ctx, ram);
        // Register 21 points at the stack slot that holds the record pointer, and register 30
        // points at the out-slot at 1092. Register 30 stays fixed for every later lookup call.
        ctx->SetS32(21, ctx->GetS32(29) + 1088);
        ctx->SetS32(30, ctx->GetS32(29) + 1092);
        // Calls sub_00261588 on record offsets 68, 72 and 76. Register 18 goes from 2 to 1, then 1
        // to 0, then 0 to -1, and the loop stops on equality with -1, so there are exactly three
        // calls.
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3088196);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            sub_00261588(ctx, ram);
            var continueInit = ctx->GetU64(18) != ctx->GetU64(19);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            if (!continueInit) break;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(16) + 20);
        ctx->SetS32(4, ctx->GetS32(23) + 236);
        // Register 5 holds -1 for this fill. Register 3 starts at 2 and the loop continues while
        // its decremented value stays non-negative, so it makes three stores at offsets 64, 60 and
        // 56, moving down by 4.
        ctx->SetS32(5, -1);
        ctx->SetS32(3, 2);
        ctx->SetS32(2, ctx->GetS32(16) + 64);
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var remaining = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            if (!remaining) break;
        }
        // Uses the same descending pattern with a start of 4. It writes five zero words at offsets
        // 16, 12, 8, 4 and 0, the slots the first entry loop indexes.
        ctx->SetS32(3, 4);
        ctx->SetS32(2, ctx->GetS32(16) + 16);
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var remaining = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            if (!remaining) break;
        }
        // Register 6 is record+20, so this loop clears offsets 28, 24 and 20, the slots the second
        // entry loop indexes.
        ctx->SetS32(2, ctx->GetS32(6) + 8);
        ctx->SetS32(3, 2);
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var remaining = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            if (!remaining) break;
        }
        // Register 4 is first-input+236. The words at +240 and +244 are compared unsigned, and the
        // list counts as full when the value at +240 is not below the one at +244.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        var full = ctx->GetU64(2) == ctx->GetU64(0);
        // The record pointer is parked at stack offset 1088 before the branch. Register 16 is
        // reused for each child, so every later record access reloads the pointer from this slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1088, ctx->GetU32(16));
        if (!full)
        {
            // Append path: the word at first-input+240 is advanced by 4, and the record pointer is
            // stored at its old value. For example, a value of 8000 stores at 8000 and leaves
            // 8004.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 240));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 240, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
        }
        else
        {
            ctx->SetU64(31, 3088372);
            // Full path: sub_002F9020 receives register 4 = first-input+236 and register 5 = the
            // word read from +240. Register 6 is the address of the stack slot holding the record
            // pointer, not the pointer itself.
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            sub_002F9020(ctx, ram);
        }
        ctx->SetU64(31, 3088380);
        // Register 19 becomes the entry index. The result of sub_002E8E60 is kept in register 22
        // and, when non-zero, is passed to sub_0024E2C0 for each child.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E8E60(ctx, ram);
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        while (true)
        {
            // The entry count is the word just before the array that second-input+40 points at. A
            // null pointer counts as zero entries.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 40));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Adding 4294967292 to a 32-bit address wraps around, so this reads 4 bytes before
                // the array. For example, an array at 8192 has its count read from 8188.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            }
            // The comparison is signed, so a negative count ends the loop at once, just as zero
            // does.
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
            var more = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!more) break;
            ctx->SetU64(31, 3088400);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // For each index, sub_001DDDD8 yields register 18 and sub_001DDE50 yields register 21,
            // both called with the second input and the index.
            sub_001DDDD8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3088416);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001DDE50(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero from sub_001DDE50 skips the entry without creating a child.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                // A skipped entry still advances the index, so that index's record slot keeps the
                // zero written earlier.
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            }
            else
            {
                ctx->SetU64(31, 3088436);
                ctx->SetS32(4, 20);
                // The child comes from sub_003C03B0 called with 20. Its fields are offset 0 (a
                // lookup result), 4 (set up by sub_00261588), 8, 12, and 16 (5046272 + 25648 =
                // 5071920).
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                ctx->SetS32(17, ctx->GetS32(16) + 4);
                ctx->SetS32(2, ctx->GetS32(2) + 25648);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                ctx->SetU64(31, 3088468);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                sub_00261588(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                ctx->SetU64(31, 3088488);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // sub_0024F5A8 receives register 18 and the out-slot at 1092. On a non-zero
                // result, the word the slot points at, or 0 when the slot is null, is passed with
                // child+4 to sub_00261A70.
                sub_0024F5A8(ctx, ram);
                var lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1092));
                if (!lookupFailed)
                {
                    var nullRef = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!nullRef)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 3088516);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00261A70(ctx, ram);
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3088528);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Child offset 0 takes the result of sub_001FC1A0. If that is zero, sub_001FC0C0
                // is tried with the same arguments.
                sub_001FC1A0(ctx, ram);
                var found = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                if (!found)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3088548);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001FC0C0(ctx, ram);
                    var foundFallback = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (!foundFallback)
                    {
                        // When both lookups return zero, offset 0 gets a fixed constant built from
                        // -711196672 ORed with 31669.
                        ctx->SetS32(2, -711196672);
                        ctx->SetU64(2, ctx->GetU64(2) | 31669);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    }
                }
                // Offset 12 takes the value from sub_001DDE50, and offset 8 is reset to zero
                // before the optional table call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(21));
                var noTable = ctx->GetU64(22) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                if (!noTable)
                {
                    // The 16-bit field at offset 12 of register 18's target is sign-extended, so a
                    // stored 65535 becomes -1. It is passed with register 22 to sub_0024E2C0,
                    // whose result goes to child offset 8.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 12));
                    ctx->SetU64(31, 3088592);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_0024E2C0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                }
                // The word at 4784128 + 9140 decides first. When it is zero, the word at 5308416 +
                // 19376 + 192 decides. If either is non-zero, offset 8 is replaced by the
                // offset-12 value, dropping any sub_0024E2C0 result.
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9140));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(3, ctx->GetS32(3) + 19376);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
                    var notFlagged = ctx->GetU64(2) == ctx->GetU64(0);
                    // Every path reloads register 2 with the record pointer so the store after the
                    // branch can use it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
                    if (!notFlagged)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
                }
                // The child pointer goes to record + index*4. For example, index 3 writes
                // record+12.
                ctx->SetS32(3, (int)ctx->GetU32(19) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            }
        }
        // Second entry loop. It uses the same count scheme on second-input+44. Register 21 now
        // points at the stack buffer at offset 16, and register 22 holds 5046272 as a base for
        // constant addresses.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(21, ctx->GetS32(29) + 16);
        ctx->SetS32(22, 5046272);
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            }
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
            var more = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (!more) break;
            ctx->SetU64(31, 3088712);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // sub_001DDE88 gives register 18, and its signed value decides below whether the extra
            // steps run.
            sub_001DDE88(ctx, ram);
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3088724);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The 16-byte child gets offset 12 = 5046272 + 25624 = 5071896, zero at offsets 0 and
            // 8, and offset 4 initialised by sub_00261588.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 5046272);
            ctx->SetS32(17, ctx->GetS32(16) + 4);
            ctx->SetS32(2, ctx->GetS32(2) + 25624);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
            ctx->SetU64(31, 3088756);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            sub_00261588(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3088776);
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            // sub_001B26A0 takes the second input, the index and the out-slot at 1092. On success,
            // the word the slot points at, or 0 for a null slot, is passed with child+4 to
            // sub_00261A70.
            sub_001B26A0(ctx, ram);
            var nameFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1092));
            if (!nameFailed)
            {
                var nullRef = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!nullRef)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 3088804);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261A70(ctx, ram);
                // Only a register-18 value above zero runs the extra steps. Zero or negative
                // leaves child+4 as sub_00261A70 set it.
                var empty = ctx->GetS64(18) <= 0;
                ctx->SetS32(3, 5046272);
                if (!empty)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3088824);
                    ctx->SetS32(5, ctx->GetS32(3) + 21600);
                    // child+4 goes to sub_002618F8 with 5046272 + 21600. Then sub_003D6990 is
                    // called with the buffer at stack offset 16, 5046272 + 18784 and register 18.
                    // Next sub_00261FB8 gets the temporary at offset 0 and that buffer, and
                    // sub_00261850 gets child+4 and the temporary.
                    sub_002618F8(ctx, ram);
                    ctx->SetS32(2, 5046272);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 3088844);
                    ctx->SetS32(5, ctx->GetS32(2) + 18784);
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3088856);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00261FB8(ctx, ram);
                    // -65536 sign-extends with all upper bits set, and ORing 65535 fills the low
                    // 16 bits, so register 7 ends as -1. Register 6 is 0.
                    ctx->SetS32(7, -65536);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3088880);
                    ctx->SetU64(7, ctx->GetU64(7) | 65535);
                    sub_00261850(ctx, ram);
                }
            }
            else
            {
                // On failure, child+4 receives 5046272 + 17904 = 5064176 through sub_00261A70.
                // Record offsets 48 and 52 use the same fallback.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3088900);
                ctx->SetS32(5, ctx->GetS32(22) + 17904);
                sub_00261A70(ctx, ram);
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3088912);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // The result of sub_001B2410 goes to child offset 0; register 2 is untouched by the
            // loads between. sub_001B2258 is also given the word at first-input+228, and its
            // result goes to offset 8.
            sub_001B2410(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 228));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 3088932);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            sub_001B2258(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
            ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The child pointer goes to record + 20 + index*4. For example, index 2 writes
            // record+28.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(16));
        }
        // The third loop runs exactly three times, whatever the count at second-input+56 says.
        // Register 16 is the byte offset 0, 4 or 8 into the slots at 56, and register 18 is the
        // matching target offset 68, 72 or 76.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(29) + 1056);
        ctx->SetS32(22, 5046272);
        ctx->SetS32(21, -1);
        ctx->SetS32(18, 68);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 56));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            }
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
            var done = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // While the index is below the count, slot 56+offset takes the result of sub_001DDEB8.
            // The result of sub_001DDF50 goes to sub_003D6990 with the buffer at 1056 and 5046272
            // + 18784. Then sub_00261FB8 applies the buffer to record + 68 + offset.
            if (!done)
            {
                ctx->SetU64(31, 3089044);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001DDEB8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                ctx->SetU64(31, 3089068);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(2));
                sub_001DDF50(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(22) + 18784);
                ctx->SetU64(31, 3089084);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3089100);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                sub_00261FB8(ctx, ram);
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            }
            else
            {
                // Past the count, the slot becomes -1 and the target is left as sub_00261588 set
                // it. For example, a count of 1 fills slot 56 and sets 60 and 64 to -1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(21));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            }
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 3 ? 1 : 0));
            var more = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            if (!more) break;
        }
        // Copies header data from the second input. The zero-extended 16-bit values at +0 and +2
        // go to record+32 and +34, and the word at +4 goes to record+36.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 32, (ushort)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 34, (ushort)ctx->GetU32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        ctx->SetU64(31, 3089196);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 80, ctx->GetU32(0));
        // sub_001B1C50 is called with the second input and out-slot 1092. On success, the
        // referenced word, or 0 for a null slot, goes into record+48 via sub_00261A70. On failure,
        // the 5064176 fallback is stored there.
        sub_001B1C50(ctx, ram);
        var noPrimary = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        if (!noPrimary)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1092));
            var nullRef = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(2) + 48);
            if (!nullRef)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            ctx->SetU64(31, 3089232);
            sub_00261A70(ctx, ram);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + 17904);
            ctx->SetU64(31, 3089260);
            ctx->SetS32(4, ctx->GetS32(4) + 48);
            sub_00261A70(ctx, ram);
        }
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 3089272);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // sub_001B1D28 works the same way for record+52, except that its success path calls
        // sub_00261738 instead of sub_00261A70.
        sub_001B1D28(ctx, ram);
        var noSecondary = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        if (!noSecondary)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1092));
            var nullRef = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(2) + 52);
            if (!nullRef)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            ctx->SetU64(31, 3089308);
            sub_00261738(ctx, ram);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + 17904);
            ctx->SetU64(31, 3089336);
            ctx->SetS32(4, ctx->GetS32(4) + 52);
            sub_00261A70(ctx, ram);
        }
        ctx->SetU64(31, 3089344);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // The results of sub_001B1F30 and sub_001B1E00, each called with only the second input,
        // fill record+40 and +44.
        sub_001B1F30(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 3089360);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40, ctx->GetU32(2));
        sub_001B1E00(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1088));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3089380);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44, ctx->GetU32(2));
        // The stack temporary at offset 0 is passed with 2 to sub_00261698, the last call that
        // uses it.
        sub_00261698(ctx, ram);
        // Restores the callee-saved registers from the offsets they were saved to and sets
        // register 2 to 1 as the result. It then pops the 1264-byte frame and passes the saved
        // return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1248));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1232));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1216));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1200));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1184));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1168));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1152));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1136));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1120));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1104));
        ctx->SetS32(29, ctx->GetS32(29) + 1264);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
