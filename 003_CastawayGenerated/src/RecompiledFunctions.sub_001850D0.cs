/*
 * Recreates one guest routine that fills a large state area from values produced by an object.
 * Register 19 keeps the first argument as the area's base and register 18 keeps the second, whose
 * method is reached through a pointer at +40 and called again and again with a destination and a
 * byte count. After four leading values, a 16-bit selector read from a fixed guest address picks
 * one of six targets through a jump table. Each target reads a keyed table plus counted word
 * arrays or single words, and one also reads a 60-byte record list and builds three helper
 * objects. Normal exits share one epilogue that copies a count field and restores saved registers.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the guest MIPS conventions carried in ctx. Registers 4 and 5 hold the arguments, 29
    /// is the stack pointer, 31 the return address and 2 a callee's result. Register 0 reads as
    /// zero, so adding it to a register is a plain copy. Guest memory is only touched through
    /// Ps2Memory on ram.
    /// </summary>
    public unsafe static void sub_001850D0(CpuContext* ctx, byte* ram)
    {
        // 1593552 is this routine's guest address (hex 1850D0, as in the name). When the
        // dispatcher returns true the whole body is skipped, so no frame is built and OnReturn is
        // not reached from here.
        if (RuntimeDispatcher.CheckEntry((uint)1593552, ctx, ram)) { return; }
        // Builds a 304-byte frame. Callee-saved registers 16 to 20 are stored as full 128-bit
        // values at +224 to +288 and the return address at +208, which leaves the slots below +208
        // for the values read further down.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        // The second argument is copied into register 18 before any call, because calls may
        // overwrite register 5. It is the object whose method supplies every value below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        // Each write to register 31 before a call sets the guest return address, as a MIPS
        // jump-and-link would. Here it is 1593592, 40 bytes past this routine's start.
        ctx->SetU64(31, 1593592ul);
        // Register 19 keeps the first argument as the base of the state area, and every fixed
        // offset written below is added to it. Being callee-saved, it survives all the calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // Called with both arguments still in registers 4 and 5. Its register 2 result is
        // overwritten before it is read, so nothing of it is used here.
        sub_00452568(ctx, ram);
        // This indirect method call is repeated throughout. The word at +40 of the object leads to
        // a table whose signed 16-bit entry at +24 is added to the object pointer to form the
        // receiver in register 4, and whose word at +28 is the target. Register 5 is the
        // destination and register 6 the byte count; here that is slot +80 with 4 bytes.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        // Slot +80 keeps its value for the whole routine. Near the end it is compared with 39 and
        // 40 to decide whether the record list and the helper objects are read.
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        // The guest adds the receiver adjustment after loading the target, so the target is saved
        // first and the call is made after register 4 is complete.
        var _target_pre_0 = ctx->GetU32(2);
        ctx->SetU64(31, 1593620ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target_pre_0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        // The next three values go to slots +0, +4 and +8, four bytes each. These slots are not
        // read again in this routine.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var _target_pre_1 = ctx->GetU32(2);
        ctx->SetU64(31, 1593648ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target_pre_1, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetS32(5, ctx->GetS32(29) + 4);
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var _target_pre_2 = ctx->GetU32(2);
        ctx->SetU64(31, 1593676ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target_pre_2, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetS32(5, ctx->GetS32(29) + 8);
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var _target_pre_3 = ctx->GetU32(2);
        ctx->SetU64(31, 1593704ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target_pre_3, ctx, ram);
        // The selector is the zero-extended 16-bit value at guest address 5963776 + 32718 =
        // 5996494.
        ctx->SetS32(3, 5963776);
        ctx->SetS32(2, 131072);
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32718u));
        // 131072 | 32768 = 163840, since the two share no bits. With register 19 added, this is
        // the base for the count fields and the selector slot used below.
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        // Only selectors 0 to 7 use the jump table. The compare is unsigned, so any larger value
        // skips straight to the common exit.
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 8ul ? 1 : 0));
        var pre_4 = ctx->GetU64(3) == ctx->GetU64(0);
        // The selector is stored at base + 163840 + 13668 whether or not it is in range. The fifth
        // target reads it back to test for 7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13668u, ctx->GetU32(4));
        // The block that follows holds every selector target. A selector of 8 or more bypasses it
        // and lands on lab_1597104.
        if (!(pre_4))
        {
            // The jump table is at guest address 4915200 + 7072 = 4922272, four bytes per entry.
            // Selector 3, for example, reads the word at 4922284.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 7072);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Each table word is a guest code address. The six known addresses are mapped to local
            // labels; the split at 1594472 only halves the comparisons.
            uint _switch_0 = ctx->GetU32(4);
            if (_switch_0 <= 1594472) { switch(_switch_0) {
            case 1593764: goto lab_1593764;
            case 1594064: goto lab_1594064;
            case 1594472: goto lab_1594472;
            } }
            else { switch(_switch_0) {
            case 1595000: goto lab_1595000;
            case 1595648: goto lab_1595648;
            case 1597104: goto lab_1597104;
            } }
            // A table word outside the six known targets hands control to the dispatcher, and this
            // method returns at once without running the restore code at the end.
            RuntimeDispatcher.JumpIndirect(_switch_0, ctx, ram);
            return;
            // Target one reads a keyed table, then the count and array at +22140, then leaves
            // through the common exit.
            lab_1593764:
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 46656ul);
            // Register 17 = base + 131072 + 46656 = base + 177728, the keyed table that each entry
            // below is stored into. It stays in register 17 across the calls.
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetU64(31, 1593784ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_003DD8C0 receives only the table address, and it is called before any entry is
            // read or stored.
            sub_003DD8C0(ctx, ram);
            // This reads the entry count into slot +84.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, ctx->GetS32(29) + 84);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_5 = ctx->GetU32(2);
            ctx->SetU64(31, 1593812ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_5, ctx, ram);
            // The count is decremented and written back before the loop, and the loop is skipped
            // only when the old count was 0 (result -1). With a count of 3 the stored value runs
            // 2, 1, 0, -1, giving three passes, and the slot ends at -1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var pre_6 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(3));
            if (!(pre_6))
            {
                // Register 20 holds -1 as the loop's stop value. It is callee-saved, so the calls
                // in the body keep it.
                ctx->SetS32(20, -1);
                var pre_7 = false;
                do
                {
                    // Each pass reads a 4-byte key into slot +88 through the object's method.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                    ctx->SetS32(5, ctx->GetS32(29) + 88);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var _target_pre_8 = ctx->GetU32(2);
                    ctx->SetU64(31, 1593868ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_target_pre_8, ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(29) + 92);
                    ctx->SetU64(31, 1593880ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_003D9D68 gets the object and slot +92, and the word left in +92 is used
                    // as the entry's value.
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1593896ul);
                    // The value is loaded into register 16 before the next call because register
                    // 16 survives that call, while register 5 is reused to pass the key.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
                    // sub_003DD5F8 gets the table in register 4 and the key in register 5. The
                    // address it returns in register 2 is where the value is then stored.
                    sub_003DD5F8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    // The counter is re-read from its stack slot, decremented and stored again, so
                    // it lives in memory rather than in a register across the calls.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    pre_7 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                } while (pre_7);
            }
            // The destination base + 131072 + 54908 = base + 185980 equals base + 163840 + 22140,
            // so this call writes the very count field that is read back right after it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 54908ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_9 = ctx->GetU32(2);
            ctx->SetU64(31, 1593952ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_9, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            // Field +22156 keeps the highest count seen. It is overwritten only when it is
            // strictly less than the new count, compared as signed. With 5 stored and 3 read it
            // stays 5; with 3 stored and 5 read it becomes 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22156u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22156u, ctx->GetU32(4));
            }
            // A count of zero or less skips the array and goes to the common exit.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            var pre_10 = ctx->GetS64(2) <= 0L;
            // Register 16 is cleared whether or not the jump is taken. It is the element index for
            // the loop.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (pre_10)
            {
                goto lab_1597104;
            }
            ctx->SetS32(2, 131072);
            // Register 20 keeps the count field's base for the bound check. Register 17 walks the
            // array from base + 177788, advancing 4 bytes per element.
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            var pre_11 = false;
            do
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1594028ul);
                ctx->SetS32(5, ctx->GetS32(29) + 96);
                // Each element is produced by sub_003D9D68 into slot +96 and copied into the
                // array.
                sub_003D9D68(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                // The bound is read from memory on every pass rather than cached. The loop
                // continues while index < count as signed values, so a count of 2 stores two words
                // and a count of 1 stores one.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 22140u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                pre_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (pre_11);
            // This jump is always taken. Register 2 is set to 131072 because the common exit ORs
            // 32768 into it to rebuild the base + 163840 pointer.
            var pre_12 = true;
            ctx->SetS32(2, 131072);
            if (pre_12)
            {
                goto lab_1593784;
            }
            // Target two reads the keyed table as in target one, then a count and array at +11552,
            // then the +22140 block.
            lab_1594064:
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 46656ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetU64(31, 1594084ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DD8C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, ctx->GetS32(29) + 100);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_13 = ctx->GetU32(2);
            ctx->SetU64(31, 1594112ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_13, ctx, ram);
            // This is the same decrement-and-test as in target one, using slot +100 for the count
            // and slots +104 and +108 for each key and value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var pre_14 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
            if (!(pre_14))
            {
                ctx->SetS32(20, -1);
                var pre_15 = false;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                    ctx->SetS32(5, ctx->GetS32(29) + 104);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var _target_pre_16 = ctx->GetU32(2);
                    ctx->SetU64(31, 1594164ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_target_pre_16, ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(29) + 108);
                    ctx->SetU64(31, 1594176ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1594192ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                    sub_003DD5F8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    pre_15 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                } while (pre_15);
            }
            // The destination base + 131072 + 44320 = base + 175392 equals base + 163840 + 11552,
            // the count that is tested just after.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44320ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            // Register 16 is cleared while the call is set up, to start the element index for the
            // +11552 loop. Being callee-saved, it is not changed by the call.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_17 = ctx->GetU32(2);
            ctx->SetU64(31, 1594252ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_17, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            // Unlike in the +22140 block, an empty count here does not leave the routine. It only
            // skips the loop, and no running maximum is kept.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11552u));
            var pre_18 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_18))
            {
                // Elements go to base + 175396, the word right after the count field, one per pass
                // through slot +112.
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44324ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_19 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1594300ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 112);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11552u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_19);
            }
            // This repeats target one's tail: the count into +22140, the running maximum at
            // +22156, the early exit when empty, then the array at base + 177788.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 54908ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_20 = ctx->GetU32(2);
            ctx->SetU64(31, 1594364ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_20, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22156u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22156u, ctx->GetU32(4));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            // An empty count jumps to lab_1597104, which sets register 2 to 131072 and falls into
            // the common exit.
            var pre_21 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (pre_21)
            {
                goto lab_1597104;
            }
            ctx->SetS32(2, 131072);
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            var pre_22 = false;
            do
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1594436ul);
                ctx->SetS32(5, ctx->GetS32(29) + 116);
                sub_003D9D68(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 22140u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                pre_22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (pre_22);
            // This is an unconditional jump to the common exit, with register 2 prepared as in
            // target one.
            var pre_23 = true;
            ctx->SetS32(2, 131072);
            if (pre_23)
            {
                goto lab_1593784;
            }
            // Target three reads the keyed table, then counted arrays at +11756 and +11552, then
            // the +22140 block.
            lab_1594472:
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 46656ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetU64(31, 1594492ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DD8C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, ctx->GetS32(29) + 120);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_24 = ctx->GetU32(2);
            ctx->SetU64(31, 1594520ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_24, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var pre_25 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(3));
            if (!(pre_25))
            {
                ctx->SetS32(20, -1);
                var pre_26 = false;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                    ctx->SetS32(5, ctx->GetS32(29) + 124);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var _target_pre_27 = ctx->GetU32(2);
                    ctx->SetU64(31, 1594572ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_target_pre_27, ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(29) + 128);
                    ctx->SetU64(31, 1594584ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 124u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1594600ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    sub_003DD5F8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    pre_26 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(2));
                } while (pre_26);
            }
            // base + 131072 + 44524 = base + 175596, which equals base + 163840 + 11756. Its
            // elements start at base + 175600.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44524ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_28 = ctx->GetU32(2);
            ctx->SetU64(31, 1594660ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_28, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            // The same non-positive test guards this loop, which reads its elements through slot
            // +132.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11756u));
            var pre_29 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_29))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44528ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_30 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1594708ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 132);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11756u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_30 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_30);
            }
            // Next comes the +11552 count and array as in target two, using slot +136.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44320ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_31 = ctx->GetU32(2);
            ctx->SetU64(31, 1594776ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_31, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11552u));
            var pre_32 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_32))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44324ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_33 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1594828ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 136);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11552u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_33 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_33);
            }
            // The +22140 block comes last, with its maximum update and its early exit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 54908ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_34 = ctx->GetU32(2);
            ctx->SetU64(31, 1594892ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_34, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22156u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22156u, ctx->GetU32(4));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            var pre_34 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (pre_34)
            {
                goto lab_1597104;
            }
            ctx->SetS32(2, 131072);
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            var pre_35 = false;
            do
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1594964ul);
                ctx->SetS32(5, ctx->GetS32(29) + 140);
                sub_003D9D68(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 22140u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                pre_35 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (pre_35);
            var pre_36 = true;
            ctx->SetS32(2, 131072);
            if (pre_36)
            {
                goto lab_1593784;
            }
            // Target four reads the keyed table, then arrays at +12204, +11756 and +11552, then
            // the +22140 block.
            lab_1595000:
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 46656ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetU64(31, 1595020ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DD8C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, ctx->GetS32(29) + 144);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_37 = ctx->GetU32(2);
            ctx->SetU64(31, 1595048ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_37, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var pre_37 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
            if (!(pre_37))
            {
                ctx->SetS32(20, -1);
                var pre_38 = false;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                    ctx->SetS32(5, ctx->GetS32(29) + 148);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var _target_pre_39 = ctx->GetU32(2);
                    ctx->SetU64(31, 1595100ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_target_pre_39, ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(29) + 152);
                    ctx->SetU64(31, 1595112ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1595128ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                    sub_003DD5F8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    pre_38 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                } while (pre_38);
            }
            // base + 131072 + 44972 = base + 176044, which equals base + 163840 + 12204. Its
            // elements follow at base + 176048 through slot +156.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44972ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_40 = ctx->GetU32(2);
            ctx->SetU64(31, 1595188ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_40, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12204u));
            var pre_39 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_39))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44976ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_40 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1595236ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 156);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12204u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_40 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_40);
            }
            // This is the +11756 block again, with slot +160.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44524ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_41 = ctx->GetU32(2);
            ctx->SetU64(31, 1595304ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_41, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11756u));
            var pre_41 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_41))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44528ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_42 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1595356ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 160);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11756u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_42 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_42);
            }
            // This is the +11552 block again, with slot +164.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44320ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_43 = ctx->GetU32(2);
            ctx->SetU64(31, 1595424ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_43, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11552u));
            var pre_43 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_43))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44324ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_44 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1595476ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 164);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11552u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_44 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_44);
            }
            // This is the +22140 block again, with slot +168, followed by the jump to the common
            // exit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 54908ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_45 = ctx->GetU32(2);
            ctx->SetU64(31, 1595540ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_45, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22156u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22156u, ctx->GetU32(4));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            var pre_45 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (pre_45)
            {
                goto lab_1597104;
            }
            ctx->SetS32(2, 131072);
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            var pre_46 = false;
            do
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1595612ul);
                ctx->SetS32(5, ctx->GetS32(29) + 168);
                sub_003D9D68(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 22140u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                pre_46 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (pre_46);
            var pre_47 = true;
            ctx->SetS32(2, 131072);
            if (pre_47)
            {
                goto lab_1593784;
            }
            // Target five is the longest. It reads the keyed table, single words and arrays, an
            // extra array when the selector is 7, and the +22140 block, and then does the work
            // gated by slot +80.
            lab_1595648:
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 46656ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetU64(31, 1595668ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DD8C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, ctx->GetS32(29) + 172);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_48 = ctx->GetU32(2);
            ctx->SetU64(31, 1595696ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_48, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            var pre_48 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(3));
            if (!(pre_48))
            {
                ctx->SetS32(20, -1);
                var pre_49 = false;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    var _target_pre_50 = ctx->GetU32(2);
                    ctx->SetU64(31, 1595748ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_target_pre_50, ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(29) + 180);
                    ctx->SetU64(31, 1595760ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1595776ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
                    sub_003DD5F8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    pre_49 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(2));
                } while (pre_49);
            }
            // A single 4-byte value goes straight to base + 175380, with no loop. Register 16 is
            // zeroed here for the array index used next.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44308ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_51 = ctx->GetU32(2);
            ctx->SetU64(31, 1595836ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_51, ctx, ram);
            // This is the +11756 count and array, read through slot +184.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44524ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_52 = ctx->GetU32(2);
            ctx->SetU64(31, 1595872ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_52, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11756u));
            var pre_50 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_50))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44528ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_51 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1595924ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 184);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11756u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_51 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_51);
            }
            // Two more single words go to base + 175384 and base + 175388, the two words just
            // below the +11552 count at base + 175392.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44312ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var _target_pre_53 = ctx->GetU32(2);
            ctx->SetU64(31, 1595992ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_53, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44316ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_54 = ctx->GetU32(2);
            ctx->SetU64(31, 1596028ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_54, ctx, ram);
            // This is the +11552 count and array, read through slot +188.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 44320ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_55 = ctx->GetU32(2);
            ctx->SetU64(31, 1596064ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_55, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11552u));
            var pre_52 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, 131072);
            if (!(pre_52))
            {
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 44324ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_53 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1596116ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 188);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 11552u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_53 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_53);
            }
            // This reads back the selector stored at entry (base + 163840 + 13668) and compares it
            // with 7. Register 3 is reloaded with the method table pointer before the branch,
            // because both paths continue with a method call.
            ctx->SetS32(2, 131072);
            ctx->SetS32(4, 7);
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13668u));
            var pre_54 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            // For selector 7 only, a count goes to base + 176000 (equal to base + 163840 + 12160),
            // followed by an array from base + 176004 read through slot +192.
            if (!(pre_54))
            {
                ctx->SetS32(5, 131072);
                ctx->SetU64(5, ctx->GetU64(5) | 44928ul);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                var _target_pre_56 = ctx->GetU32(2);
                ctx->SetU64(31, 1596208ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target_pre_56, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12160u));
                var pre_55 = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, 131072);
                if (!(pre_55))
                {
                    // Register 17 can become the array pointer because the base + 163840 value it
                    // held is copied to register 20 for the bound re-read.
                    ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) | 44932ul);
                    ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                    var pre_56 = false;
                    do
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 1596244ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 192);
                        sub_003D9D68(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12160u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                        pre_56 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                    } while (pre_56);
                }
                // Register 3 was used for the count, so the method table pointer is loaded again
                // for the call after the branch.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
            }
            // This is the +22140 block, but here an empty count only skips the loop instead of
            // ending the routine, so the checks on slot +80 still run.
            ctx->SetS32(5, 131072);
            ctx->SetU64(5, ctx->GetU64(5) | 54908ul);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            var _target_pre_57 = ctx->GetU32(2);
            ctx->SetU64(31, 1596308ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target_pre_57, ctx, ram);
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22156u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22156u, ctx->GetU32(4));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u));
            var pre_57 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(pre_57))
            {
                ctx->SetS32(2, 131072);
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
                var pre_58 = false;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1596380ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 196);
                    sub_003D9D68(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 22140u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    pre_58 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (pre_58);
            }
            // Slot +80 holds the first value read at entry. A value of 39 or more reads a record
            // list, and a value of 40 or more also creates the three helper objects below. For 38
            // neither happens, for 39 only the list is read, and for 40 both happen.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 39L ? 1 : 0));
            var pre_59 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            if (!(pre_59))
            {
                // Slot +200 is zeroed before the call that fills it with the record count.
                // Register 17 becomes the record index, starting at 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                ctx->SetS32(5, ctx->GetS32(29) + 200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(0));
                ctx->SetS32(6, 4);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                var _target_pre_60 = ctx->GetU32(2);
                ctx->SetU64(31, 1596460ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target_pre_60, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                // If the count is zero or negative the loop is skipped, and register 3 keeps that
                // count for the store below.
                var pre_60 = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, 196608);
                if (!(pre_60))
                {
                    // Register 16 = base + 196608 + 6388 = base + 202996, the list whose words at
                    // +4 and +8 are compared below.
                    ctx->SetU64(2, ctx->GetU64(2) | 6388ul);
                    ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                    // Slot +52 is zeroed here for the first record and at the end of each later
                    // pass. Slots +56 to +72 are zeroed at the top of each pass, so every 4-byte
                    // field of the record is 0 before its read.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                    while (true)
                    {
                        // A record occupies slots +16 to +72. It takes three 12-byte reads at +16,
                        // +28 and +40, then six 4-byte reads at +52 to +72, 60 bytes in all.
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
                        ctx->SetS32(6, 12);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_61 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596536ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_61, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 28);
                        ctx->SetS32(6, 12);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_62 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596564ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_62, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 40);
                        ctx->SetS32(6, 12);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_63 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596592ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_63, ctx, ram);
                        // The six 4-byte reads follow, each one a separate method call into its
                        // own zeroed slot.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 52);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_64 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596620ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_64, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 56);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_65 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596648ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_65, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 60);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_66 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596676ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_66, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 64);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_67 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596704ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_67, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 68);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_68 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596732ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_68, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(5, ctx->GetS32(29) + 72);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        var _target_pre_69 = ctx->GetU32(2);
                        ctx->SetU64(31, 1596760ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target_pre_69, ctx, ram);
                        // The word at +4 is the write position and the word at +8 the limit,
                        // compared unsigned. When there is room, the record is copied to the write
                        // position and +4 moves on by 60 bytes; otherwise sub_00190038 takes the
                        // record.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                        var pre_61 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 2 is set to the write position plus 60 before the test, and it
                        // is stored only on the path where there is room.
                        ctx->SetS32(2, ctx->GetS32(5) + 60);
                        if (!(pre_61))
                        {
                            // Registers 3 and 4 point 12 and 24 bytes into the new element so the
                            // copy can use short offsets. The resulting layout is identical to the
                            // stack record.
                            ctx->SetS32(3, ctx->GetS32(5) + 12);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                            ctx->SetS32(4, ctx->GetS32(5) + 24);
                            // The first nine words pass through FPU registers 0 and 1 as raw bits,
                            // so no float conversion changes them.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
                            // The last six words are copied through integer registers to element
                            // offsets +36 to +56.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40u, ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                            // This jump is always taken. It skips the sub_00190038 call after an
                            // in-place copy.
                            var pre_62 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(3));
                            if (pre_62)
                            {
                                goto lab_60;
                            }
                        }
                        // When there is no room, sub_00190038 is called with the list in register
                        // 4, the write position still in register 5 and the stack record in
                        // register 6.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1596928ul);
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        sub_00190038(ctx, ram);
                        // Both branches meet here. The count is re-read from slot +200, and the
                        // loop ends once the index reaches it, compared signed; a count of 2 gives
                        // two records.
                        lab_60:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                        // This clears slot +52 for the next record, matching the clear made before
                        // the first pass.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                    }
                    // After the loop, register 3 holds the count from slot +200, the same value it
                    // holds when the loop is skipped.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                }
                // The record count goes to base + 196608 + 6376 and zero goes to base + 196608 +
                // 6384.
                ctx->SetS32(2, 196608);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 6376u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 6384u, ctx->GetU32(0));
                // Register 2 is reloaded from slot +80 because the list code used it. The test
                // below reads it on either path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            }
            // Values below 40 end here through the common exit, with register 2 set to 131072
            // first.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 40L ? 1 : 0));
            var pre_63 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 131072);
            if (pre_63)
            {
                goto lab_1593784;
            }
            // Register 17 = base + 163840 and stays so across the three rounds because it is
            // callee-saved. Each round passes 16 to sub_003C03B0 and takes its result from
            // register 2.
            ctx->SetS32(17, 131072);
            ctx->SetS32(4, 16);
            ctx->SetU64(17, ctx->GetU64(17) | 32768ul);
            ctx->SetU64(31, 1597004ul);
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(17));
            sub_003C03B0(ctx, ram);
            // The result is kept in register 16 and passed to sub_00191FE0. It is then stored at
            // base + 163840 + 12608 and passed with the object to sub_0018D078.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1597016ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00191FE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12608u, ctx->GetU32(16));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1597032ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_0018D078 gets the object in register 4 and the new result in register 5.
            sub_0018D078(ctx, ram);
            ctx->SetU64(31, 1597040ul);
            ctx->SetS32(4, 16);
            // The second round repeats the same steps and stores its result at +12612.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1597052ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00191FE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12612u, ctx->GetU32(16));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1597068ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0018D078(ctx, ram);
            ctx->SetU64(31, 1597076ul);
            ctx->SetS32(4, 16);
            // The third round stores its result at +12616. After sub_0018D078, control falls
            // through to lab_1597104.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1597088ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00191FE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12616u, ctx->GetU32(16));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1597104ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0018D078(ctx, ram);
        }
        // This is reached by falling through, by the out-of-range selector skip and by the empty
        // +22140 counts. It sets register 2 the same way the explicit jumps do.
        lab_1597104:
        ctx->SetS32(2, 131072);
        // This is the common exit. Every path that reaches it arrives with register 2 equal to
        // 131072, so the OR below yields 163840 and register 2 ends as base + 163840.
        lab_1593784:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        // This copies the word at base + 163840 + 22140 into +22152. The restores of saved
        // registers are interleaved with this copy in guest order, and register 19 still holds the
        // base when it is added above, because it is restored only afterwards.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22140u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 22152u, ctx->GetU32(3));
        // This frees the 304-byte frame and hands the restored return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
