/*
 * Walks a list of entries attached to an object and, for each entry kind, pushes objects onto
 * stacks held in fixed memory records, calls handlers through function tables, and appends packed
 * words to a bounded array. sub_0037D5A0 takes the object in register 4. It reads a list
 * descriptor from the object's +152 field and moves a cursor between the descriptor's +4 and +8
 * words, saving progress at +12; sub_0037EF58 yields each next position. sub_0037D900 appends a
 * value to an array with a capacity check and a guard against repeating the last value, and
 * sub_0037D990 and sub_0037D9A4 pack fields into that value. The code follows one register
 * convention: register 29 is the stack pointer, 31 the return address, 4 to 8 carry arguments, 2
 * carries results, and 0 reads as zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0037D5A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37D5A0, ctx, ram)) return;
        // Opens a 176-byte frame. Registers 16 to 23, 30 and 31 are saved into it and restored
        // from the same slots at the end, so the loop can keep values in them across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 23 is saved before it is overwritten with the object argument. That object is
        // passed to sub_0037D420 again after each handled type-1 entry and at the finish.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Register 19 holds the list descriptor from the object's +152 field: +4 is the start, +8
        // the end and +12 the current cursor. An empty list, where start equals end, jumps
        // straight to the finishing calls.
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 152)));
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
        bool cond_21 = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetS32(3, 5439488);
        if (cond_21) goto label_179;
        // These are loop constants. Register 30 is 1, register 21 points at a fixed record (a
        // fixed base plus -26280) that both entry kinds share, and register 22 keeps the stack
        // pointer for use as a scratch buffer.
        ctx->SetS32(30, 1);
        ctx->SetS32(21, ctx->GetS32(3) + -26280);
        ctx->SetU64(22, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, (uint)(ctx->GetU64(17)));
    // Dispatches on the entry's first word: 1 runs the path below, 2 runs the path at label_51,
    // and any other value runs only the pending-call check at label_29.
    label_22:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        bool cond_27 = !(ctx->GetU64(2) == ctx->GetU64(30));
        ctx->SetS32(4, 2);
        if (cond_27) goto label_51;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // Copies the entry's +4 word into the shared record's +60 field before any test can skip
        // the entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 60, (uint)(ctx->GetU64(2)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // Bit 4 of the first word of the entry's +16 object decides the path; when that bit is
        // clear, the XOR leaves 1 and the entry is passed over. Example: word 16 gives 1, then 0
        // after the XOR, so the entry goes on; word 8 gives 0, then 1, so it is skipped.
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        bool cond_48 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(20, 5439488);
        if (cond_48) goto label_36;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3659316);
        // Register 18 acts as a skip flag. It becomes 1 only when sub_003ACD28 returns 19 and
        // sub_003ACE70 then returns 0 for the same +16 object; a nonzero flag sends the entry to
        // label_29.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(3, 19);
        bool cond_60 = ctx->GetU64(2) == ctx->GetU64(3);
        if (!cond_60) goto label_80;
        ctx->SetU64(31, 3659336);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACE70(ctx, ram);
        bool cond_80 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond_80) goto label_83;
        ctx->SetU64(18, ctx->GetU64(30));
    label_83:
    label_80:
        bool cond_85 = !(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(2, 5439488);
        if (cond_85) goto label_29;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        // A non-negative value at +8 goes straight to the handler. Otherwise, an object whose +76
        // field is zero also goes ahead. A nonzero +76 requires the object's +24 field to equal
        // the negated +8 value, else the entry is skipped. Example: +8 = -3 needs +24 = 3.
        bool cond_99 = !(ctx->GetS64(4) < 0);
        if (!cond_99) goto label_89;
        ctx->SetS32(4, ctx->GetS32(20) + -26280);
        goto label_94;
    label_89:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76)));
        bool cond_108 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond_108) goto label_103;
        ctx->SetS32(4, ctx->GetS32(20) + -26280);
        goto label_94;
    label_103:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24)));
        ctx->SetS32(2, (int)((int)ctx->GetU32(0) - (int)ctx->GetU32(4)));
        bool cond_123 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(2, 5439488);
        if (cond_123) goto label_29;
        ctx->SetS32(4, ctx->GetS32(20) + -26280);
    // sub_003685C0 and sub_003685E0 bracket the handler call on the shared record, with the stack
    // frame as their buffer. The value returned by the first call is kept in register 16 and
    // handed to the second.
    label_94:
        ctx->SetU64(31, 3659404);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003685C0(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
        // Register 8 gets the +76 field of whatever sub_0038D080 returns for the +16 object. When
        // that object pointer is null, register 8 is zero instead.
        bool cond_136 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (cond_136) goto label_139;
        ctx->SetU64(31, 3659424);
        sub_0038D080(ctx, ram);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76)));
        goto label_150;
    label_139:
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    label_150:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
        // sub_0036A028 receives the shared record, the word that the entry's +12 field points at,
        // the +16 object, -1, and register 8.
        ctx->SetS32(7, -1);
        ctx->SetU64(31, 3659460);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        sub_0036A028(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3659476);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003685E0(ctx, ram);
        ctx->SetU64(31, 3659484);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // sub_0037D420 runs on the object after the closing bracket call, so it runs once for each
        // type-1 entry that reaches the handler.
        sub_0037D420(ctx, ram);
        ctx->SetS32(2, 5439488);
        goto label_29;
    // For type 2, the entry's +8 object is pushed onto a pointer stack in the shared record, whose
    // count is at +36 and array at +44. Calls are then made through that object's table before and
    // after sub_00367E70. Example: a count of 3 stores at array+12 and makes the count 4.
    label_51:
        bool cond_54 = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetS32(20, 5439488);
        if (cond_54) goto label_36;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        ctx->SetS32(18, ctx->GetS32(20) + -26280);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(6, ctx->GetS32(6) + -456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 60, (uint)(ctx->GetU64(2)));
        ctx->SetS32(7, 120);
        ctx->SetS32(2, 5439488);
        ctx->SetS32(2, ctx->GetS32(2) + -26244);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU64(8)));
        ctx->SetS32(4, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, (uint)(ctx->GetU64(3)));
        ctx->SetS32(5, ctx->GetS32(4) + 936);
        // The pushed object's +8 field leads to a table. The signed 16-bit value at the table's +8
        // is added to the object pointer to form the first argument, and the word at +12 is the
        // function called, here with register 7 set to 120.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
        ctx->SetU64(31, 3659592);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3659604);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // This is the same bracket as in the type-1 path, but with the frame pointer kept in
        // register 22. sub_00367E70 gets the entry's +8, +12 and +16 words in registers 5, 6 and
        // 7.
        sub_003685C0(ctx, ram);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3659628);
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        sub_00367E70(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3659644);
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003685E0(ctx, ram);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(4, 5439488);
        // Reloads the count, so the table call acts on whatever object is now on top: index
        // count-1, reached by the -4 offset. It uses the table's +16 adjustment and +20 function
        // with register 7 set to 126. The count is then decremented, which pops that object.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
        ctx->SetS32(5, ctx->GetS32(2) + -496);
        ctx->SetS32(4, ctx->GetS32(4) + -26244);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(6, ctx->GetS32(6) + -456);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(7, 126);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
        ctx->SetU64(31, 3659712);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
        // The shared record's +0 word is a second count over an array at its +8. When that count
        // is positive, the top object's +16/+20 table call runs with register 7 set to 160, and
        // the count drops by one. The same step repeats at label_29, so one type-2 entry can drain
        // up to two objects from that stack.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294941016)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool cond_410 = ctx->GetS64(3) <= 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, (uint)(ctx->GetU64(2)));
        if (cond_410) goto label_227;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(4, 5111808);
        ctx->SetS32(7, 160);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, ctx->GetS32(4) + 264);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292)));
        ctx->SetS32(4, 5111808);
        ctx->SetS32(6, ctx->GetS32(4) + 104);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
        ctx->SetU64(31, 3659788);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294941016)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294941016, (uint)(ctx->GetU64(2)));
    label_227:
    label_36:
        ctx->SetS32(2, 5439488);
    // Every entry kind reaches this step. Each path set register 20 to the same fixed base before
    // branching here, so the write-back goes to the shared record's +0 count.
    label_29:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016)));
        bool cond_244 = ctx->GetS64(3) <= 0;
        ctx->SetS32(2, ctx->GetS32(2) + -26280);
        if (cond_244) goto label_234;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(4, 5111808);
        ctx->SetS32(7, 160);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, ctx->GetS32(4) + 264);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292)));
        ctx->SetS32(4, 5111808);
        ctx->SetS32(6, ctx->GetS32(4) + 104);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
        ctx->SetU64(31, 3659872);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294941016)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294941016, (uint)(ctx->GetU64(2)));
    // Decides whether to stop, re-reading start and end because the calls above may have changed
    // them. If end is not below start, the walk stops once the cursor is at or past end. Otherwise
    // the range wraps, and the walk stops only when the cursor is at or past end and also below
    // start. Example: with start 100 and end 40, cursors 120 and 20 continue, while cursor 60
    // stops.
    label_234:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? (ulong)1 : 0);
        bool cond_270 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(3)) ? (ulong)1 : 0);
        if (cond_270) goto label_267;
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        goto label_299;
    label_267:
        bool cond_275 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond_275) goto label_284;
        ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(4)) ? (ulong)1 : 0);
        ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
        bool cond_291 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond_291) goto label_295;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
    label_295:
    label_284:
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
    label_299:
        bool cond_301 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (cond_301) goto label_179;
        ctx->SetU64(31, 3659952);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_0037EF58 gets the descriptor and the current cursor and returns the next position.
        // Reaching end stops the loop; otherwise the new cursor is stored at +12 before the next
        // pass.
        sub_0037EF58(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_316 = ctx->GetU64(17) == ctx->GetU64(3);
        if (cond_316) goto label_179;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, (uint)(ctx->GetU64(17)));
        goto label_22;
    // These finishing steps run on every exit, including an empty list. sub_0037D420 runs on the
    // object, then sub_0037E600 on the descriptor; after that the saved registers are restored and
    // the frame is released.
    label_179:
        ctx->SetU64(31, 3659976);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_0037D420(ctx, ram);
        ctx->SetU64(31, 3659984);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0037E600(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends the value in register 5 to an array owned by the object in register 4, unless the
    /// array is full or its last element already equals the value.
    /// </summary>
    public static unsafe void sub_0037D900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37D900, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 164)));
        // The count at +52 is compared, as a signed number, with the capacity at +164. At or above
        // capacity the call returns without storing anything; for example, count 8 with capacity 8
        // returns.
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? (ulong)1 : 0);
        bool cond_30 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        if (cond_30) goto label_87;
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 56)));
        // With a positive count, the element at index count-1 (the -4 offset from array+count*4)
        // is compared with the value. A match returns at once, after restoring register 31 on the
        // way out. A count of zero or less skips this check.
        bool cond_43 = ctx->GetS64(3) <= 0;
        ctx->SetS32(4, (int)(ctx->GetU32(3) << 2));
        if (cond_43) goto label_45;
        ctx->SetS32(2, (int)((int)ctx->GetU32(4) + (int)ctx->GetU32(5)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292)));
        bool cond_51 = ctx->GetU64(3) == ctx->GetU64(7);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        if (cond_51) goto label_54;
    label_45:
        ctx->SetS32(3, (int)((int)ctx->GetU32(4) + (int)ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU64(7)));
        ctx->SetS32(4, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52)));
        // After a store, a word at a fixed address is tested. When it is nonzero, an 8-byte record
        // is built at the frame's base, holding the word at a second fixed address and the stored
        // value. The function pointer read from a third fixed address is then called with that
        // record, its size 8, and that same word.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294958956)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool cond_77 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 52, (uint)(ctx->GetU64(2)));
        if (cond_77) goto label_87;
        ctx->SetS32(2, 5439488);
        ctx->SetS32(3, 5439488);
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940980)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940728)));
        ctx->SetS32(5, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(6)));
        ctx->SetU64(31, 3660160);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)(ctx->GetU64(7)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    label_87:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    label_54:
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Masks and shifts the fields, then falls into sub_0037D9A4, which ORs them into one word and
    /// appends it through sub_0037D900 with the object still in register 4.
    /// </summary>
    public static unsafe void sub_0037D990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37D990, ctx, ram)) return;
        // Register 5 moves to bit 17 and up, so only its low 15 bits survive. Register 6 is cut to
        // 7 bits placed at bits 10 to 16, with bit 0 set. Register 7 is cut to 8 bits. Example:
        // inputs 1, 3 and 2 give 131072, 3073 and 2.
        ctx->SetU64(6, ctx->GetU64(6) & 127);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 17));
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 10));
        ctx->SetU64(7, ctx->GetU64(7) & 255);
        ctx->SetU64(6, ctx->GetU64(6) | 1);
        // falls through to sub_0037D9A4;
        sub_0037D9A4(ctx, ram);
    }

    public static unsafe void sub_0037D9A4(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37D9A4, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 7 lands at bits 2 and up. Continuing the example, 2 becomes 8, and the packed
        // word is 131072 | 3073 | 8 = 134153. When this function is entered directly, registers 5
        // and 6 are used as given, without the masks above.
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 2));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(6));
        // Register 31 is saved here because it is overwritten with the resume address for the
        // sub_0037D900 call, then reloaded before returning.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3660220);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(7));
        sub_0037D900(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
