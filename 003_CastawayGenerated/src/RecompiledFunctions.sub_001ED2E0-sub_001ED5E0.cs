/*
 * Three routines work on one object passed in register 4. They make calls through address tables
 * reached from that object and from up to eight 24-byte records that start at its offset 16. Each
 * routine reserves a stack frame and saves the callee-saved registers it reuses. It then calls
 * sub_001DFA00 with a code in register 5 and walks the records until it has seen 8 or finds a zero
 * record pointer, passing the results of indirect calls on to sub_001DF9F8 and sub_001DFA00.
 * Register 29 is the stack pointer, register 31 holds the return address that OnReturn receives,
 * and register 0 reads as zero, so adding it copies a value.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
/// <summary>
/// Takes the object in register 4 and further values in registers 5 to 10. It first drives the
/// object's own table slots at offsets 152, 216 and 272. Unless sub_001DF9F8 then reports non-zero,
/// it scans the records and handles the first one selected by a search and a flag, returning right
/// after.
/// </summary>
public static void sub_001ED2E0(CpuContext* ctx, byte* ram)
{
    // When CheckEntry reports true the body is skipped entirely and no frame is set up.
    if (RuntimeDispatcher.CheckEntry(2020064u, ctx, ram)) return;
    // Reserves a 176-byte frame: each saved register gets a 16-byte slot, register 31 sits at
    // offset 16 and register 10's word at offset 0, and the exit path reloads them from the same
    // offsets.
    ctx->SetS32(29, ctx->GetS32(29) + -176);
    // Shifting left by 16 here and then arithmetically right by 16 into register 22 sign-extends
    // the low half of register 7; for example 0x0001FFFF becomes -1.
    ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
    // Same trick with 24 bits: register 23 becomes the sign-extended low byte of register 9, so
    // 0x180 becomes -128.
    ctx->SetS32(9, (int)ctx->GetU32(9) << 24);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(21));
    // Values move into saved registers so they survive the calls: 17 holds the object, 21 the
    // value from register 5, 18 the value from register 6 and 30 the value from register 8.
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
    ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(22));
    ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(23));
    ctx->SetS32(22, ctx->GetS32(7) >> 16);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(30));
    ctx->SetS32(23, ctx->GetS32(9) >> 24);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
    ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(20));
    // Register 5 is cleared so sub_001DFA00 receives the object and zero.
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
    ctx->SetU64(31, 2020152ul);
    // Register 10 is parked at the frame base because calls may overwrite it; it is reloaded just
    // before the record's slot-256 call.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(10));
    sub_001DFA00(ctx, ram);
    // The word at offset 12 of the object is a table pointer. Its entry at 152 holds a signed
    // 16-bit adjustment added to the object pointer, and its entry at 156 holds the address to
    // call; registers 5 to 8 carry the value from register 6, the two sign-extended values and
    // zero.
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
    ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 152u))));
    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 156u))));
    var __callee_1020 = ctx->GetU32(2);
    ctx->SetU64(31, 2020188ul);
    // The adjusted pointer goes into register 4 after the target address is captured in a local,
    // because register 2 held that address and is reused.
    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(__callee_1020, ctx, ram);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    // A zero result skips the table work and goes straight to the record scan with the object back
    // in register 4.
    if (ctx->GetU64(5) == ctx->GetU64(0))
    {
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    }
    else
    {
    // If the result equals the value from register 5, slot 216 is called with it and slot 152 is
    // queried again, so the second result feeds slot 272. Any other non-zero result goes to slot
    // 272 directly.
    bool __cond_1028 = !((ctx->GetU64(5) == ctx->GetU64(21)));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
    if (!(__cond_1028))
        {
    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 216u))));
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 220u))));
    var __callee_1052 = ctx->GetU32(3);
    ctx->SetU64(31, 2020228ul);
    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(__callee_1052, ctx, ram);
    // The table pointer is read again since register values from before the call are not kept
    // across it.
    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
    ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(9) + 152u))));
    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 156u))));
    var __callee_1076 = ctx->GetU32(2);
    ctx->SetU64(31, 2020264ul);
    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(__callee_1076, ctx, ram);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
        }
    // Slot 272 receives in register 5 the latest non-zero result from slot 152.
    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 272u))));
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 276u))));
    var __callee_1108 = ctx->GetU32(3);
    ctx->SetU64(31, 2020288ul);
    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(__callee_1108, ctx, ram);
    ctx->SetU64(31, 2020296ul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // sub_001DF9F8 is given the object; a non-zero result ends the routine at once after restoring
    // register 16, because __L_1148 lies past the common restore of it.
    sub_001DF9F8(ctx, ram);
    bool __cond_1134 = !((ctx->GetU64(2) == ctx->GetU64(0)));
    ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u))));
    if (__cond_1134)
    {
    goto __L_1148;
    }
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    }
    ctx->SetU64(31, 2020316ul);
    // sub_001DFA00 is called with code -94 before any record is examined.
    ctx->SetS32(5, -94);
    sub_001DFA00(ctx, ram);
    // A zero pointer at offset 16 means there is no first record, so the scan is skipped and the
    // routine returns.
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u))));
    bool __cond_1179 = (ctx->GetU64(2) == ctx->GetU64(0));
    // Register 20 counts records and register 19 is the current record's byte offset. Register 16
    // points at the record's begin word at offset 4, so the record pointer lies at register 16
    // minus 4.
    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
    if (!(__cond_1179))
    {
    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(16, ctx->GetS32(17) + 20);
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
        {
            // __brdir_1212 is always 1 at the check, so the first compare happens without the +4
            // step; __L_1217 is reached only from inside the search.
            int __brdir_1212 = 0;
            while (true)
            {
            // Register 5 starts at 1 and register 4 at 0. Register 4 becomes 1 only if the value
            // from register 6 is found among the words between the begin and end pointers at
            // record offsets 4 and 8.
            ctx->SetS32(5, 1);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            __brdir_1212 = 1;
            ctx->SetS32(6, ctx->GetS32(17) + 36);
                if (__brdir_1212 != 0) goto __B_1216;
            __L_1217:
    ctx->SetS32(3, ctx->GetS32(3) + 4);
            __B_1216:
            bool __cond_1230 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(19));
            if (!(__cond_1230))
            {
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                // On a mismatch the end pointer is reloaded and register 3 steps one 32-bit word
                // forward.
                if (!((ctx->GetU64(2) == ctx->GetU64(18))))
                {
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                goto __L_1217;
                }
    ctx->SetS32(4, 1);
    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(19));
            }
    // The word at record offset 20 acts as a flag.
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            // Register 5 stays 1 in two cases: the value was found and the flag is zero, or it was
            // not found and the flag is non-zero. Found with flag 3, or not found with flag 0,
            // clears it.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
            if (ctx->GetU64(4) == 0ul)
                { ctx->SetU64(5, ctx->GetU64(0)); }
            }
            else if (ctx->GetU64(4) != 0ul)
            {
            ctx->SetU64(5, ctx->GetU64(0));
            }
            // A cleared register 5 sends the object to sub_001DFA00 with code -92 and moves on to
            // the next record.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
            // Otherwise the record's object is asked through its own table slot at 80/84, using
            // its adjusted pointer; a zero reply moves on to the next record.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0xFFFFFFFCu))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84u))));
            var __callee_1439 = ctx->GetU32(2);
            ctx->SetU64(31, 2020448ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callee_1439, ctx, ram);
            bool __cond_1449 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 10 is reloaded before the branch so that it holds the caller's value on
            // both paths.
            ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            if (__cond_1449)
            {
            goto __B_1588;
            }
            // Slot 256 of the record object gets, in registers 5 to 9, the values from registers 5
            // and 6, the sign-extended 16-bit value, the value from register 8 and the
            // sign-extended byte.
            ctx->SetS32(11, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0xFFFFFFFCu))));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(11) + 12u))));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 256u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 260u))));
            var __callee_1481 = ctx->GetU32(2);
            ctx->SetU64(31, 2020500ul);
            ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callee_1481, ctx, ram);
            ctx->SetU64(31, 2020508ul);
            // The record object then goes to sub_001DF9F8, and that result is passed with the main
            // object to sub_001DFA00. No later record is looked at after this.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0xFFFFFFFCu))));
            sub_001DF9F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2020520ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            // Register 16 is restored before the jump because __L_1148 lies after the common
            // restore of it.
            __brdir_1212 = 1;
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u))));
                if (__brdir_1212 != 0) goto __L_1148;
            }
            ctx->SetU64(31, 2020536ul);
            ctx->SetS32(5, -92);
            sub_001DFA00(ctx, ram);
            __B_1588:
            ctx->SetS32(20, ctx->GetS32(20) + 1);
            ctx->SetS32(19, ctx->GetS32(19) + 24);
            // The signed less-than test on register 20 caps the scan at 8 records; with a 24-byte
            // stride the last record pointer read is at object offset 16 + 7*24 = 184.
            ctx->SetU64(2, ((ctx->GetS64(20) < 8L))?(1ul):(0ul));
            bool __cond_1332 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 24);
            if (__cond_1332)
            {
                break;
            }
            // A zero record pointer ends the scan early.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0xFFFFFFFCu))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            }
        }
    }
    // The epilogue reloads each saved register from its entry offset and releases the 176 bytes
    // before handing register 31 to OnReturn.
    ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u))));
    __L_1148:
    ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))));
    ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))));
    ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u))));
    ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u))));
    ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u))));
    ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))));
    ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))));
    ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))));
    ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))));
    ctx->SetS32(29, ctx->GetS32(29) + 176);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Takes the object in register 4 and a value in register 5, and signals sub_001DFA00 with 0 and
/// then -99. For each record whose object answers non-zero from slot 80/84, it passes the value to
/// that object's slot 264/268, stopping early when sub_001DF9F8 on the record object returns zero.
/// </summary>
public static void sub_001ED508(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(2020616u, ctx, ram)) return;
    // Sets up an 80-byte frame with register 31 at offset 0 and registers 19, 18, 17 and 16 in the
    // 16-byte slots at 16, 32, 48 and 64.
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
    // The object and the value are kept in registers 17 and 19 across the calls.
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
    ctx->SetU64(31, 2020656ul);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_001DFA00(ctx, ram);
    // Register 18 counts the records visited, up to 8.
    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2020672ul);
    ctx->SetS32(5, -99);
    sub_001DFA00(ctx, ram);
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u))));
    bool __cond_1050 = (ctx->GetU64(2) == ctx->GetU64(0));
    // Here register 16 points straight at each record's object word, starting at offset 16 and
    // moving by 24.
    ctx->SetS32(16, ctx->GetS32(17) + 16);
    if (!(__cond_1050))
    {
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            while (true)
            {
            // The record object's slot 80/84 is called with its adjusted pointer; only a non-zero
            // reply leads to the slot-264 call.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84u))));
            var __callee_1087 = ctx->GetU32(2);
            ctx->SetU64(31, 2020708ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callee_1087, ctx, ram);
            bool __cond_1116 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 is loaded with the value before the branch; on the zero path the next
            // record read overwrites it.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (!(__cond_1116))
            {
            // The record object is read again because register 5 now carries the value.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 12u))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 264u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 268u))));
            var __callee_1144 = ctx->GetU32(3);
            ctx->SetU64(31, 2020740ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callee_1144, ctx, ram);
            ctx->SetU64(31, 2020748ul);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            // sub_001DF9F8 on the record object yields a result that sub_001DFA00 receives along
            // with the main object.
            sub_001DF9F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2020760ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            ctx->SetU64(31, 2020768ul);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            // A second sub_001DF9F8 on the same record object decides whether to go on: zero
            // restores register 16 and returns at once, skipping the remaining records.
            sub_001DF9F8(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
                {
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))));
                goto __L_1278;
                }
            }
    // Steps to the next record: the count goes up, the pointer moves 24 bytes, and the walk stops
    // at 8 records or a zero record pointer.
    ctx->SetS32(18, ctx->GetS32(18) + 1);
    ctx->SetU64(2, ((ctx->GetS64(18) < 8L))?(1ul):(0ul));
    bool __cond_1292 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(16, ctx->GetS32(16) + 24);
            if (__cond_1292)
            {
                break;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            }
        }
    }
    ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))));
    __L_1278:
    ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))));
    ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))));
    ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Same flow as sub_001ED508, except that each accepted record object has its slot 272/276 called
/// with the value, the same slot sub_001ED2E0 uses on the main object.
/// </summary>
public static void sub_001ED5E0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(2020832u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
    ctx->SetU64(31, 2020872ul);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_001DFA00(ctx, ram);
    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2020888ul);
    ctx->SetS32(5, -99);
    sub_001DFA00(ctx, ram);
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u))));
    bool __cond_1072 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(16, ctx->GetS32(17) + 16);
    if (!(__cond_1072))
    {
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            while (true)
            {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84u))));
            var __callee_1109 = ctx->GetU32(2);
            ctx->SetU64(31, 2020924ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callee_1109, ctx, ram);
            bool __cond_1138 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (!(__cond_1138))
            {
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 12u))));
            // The table entry at 272 and 276 is used here, in place of 264 and 268.
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 272u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 276u))));
            var __callee_1166 = ctx->GetU32(3);
            ctx->SetU64(31, 2020956ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callee_1166, ctx, ram);
            ctx->SetU64(31, 2020964ul);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            sub_001DF9F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2020976ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            ctx->SetU64(31, 2020984ul);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            sub_001DF9F8(ctx, ram);
            // A zero result from this second sub_001DF9F8 call ends the walk early through
            // __L_1300.
            if (ctx->GetU64(2) == ctx->GetU64(0))
                {
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))));
                goto __L_1300;
                }
            }
    // The count and the 24-byte step cap the walk at 8 records, and a zero record pointer ends it
    // sooner.
    ctx->SetS32(18, ctx->GetS32(18) + 1);
    ctx->SetU64(2, ((ctx->GetS64(18) < 8L))?(1ul):(0ul));
    bool __cond_1314 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(16, ctx->GetS32(16) + 24);
            if (__cond_1314)
            {
                break;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
            }
        }
    }
    // Both exits reload registers 16 to 19 and 31 from the frame and release its 80 bytes.
    ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))));
    __L_1300:
    ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))));
    ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))));
    ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
