/*
 * Walks a list of 12-byte entries reached from the pointer in register 4. Each entry whose flag
 * word shares a bit with the mask in register 5 goes to a handler chosen by the exact mask value.
 * A nonzero fourth argument then picks the first matching record from a six-record table and
 * dispatches once more. The result leaves in register 2: 0 when a guard call rejects the pointer,
 * otherwise register 23, which becomes 1 once any handler has been invoked. Registers 16 to 23, 30
 * and 31 are saved in a 208-byte stack frame on entry and restored on every exit, and loop state
 * lives in that frame so it survives the calls.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // === FUNCTIONS === //

    public static unsafe void sub_0038C890(CpuContext* ctx, byte* ram)
    {
        // --- Prologue ---
        if (RuntimeDispatcher.CheckEntry(3721360u, ctx, ram)) return;
        // Opens a 208-byte frame by moving register 29 down; every save slot below is a fixed
        // offset from this new value, and the epilogue adds the same 208 back.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        // Arguments in registers 4, 5 and 6 are copied into saved registers 18, 19 and 22 so they
        // survive the calls below: register 18 is the pointer being processed, register 19 the
        // mask tested against entry flags, and register 22 a value passed on to several handlers.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        // Register 16 starts at 0 so that, when the first call does not return 15, the test after
        // the if block sees 0 and processing continues.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        // Only the low 64 bits of register 31 are saved, at sp+48, and they are restored just
        // before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Register 31 is set before each call; its incoming value was saved just above, so
        // overwriting it here does not disturb the final return.
        ctx->SetU64(31, 3721428ul);
        // The fourth argument is parked at sp+20 and read again only after the entry loop, where a
        // zero value skips the table phase entirely.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(7));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(3, 15);
        // A result of exactly 15 from sub_003ACD28 triggers a second check through sub_003ACE70;
        // any other result goes straight on with register 16 still 0.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetU64(31, 3721448ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003ACE70(ctx, ram);
            // An unsigned less-than-1 test, so register 16 becomes 1 only when sub_003ACE70
            // returned 0. Example: a return of 0 gives 1 and the function returns 0 below; a
            // return of 5 gives 0 and processing continues.
            ctx->SetU64(16, (ulong)((ctx->GetU64(2) < (ulong)(1ul)) ? 1 : 0));
        }
        bool cond_L1 = !(ctx->GetU64(16) == ctx->GetU64(0));
        // Register 2 is zeroed before the branch, so the early exit to the epilogue hands the
        // caller 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_L1)
        {
            // Register 20 holds the word at pointer+76; the entry list header is reached through
            // it at offset 32 and is re-read there whenever it is needed.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3721476ul);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_0038C7D0 receives the pointer and the mask; a zero result ends the function with
            // return value 0.
            sub_0038C7D0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The list header pointer is loaded into register 4; a null header skips the entry
                // loop but not the table phase after it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
            }
            else
            {
                // Zero-result path: register 2 is cleared and control jumps straight to the
                // epilogue, so the caller sees 0.
                int branchTemp = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchTemp != 0) goto L_0038CBFC;
            }
            bool cond_L8 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 23 is the return value for every path from here on: 0 until a handler is
            // dispatched, then set to 1 right before each dispatching call.
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_L8)
            {
                // The header's first word is the entry count, tested as signed, so a count of zero
                // or below skips the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool cond_L9 = ctx->GetS64(2) <= (long)(0L);
                // sp+24 is the loop index, zeroed before the count test so it is already valid
                // when the loop starts.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                if (!cond_L9)
                {
                    ctx->SetS32(2, 5439488);
                    // sp+32, sp+36 and sp+40 are byte offsets into the entry array. All start at 0
                    // and grow by 12 per pass, so they always equal the index times 12. Example:
                    // on the third pass each holds 24.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                    // Register 21 is a fixed address; the word at register 21 minus 16 serves as a
                    // counter that is incremented and later decremented around the virtual calls
                    // in the 512 path.
                    ctx->SetS32(21, ctx->GetS32(2) + -26228);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
                    // Argument 6 shifted right by 17 is stored at sp+28 for the 131072 case, which
                    // dispatches only entries whose second word equals it. Example: 393216 stores
                    // 3.
                    ctx->SetS32(2, (int)(ctx->GetU32(22) >> 17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                    // Register 30 points into the frame at sp+16 and is passed as the work area to
                    // the paired calls sub_003685C0 and sub_003685E0.
                    ctx->SetS32(30, ctx->GetS32(29) + 16);
                    bool branchTemp;
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        // The entry address is the array base stored at header+4 plus the current
                        // offset from sp+40; register 16 keeps it for the handlers below.
                        ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(19));
                        // An entry is handled only when its first word shares at least one bit
                        // with the mask; otherwise the pass falls through to the index update.
                        bool cond_L10 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 512);
                        if (!cond_L10)
                        {
                            // The mask value picks the handler. Exactly 512 reaches the shared
                            // block with register 2 cleared. Smaller masks are matched against 2
                            // and 4, larger ones against 131072 and 262144, and any other value
                            // goes to the generic handler.
                            bool cond_L15 = ctx->GetU64(19) == ctx->GetU64(2);
                            ctx->SetU64(2, (ulong)((ctx->GetS64(19) < (long)(513L)) ? 1 : 0));
                            if (!cond_L15)
                            {
                                bool cond_L13 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 2);
                                if (!cond_L13)
                                {
                                    bool cond_L23 = ctx->GetU64(19) == ctx->GetU64(2);
                                    ctx->SetS32(2, 4);
                                    // Mask 2 dispatches to sub_0037E7F8 with the entry data
                                    // pointer and a word loaded from a fixed address.
                                    if (cond_L23) goto L_0038CA2C;
                                    bool cond_L22 = ctx->GetU64(19) == ctx->GetU64(2);
                                    ctx->SetU64(2, ctx->GetU64(19) ^ 512ul);
                                    // Mask 4 joins the 512 path with register 2 holding mask XOR
                                    // 512, which is nonzero, so that block picks table index 117
                                    // instead of 107.
                                    if (cond_L22) goto L_0038CAB0;
                                    int branchTemp_3 = 1;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                                    // For unmatched small masks, register 2 carries the list
                                    // header pointer into the generic handler block, which reads
                                    // the entry array base from it.
                                    if (branchTemp_3 != 0) goto L_0038CAAC_2;
                                }
                                ctx->SetS32(2, 131072);
                                bool cond_L27 = ctx->GetU64(19) == ctx->GetU64(2);
                                ctx->SetS32(2, 262144);
                                // Mask 131072 goes to the block that compares the entry's second
                                // word with the shifted argument stored at sp+28.
                                if (cond_L27) goto L_0038CA7C;
                                bool cond_L29 = ctx->GetU64(19) == ctx->GetU64(2);
                                ctx->SetU64(2, ctx->GetU64(19) ^ 512ul);
                                // Mask 262144 also joins the 512 path with a nonzero XOR result,
                                // selecting index 117.
                                if (cond_L29) goto L_0038CAB0;
                                int branchTemp_4 = 1;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                                if (branchTemp_4 != 0) goto L_0038CAAC_2;
                            L_0038CA2C:
                                ctx->SetS32(7, 5439488);
                                ctx->SetS32(2, 4849664);
                                // Every handler is preceded by a call to sub_0038D358 with a word
                                // read from this same fixed address, and its result becomes the
                                // handler's first argument.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294940984u));
                                // Register 16 advances to entry+8, past the flag word and the
                                // second word, and that data pointer is what the handlers receive.
                                ctx->SetS32(16, ctx->GetS32(16) + 8);
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958952u));
                                ctx->SetU64(31, 3721668ul);
                                // Register 23 is set before the call, so the function reports 1
                                // once a handler has been invoked, whatever the handler returns.
                                ctx->SetS32(23, 1);
                                sub_0038D358(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 3721688ul);
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                // Arguments: register 4 from sub_0038D358, register 5 the entry
                                // data pointer, register 6 the pointer being processed, register 7
                                // the word loaded from the second fixed address.
                                sub_0037E7F8(ctx, ram);
                                int branchTemp_5 = 1;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                // Register 2 is reloaded with the index because the update block
                                // after the label expects it there.
                                if (branchTemp_5 != 0) goto L_0038CAB8;
                            L_0038CA7C:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                                bool cond_L35 = !(ctx->GetU64(2) == ctx->GetU64(11));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                // The entry's second word must equal the value stored at sp+28; on
                                // a mismatch the entry is skipped with the index already loaded
                                // into register 2.
                                if (cond_L35) goto L_0038CAB8;
                                ctx->SetS32(12, 5439488);
                                ctx->SetS32(16, ctx->GetS32(16) + 8);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294940984u));
                                ctx->SetU64(31, 3721732ul);
                                ctx->SetS32(23, 1);
                                sub_0038D358(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 3721752ul);
                                ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                                // Same handler as the mask 2 case, but register 7 here is argument
                                // 6 rather than a loaded word.
                                sub_0037E7F8(ctx, ram);
                                int branchTemp_6 = 1;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                if (branchTemp_6 != 0) goto L_0038CAB8;
                            }
                            // Reached only when the mask is exactly 512, so this XOR yields 0 and
                            // the next block selects index 107.
                            ctx->SetU64(2, ctx->GetU64(19) ^ 512ul);
                        L_0038CAB0:
                            ctx->SetS32(16, 117);
                            ctx->SetS32(3, 107);
                            ctx->SetS32(7, 5439488);
                            // Register 16 is 117 by default and becomes 107 only when register 2
                            // is 0, meaning mask 512. Example: 512 XOR 512 is 0, giving 107; 4 XOR
                            // 512 is 516, giving 117.
                            if (ctx->GetU64(2) == 0ul)
                            {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }
                            ctx->SetS32(7, ctx->GetS32(7) + -21480);
                            ctx->SetS32(3, 5439488);
                            // The index is scaled by 4 and added to a fixed table base, so
                            // register 16 becomes the address of a 32-bit table slot; the table
                            // phase indexes the same base.
                            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << 2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940956u));
                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(7));
                            ctx->SetS32(5, 72);
                            ctx->SetU64(31, 3721812ul);
                            ctx->SetS32(23, 1);
                            // sub_003ACFC8 receives a word from a fixed address and the constant
                            // 72; its result becomes the first argument of sub_003B03B8.
                            sub_003ACFC8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(5, 5439488);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(7, ctx->GetS32(5) + -26228);
                            // An 8-byte value at the address in register 21 is copied into the
                            // frame at sp+0 with unaligned load and store pairs, which work
                            // whatever the alignment of either address, then read back as one
                            // 64-bit value into register 7.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(7) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(7));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29));
                            ctx->SetS32(8, ctx->GetS32(8) + 8);
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(6, -1);
                            ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(2));
                            ctx->SetU64(31, 3721888ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            // sub_003B03B8 gets registers 4 to 10: the sub_003ACFC8 result, the
                            // word at entry+8, -1, the copied 8-byte value, the table word plus 8,
                            // the pointer being processed and 0. Its result, kept in register 16,
                            // is the target of two virtual calls below.
                            sub_003B03B8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(4, 5439488);
                            ctx->SetS32(4, ctx->GetS32(4) + -26280);
                            ctx->SetU64(31, 3721908ul);
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            // sub_003685C0 and the later sub_003685E0 take the same first argument
                            // and the sp+16 area, and this call's result is handed to
                            // sub_003685E0, so the two calls bracket the work in between.
                            sub_003685C0(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(12, 5439488);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294967280u));
                            ctx->SetS32(12, ctx->GetS32(12) + -26244);
                            ctx->SetS32(2, 5111808);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8u));
                            ctx->SetS32(5, ctx->GetS32(2) + 13288);
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(6, ctx->GetS32(6) + 11280);
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
                            ctx->SetS32(7, 120);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
                            // The pointer being processed is stored into an array whose base is
                            // the word at a fixed address plus 8, at the slot given by the
                            // counter, and the counter is then incremented. Example: a counter of
                            // 3 writes base+12 and stores 4.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294967280u, ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            uint indirectTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 3721988ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            // Virtual call: the word at pointer+8 points to a table whose signed
                            // 16-bit value at +8 is added to the pointer to form register 4, and
                            // whose word at +12 is the call target.
                            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
                            // Same call shape on the sub_003B03B8 result, with 2001 as the fourth
                            // argument.
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            ctx->SetS32(5, 5111808);
                            ctx->SetS32(5, ctx->GetS32(5) + 13392);
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(6, ctx->GetS32(6) + 12728);
                            ctx->SetS32(7, 2001);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
                            uint indirectTarget_2 = ctx->GetU32(2);
                            ctx->SetU64(31, 3722028ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(indirectTarget_2, ctx, ram);
                            ctx->SetS32(4, 5439488);
                            ctx->SetS32(4, ctx->GetS32(4) + -26280);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3722052ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            // sub_00367E70 receives the pointer being processed and the
                            // sub_003B03B8 result, with 0 in register 7.
                            sub_00367E70(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            ctx->SetS32(7, 2004);
                            ctx->SetS32(5, 5111808);
                            ctx->SetS32(5, ctx->GetS32(5) + 13392);
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(6, ctx->GetS32(6) + 12728);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            uint indirectTarget_3 = ctx->GetU32(2);
                            ctx->SetU64(31, 3722092ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            // This call uses the table's second slot, offset 16 for the adjustment
                            // and 20 for the target, with 2004 as the fourth argument.
                            RuntimeDispatcher.CallIndirect(indirectTarget_3, ctx, ram);
                            ctx->SetS32(7, 5439488);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294967280u));
                            ctx->SetS32(7, ctx->GetS32(7) + -26244);
                            ctx->SetS32(4, 5111808);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                            ctx->SetS32(5, ctx->GetS32(4) + 11240);
                            ctx->SetS32(6, 5111808);
                            ctx->SetS32(6, ctx->GetS32(6) + 11280);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(7, 126);
                            // The array slot at the counter minus 1 is loaded, then called through
                            // its table's second slot with 126 as the fourth argument.
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            uint indirectTarget_4 = ctx->GetU32(3);
                            ctx->SetU64(31, 3722160ul);
                            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(indirectTarget_4, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294967280u));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(4, 5439488);
                            ctx->SetS32(4, ctx->GetS32(4) + -26280);
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(31, 3722192ul);
                            // The counter is decremented and written back, undoing the increment
                            // above; sub_003685E0 then receives the sub_003685C0 result and the
                            // same sp+16 area.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294967280u, ctx->GetU32(2));
                            sub_003685E0(ctx, ram);
                            int branchTemp_7 = 1;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                            if (branchTemp_7 != 0) goto L_0038CAB8;
                        L_0038CAAC_2:
                            ctx->SetS32(11, 5439488);
                            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(23, 1);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294940984u));
                            ctx->SetU64(31, 3722228ul);
                            // Generic handler: the entry is addressed from the header in register
                            // 2 plus the offset at sp+32, which equals the sp+40 offset used at
                            // the loop top.
                            ctx->SetS32(16, ctx->GetS32(12) + ctx->GetS32(16));
                            sub_0038D358(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 8);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3722252ul);
                            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                            // sub_0037E730 receives the sub_0038D358 result, the entry data
                            // pointer, the pointer being processed and argument 6.
                            sub_0037E730(ctx, ram);
                        }
                        // Entries whose flags miss the mask arrive here and, like every other path
                        // into the update block, need the index in register 2.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    L_0038CAB8:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        // The header pointer is re-read through register 20 on each pass and the
                        // count is read from it fresh, so the loop test sees any change the
                        // handlers made to either.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                        ctx->SetS32(7, ctx->GetS32(7) + 12);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                        // The index and the three offsets advance together and are stored back;
                        // the offsets step by 12, the entry size.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(7));
                        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        ctx->SetS32(11, ctx->GetS32(11) + 12);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(12) < ctx->GetS64(2)) ? 1 : 0));
                        // The loop repeats while the new index is below the count, compared as
                        // signed values.
                        branchTemp = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(11));
                    }
                    while (branchTemp);
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            bool cond_L70 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            // The fourth argument saved at sp+20 gates the table phase; when it is 0 the function
            // returns register 23 unchanged.
            if (!cond_L70)
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294960480u));
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(20, 5439488);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(19));
                bool cond_L71 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                // The table of 8-byte records begins 6816 bytes below the fixed base in register
                // 16. Record 0's first word is tested against the mask first, and register 17
                // stays 0 if it matches.
                if (!cond_L71)
                {
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    do
                    {
                        // Records 1 to 5 are scanned for the first whose first word shares a bit
                        // with the mask. If none does, the scan stops at 6 and register 17 remains
                        // 0, so record 0 is used.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < (long)(6L)) ? 1 : 0));
                        bool cond_L72 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(16) + -6816);
                        if (cond_L72) goto L_0038CB90;
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(5) << 3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(19));
                        if (ctx->GetU64(4) != ctx->GetU64(0)) break;
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                    }
                    while (true);
                    // Register 17 takes the matching index. Example: a match at record 3 sets it
                    // to 3.
                    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                }
            L_0038CB90:
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 32u));
                ctx->SetS32(21, ctx->GetS32(16) + -6816);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
                // Register 19, the mask, is reused for the record index times 8, the byte offset
                // of the chosen record.
                ctx->SetS32(19, (int)((uint)ctx->GetU32(17) << 3));
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                uint indirectTarget_5 = ctx->GetU32(2);
                ctx->SetU64(31, 3722436ul);
                // Register 20 is reused as the base of the same word table indexed earlier with
                // 107 and 117.
                ctx->SetS32(20, ctx->GetS32(20) + -21480);
                RuntimeDispatcher.CallIndirect(indirectTarget_5, ctx, ram);
                ctx->SetS32(3, ctx->GetS32(21) + 4);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
                ctx->SetU64(31, 3722464ul);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(20));
                // The record's second word, at record+4, is scaled by 4 to pick a slot in that
                // table, and the slot's address goes to sub_003A2AB8 in register 5. Example: a
                // second word of 10 gives base+40.
                sub_003A2AB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool cond_L87 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
                // A nonzero result from sub_003A2AB8 dispatches directly on the record's first
                // word; a zero result falls back to sub_003ABD48.
                if (!cond_L87)
                {
                    ctx->SetS32(3, 16384);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool cond_L92 = ctx->GetU64(4) == ctx->GetU64(3);
                    ctx->SetS32(2, 8192);
                    if (cond_L92) goto L_0038CD60;
                    bool cond_L93 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, 5439488);
                    if (cond_L93) goto L_0038CD60;
                    // Record word 16384 or 8192 selects sub_0037E8B8, anything else sub_0037E9C8.
                    // Register 2 is set to the fixed base before that jump because the L_0038CD84
                    // block reads its sub_0038D358 argument through register 2 without reloading
                    // it.
                    goto L_0038CD84;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
                ctx->SetU64(31, 3722532ul);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(20));
                // sub_003ABD48 receives the pointer being processed, the same table slot address
                // and 0; a zero result returns register 23.
                sub_003ABD48(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool cond_L88 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
                if (cond_L88) goto L_0038CBFC;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool cond_L89 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
                // Bit 4 of the found item's first word must be set; otherwise the function returns
                // register 23 without dispatching.
                if (cond_L89) goto L_0038CBFC;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                bool cond_L91 = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // When the item's word at +36 already equals the pointer being processed, the
                // rewrite below is skipped.
                if (!cond_L91)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                    uint indirectTarget_6 = ctx->GetU32(2);
                    ctx->SetU64(31, 3722596ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(indirectTarget_6, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, -16580608);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                    ctx->SetS32(4, 262144);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    // Virtual call on the item through its slot at 128 and 132. The returned
                    // pointer's first word is masked with -16580608 OR 65535, then OR-ed with
                    // 262144, rewriting one bit field and keeping the other bits.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
                ctx->SetS32(3, 16384);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool cond_L98 = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetS32(2, 8192);
                if (!cond_L98)
                {
                    bool cond_L101 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, 1);
                    if (!cond_L101)
                    {
                        bool cond_L103 = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(2, 5439488);
                        // On this path the record word values 16384, 8192 and 1 lead to
                        // sub_0037E8B8; any other value loads the fixed base into register 2 and
                        // leads to sub_0037E9C8.
                        if (cond_L103) goto L_0038CD84;
                    }
                }
            L_0038CD60:
                ctx->SetS32(2, 5439488);
                ctx->SetU64(31, 3722676ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                sub_0038D358(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 3722700ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_0037E8B8 gets the sub_0038D358 result, the pointer being processed, the item
                // from register 16, 0 in register 7 and argument 6 in register 8.
                sub_0037E8B8(ctx, ram);
                int branchTemp_9 = 1;
                // Register 23 is set to 1 alongside the jump, so the function returns 1 after
                // either table-phase handler.
                ctx->SetS32(23, 1);
                if (branchTemp_9 != 0) goto L_0038CC08;
            L_0038CD84:
                ctx->SetU64(31, 3722716ul);
                // Register 2 still holds the fixed base loaded before each jump to this label.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                sub_0038D358(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 3722740ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Same arguments as the sub_0037E8B8 call in the other block.
                sub_0037E9C8(ctx, ram);
                ctx->SetS32(23, 1);
            }
        L_0038CC08:
            ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        }
    L_0038CBFC:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releasing the frame must match the 208 bytes taken in the prologue, or the caller's
        // stack pointer would be off.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Control returns through RuntimeDispatcher.OnReturn using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
