/*
 * Runs the guest routine sub_0020D700 on the emulated PS2 registers in ctx and guest memory in
 * ram. It saves registers 16–23, 30 and 31 in a 224-byte stack frame. It then asks sub_003BFC60
 * for a work buffer as large as the biggest of four sizes taken from two fixed tables. Next it
 * fills the buffer chunk by chunk through an indirect reader, and after each chunk it uses a jump
 * table to pick a handler by the step index kept at sp+4. Register 30 holds the running result: a
 * handler that leaves it at zero stops the chunk loop, and its final value is returned in register
 * 2. Afterwards it passes the buffer to sub_003BFF60, walks and clears 28 groups of six linked
 * lists reached from r22+312, and restores r22+16 and r22+340.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry r4 points to the object this routine works on and is kept in r22 for the whole
    /// call. r5 points to a second structure, saved at sp+24, whose word at +20 is the signed byte
    /// budget the chunk loop counts down. Following the MIPS convention the code plainly uses, r29
    /// is the stack pointer, register 0 reads as zero, r4–r10 carry arguments and r2 carries a
    /// callee's result.
    /// </summary>
    public static void sub_0020D700(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // before touching the stack pointer or any register, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x20D700U, ctx, ram)) return;
        // Opens a 224-byte frame. The low slots hold locals: sp+0 holds the second table pointer,
        // sp+4 the step index, sp+8 the sub-index and sp+12 a running sum of record sizes.
        // sp+16/20 are out-slots, sp+24 is the saved r5, sp+28 the remaining budget, sp+32 the
        // read offset, sp+36 a once-only flag, and sp+40 the current chunk size. sp+44, 48, 52, 56
        // and 60 hold further loop state. Saved registers sit from sp+64 upward.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // r2 = 1 is the value stored at r22+340 below. That word is cleared again just before the
        // epilogue, so it is set for the whole duration of the routine.
        ctx->SetS32(2, 1);
        // Full 128-bit register contents are saved, because the epilogue reloads them with Read128
        // from the same offsets. Each slot must keep its offset in both places.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(22));
        // The address of the first fixed table is built in two steps: 5308416 now and +2144 two
        // lines below. The result stays in r17 and is passed to sub_0020C0B8 as its second
        // argument.
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(5));
        ctx->SetS32(17, ctx->GetS32(17) + 2144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetVec(16));
        // Adding register 0 is how this code copies one register into another. r22 now keeps the
        // incoming object pointer, because r4 is reused as an argument for every call.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(30));
        // r16 = 5308416 serves as the base for the word read after sub_0020C0B8 returns. Because
        // r16 is reloaded with other values later, the epilogue rebuilds the same base in r3.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(20));
        // r30 starts at 1 as the routine's result. If the budget at sp+28 is not positive, or the
        // first chunk size is zero, the chunk loop never runs and the caller gets 1.
        ctx->SetS32(30, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU64(31));
        // Before each call, r31 is loaded with the guest return address of that call site. The
        // callee and RuntimeDispatcher rely on it, so each call keeps its own constant directly
        // before it.
        ctx->SetU64(31, 2152276UL);
        // Sets r22+340 to 1. The matching store of zero is the last memory write before the
        // registers are restored.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)340, ctx->GetU32(2));
        // Called with r4 = r22 and r5 = the first fixed table (5308416 + 2144).
        sub_0020C0B8(ctx, ram);
        ctx->SetU64(31, 2152284UL);
        // Adding 4294944424 wraps in 32-bit arithmetic, so the address is 5308416 minus 22872. The
        // word read there is passed to sub_0032B698 here, and it is re-read from the same address
        // and passed to sub_0034B118 at the end.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944424U));
        sub_0032B698(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
        // r18 takes the signed word at +20 of the second argument. It is stored at sp+28 and
        // decremented by each chunk size in the bookkeeping step.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
        ctx->SetS32(2, 5308416);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // The second fixed table is at 5308416 + 2184. Its address also ends up at sp+0, and its
        // word at +4 points to the 24-byte records that drive the chunk loop.
        ctx->SetS32(2, ctx->GetS32(2) + 2184);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28, ctx->GetU32(18));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)100));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)28));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)100));
        // The multiply keeps the 64-bit product's low and high 32-bit halves in LO and HI. Only
        // the low half goes into a register, so a product beyond 32 bits is truncated. Every
        // multiply below repeats this pattern.
        long _mult_result1 = (long)ctx->GetS32(4) * ctx->GetS32(6);
        ctx->LO = (ulong)(int)_mult_result1;
        ctx->HI = (ulong)(int)(_mult_result1 >> 32);
        ctx->SetS32(4, (int)_mult_result1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)20));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
        // The next lines reduce four sizes to their unsigned maximum in r16: [first+20],
        // [second+20], [second+28]×[[second+4]+100] and [first+28]×[[first+4]+100]. For example,
        // with 4096, 8192, 6000 and 10000, r16 ends up as 10000.
        ctx->SetU64(3, ctx->GetU64(5) < ctx->GetU64(7) ? 1UL : 0UL);
        long _mult_result2 = (long)ctx->GetS32(2) * ctx->GetS32(8);
        ctx->LO = (ulong)(int)_mult_result2;
        ctx->HI = (ulong)(int)(_mult_result2 >> 32);
        ctx->SetS32(6, (int)_mult_result2);
        // r16 starts as [second+20] and is replaced by [first+20] when that value is not smaller,
        // so r16 holds the larger of the two.
        if (ctx->GetU64(3) == 0UL)
        {
            ctx->SetU64(16, ctx->GetU64(5));
        }
        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(16) ? 1UL : 0UL);
        // If the second table's product is not below the current maximum, it becomes the maximum.
        // The comparisons are unsigned, so a value with the top bit set wins every comparison.
        if (ctx->GetU64(2) == 0UL)
        {
            ctx->SetU64(16, ctx->GetU64(4));
        }
        ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(16) ? 1UL : 0UL);
        bool _cmp1 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // r5 keeps the running maximum unless the first table's product is at least as large. The
        // winner is copied back into r16 for the call to sub_003BFC60.
        if (!_cmp1)
        {
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        }
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 2152396UL);
        // sp+32 is the read offset passed to the indirect reader. It starts at zero and grows by
        // each chunk size in the bookkeeping step.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU32(0));
        // The value sub_003BD250 returns in r2 becomes the first argument to sub_003BFC60. The
        // same pairing occurs before sub_003BFF60 at the end.
        sub_003BD250(ctx, ram);
        // sp+36 = 0 lets the fourth handler body run. That handler sets the flag to 1 when it
        // finishes, so its work happens at most once per call of this routine.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2152424UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Called as (r2, max size, 64, 0, 0). The returned pointer is kept in r21 as the work
        // buffer for all chunk reads. r21 is handed to sub_003BFF60 once the loop ends.
        sub_003BFC60(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(19) + 2184);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // sp+0 keeps the second table's address for the bookkeeping step. sp+4 (step index), sp+8
        // (sub-index) and sp+12 (size sum) all start at zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
        // A budget of zero or less skips the whole chunk loop. The routine then goes straight to
        // releasing the buffer and clearing the lists.
        bool _cmp2 = ctx->GetS64(18) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)12, ctx->GetU32(0));
        if (!_cmp2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
            // The first chunk size is the word at +4 of record 0 in the second table's record
            // array. It is saved at sp+40, and a zero size skips the loop the same way an empty
            // budget does.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
            bool _cmp3 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)40, ctx->GetU32(2));
            if (!_cmp3)
            {
                // Each pass reads one chunk, runs the handler chosen by the step index, and then
                // advances the index, offset and budget. The loop ends when r30 is zero, when the
                // budget falls to zero or below, or when the next record's chunk size is zero.
                bool _loop1;
                do
                {
                    // 5963776 is kept in r16 as well. The fourth handler uses it again, relying on
                    // the calls in between to leave r16 as it is.
                    ctx->SetS32(2, 5963776);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                    // The offset 4294936180 wraps to minus 31116, so r11 is the word at 5963776 −
                    // 31116: an object whose first word points to a table of call entries.
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294936180U));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + (uint)0));
                    ctx->SetS32(9, 1);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    // The entry used is at +112/+116 of that table: a signed 16-bit adjustment and
                    // a target address. The adjustment is added to r11 to form the first argument.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)112));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)116));
                    uint _dispatchTarget0 = ctx->GetU32(2);
                    ctx->SetU64(31, 2152528UL);
                    ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
                    // The target receives the adjusted object and the r5 saved at sp+24. It also
                    // gets the buffer (r6), the offset from sp+32 (r7), the chunk size from sp+40
                    // (r8), 1 in r9 and 0 in r10.
                    RuntimeDispatcher.CallIndirect(_dispatchTarget0, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                    // The call must return exactly the requested chunk size. Any other value sets
                    // r30 to 0 and leaves the loop at once, skipping the bookkeeping, so the
                    // routine returns 0.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    }
                    ctx->SetU64(31, 2152548UL);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    // Called with r22. A 1 is then stored at +32 of the pointer it returns, and
                    // this happens on every successful read, before the handler runs.
                    sub_0020E748(ctx, ram);
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)32, ctx->GetU32(3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                    // The step index selects a jump-table word only when it is below 8 as an
                    // unsigned value. Larger indexes take the else-branch, which zeroes r30 and
                    // ends the loop.
                    ctx->SetU64(2, ctx->GetU64(3) < 8UL ? 1UL : 0UL);
                    bool _cmp4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4980736);
                    if (!_cmp4)
                    {
                        // The table address is 4980736 − 25088 + index×4. For example, index 3
                        // reads the fourth word. That word is a guest address, matched against the
                        // labels below.
                        ctx->SetS32(3, (int)(uint)ctx->GetU32(3) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + -25088);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
                        _dispatchTarget0 = ctx->GetU32(4);
                        // Six addresses map to local labels. One of them is L_0020E0C0 itself, so
                        // that step does only the bookkeeping and leaves r30 unchanged.
                        switch (_dispatchTarget0)
                        {
                            case 2152596U: goto L_0020D894;
                            case 2152840U: goto L_0020D988;
                            case 2153156U: goto L_0020DAC4;
                            case 2153472U: goto L_0020DC00;
                            case 2154064U: goto L_0020DE50;
                            case 2154688U: goto L_0020E0C0;
                        }
                        // An address that matches none of the labels is handed to the dispatcher,
                        // and the method returns without its epilogue. The frame and the saved
                        // registers stay as they are for whatever runs at that address.
                        RuntimeDispatcher.JumpIndirect(_dispatchTarget0, ctx, ram);
                        return;
                    // First handler. It picks a record of the first table by step index, decides
                    // which value to use as r8, and calls sub_00206EB0, whose result becomes r30.
                    // A failed size or sub_003D9878 check instead stores 4 at +16 of the
                    // sub_0020E748 result and zeroes r30.
                    L_0020D894:
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2152608UL);
                        // r16 = 24 is the byte size of one record in the first table's array. It
                        // is used to scale the step index here and the index returned by
                        // sub_00253200.
                        ctx->SetS32(16, 24);
                        sub_0020E748(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, 5308416);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                        ctx->SetS32(20, ctx->GetS32(4) + 2144);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                        long _mult_result3 = (long)ctx->GetS32(2) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mult_result3;
                        ctx->HI = (ulong)(int)(_mult_result3 >> 32);
                        ctx->SetS32(2, (int)_mult_result3);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        // r18 = [[first+4] + index×24 + 8]. For example, index 2 reads the word at
                        // byte 56 of the array.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                        bool _cmp5 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        // A nonzero r18 that differs from [[first+4]+32] takes the buffer path at
                        // L_caseA_haveOffset with r2 = [buffer+12]. A zero r18, or one equal to
                        // that word, uses the lookup through sub_00253200 instead.
                        if (!_cmp5)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)32));
                            if (!(ctx->GetU64(18) == ctx->GetU64(2)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)12));
                                goto L_caseA_haveOffset;
                            }
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 2152672UL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        // sub_00253200(first table, r18) returns an index. Below, index×24 plus
                        // [first+4] locates a record, and that record's +4 word becomes r8 for
                        // sub_00206EB0.
                        sub_00253200(ctx, ram);
                        long _mult_result4 = (long)ctx->GetS32(2) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mult_result4;
                        ctx->HI = (ulong)(int)(_mult_result4 >> 32);
                        ctx->SetS32(2, (int)_mult_result4);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        // A flag that is always true, together with if-goto, forms an
                        // unconditional jump. The store or load placed between them still runs
                        // first. The same shape recurs in every handler below.
                        bool _jt0 = true;
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                        if (_jt0) goto L_caseA_call;
                    L_caseA_haveOffset:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)4));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)32));
                        bool _cmp6 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        // r17 = [buffer+12] + [buffer+4]: the value checked against the chunk size
                        // and, on success, passed as r8.
                        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                        // When the word at +32 of the sub_0020E748 result is nonzero, the size and
                        // sub_003D9878 checks are skipped and sub_00206EB0 is called directly.
                        if (!_cmp6)
                        {
                            bool _cmp7 = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                            if (!_cmp7)
                            {
                                // r17 must be nonzero and not above the chunk size at sp+40. For
                                // example, with a 2048-byte chunk, r17 = 2100 fails with code 4
                                // and r17 = 2000 goes on to the check below.
                                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(17) ? 1UL : 0UL);
                                bool _cmp8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 4);
                                if (_cmp8) goto L_caseA_fail;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)16));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                // The word at buffer+16 is kept in r16 and zeroed while
                                // sub_003D9878(buffer, r17) runs. It is written back afterwards,
                                // so the buffer leaves this step unchanged whatever the result.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(0));
                                ctx->SetU64(31, 2152764UL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003D9878(ctx, ram);
                                // The XOR is zero only when sub_003D9878 returned exactly the
                                // saved word. r3 then becomes 1 instead of −4, and only r3 == 1
                                // leads on to sub_00206EB0.
                                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                ctx->SetS32(3, -4);
                                ctx->SetS32(4, 1);
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(3, ctx->GetU64(4));
                                }
                                bool _cmp9 = ctx->GetU64(3) == ctx->GetU64(4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(16));
                                if (_cmp9) goto L_caseA_setArgs;
                            }
                            ctx->SetS32(2, 4);
                        // The failure path zeroes r30 and stores the code in r2 (4) at +16 of the
                        // sub_0020E748 result. The jump to L_0020E0C0 then ends the chunk loop
                        // because r30 is zero.
                        L_caseA_fail:
                            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                            bool _jt1 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, ctx->GetU32(2));
                            if (_jt1) goto L_0020E0C0;
                        }
                    L_caseA_setArgs:
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    L_caseA_call:
                        ctx->SetU64(31, 2152832UL);
                        // Called with (sub_0020E748 result, first table, buffer, r18, r17 or
                        // looked-up value). Its return value becomes r30 and is tested by the
                        // bookkeeping step.
                        sub_00206EB0(ctx, ram);
                        bool _jt2 = true;
                        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                        if (_jt2) goto L_0020E0C0;
                    // Second handler. It calls sub_002087A0(r22, 0), sub_00209438(r22, buffer, 0),
                    // sub_00209DC8(r22, buffer) and sub_002087A0(r22, 0) again. It then runs the
                    // same record lookup and checks as the first handler, and finally calls
                    // sub_00209438(r22, 0, 0), whose result becomes r30.
                    L_0020D988:
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2152852UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002087A0(ctx, ram);
                        ctx->SetS32(16, 24);
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(31, 2152880UL);
                        ctx->SetS32(20, ctx->GetS32(2) + 2144);
                        sub_00209438(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2152892UL);
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_00209DC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2152904UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002087A0(ctx, ram);
                        ctx->SetU64(31, 2152912UL);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_0020E748(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                        long _mult_result5 = (long)ctx->GetS32(2) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mult_result5;
                        ctx->HI = (ulong)(int)(_mult_result5 >> 32);
                        ctx->SetS32(2, (int)_mult_result5);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                        bool _cmp10 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        if (!_cmp10)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)32));
                            if (!(ctx->GetU64(18) == ctx->GetU64(2)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)12));
                                goto L_caseB_haveOffset;
                            }
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 2152968UL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00253200(ctx, ram);
                        long _mult_result6 = (long)ctx->GetS32(2) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mult_result6;
                        ctx->HI = (ulong)(int)(_mult_result6 >> 32);
                        ctx->SetS32(2, (int)_mult_result6);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 2153004UL);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                        // Unlike the first handler, the result of sub_00206EB0 is not kept here.
                        // r22+16 is zeroed and control goes to the common finish, where
                        // sub_00209438's result is used.
                        sub_00206EB0(ctx, ram);
                        bool _jt3 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(0));
                        if (_jt3) goto L_caseB_finish;
                    L_caseB_haveOffset:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)4));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)32));
                        bool _cmp11 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                        if (!_cmp11)
                        {
                            bool _cmp12 = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                            if (!_cmp12)
                            {
                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(17) ? 1UL : 0UL);
                                bool _cmp13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 4);
                                if (_cmp13) goto L_caseB_fail;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)16));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(0));
                                ctx->SetU64(31, 2153068UL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003D9878(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                ctx->SetS32(3, -4);
                                ctx->SetS32(4, 1);
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(3, ctx->GetU64(4));
                                }
                                bool _cmp14 = ctx->GetU64(3) == ctx->GetU64(4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(16));
                                if (_cmp14) goto L_caseB_call;
                            }
                            ctx->SetS32(2, 4);
                        // A failure here stores code 4 but does not clear r30, so the handler
                        // still finishes through sub_00209438. Whether the loop continues depends
                        // on that call's result.
                        L_caseB_fail:
                            bool _jt4 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, ctx->GetU32(2));
                            if (_jt4) goto L_caseB_clear;
                        }
                    L_caseB_call:
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153128UL);
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_00206EB0(ctx, ram);
                    L_caseB_clear:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(0));
                    L_caseB_finish:
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153148UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // Called as (r22, 0, 0). Its r2 becomes r30 at L_storeResult, and r3 = 1
                        // is stored at r22+16 there.
                        sub_00209438(ctx, ram);
                        bool _jt5 = true;
                        ctx->SetS32(3, 1);
                        if (_jt5) goto L_storeResult;
                    // Third handler, shaped like the second. It uses sub_002087A0(r22, 1),
                    // sub_002098B8(r22, buffer, 0) and sub_0020A4F8(r22, buffer), and finishes
                    // with sub_002098B8(r22, 0, 0), whose result becomes r30.
                    L_0020DAC4:
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153168UL);
                        ctx->SetS32(5, 1);
                        sub_002087A0(ctx, ram);
                        ctx->SetS32(16, 24);
                        ctx->SetS32(7, 5308416);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(20, ctx->GetS32(7) + 2144);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153196UL);
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_002098B8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153208UL);
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_0020A4F8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153220UL);
                        ctx->SetS32(5, 1);
                        sub_002087A0(ctx, ram);
                        ctx->SetU64(31, 2153228UL);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_0020E748(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                        long _mult_result7 = (long)ctx->GetS32(2) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mult_result7;
                        ctx->HI = (ulong)(int)(_mult_result7 >> 32);
                        ctx->SetS32(2, (int)_mult_result7);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                        bool _cmp15 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        if (!_cmp15)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)32));
                            if (!(ctx->GetU64(18) == ctx->GetU64(2)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)12));
                                goto L_caseC_haveOffset;
                            }
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 2153284UL);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00253200(ctx, ram);
                        long _mult_result8 = (long)ctx->GetS32(2) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)_mult_result8;
                        ctx->HI = (ulong)(int)(_mult_result8 >> 32);
                        ctx->SetS32(2, (int)_mult_result8);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 2153320UL);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                        sub_00206EB0(ctx, ram);
                        bool _jt6 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(0));
                        if (_jt6) goto L_caseC_finish;
                    L_caseC_haveOffset:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)4));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)32));
                        bool _cmp16 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                        if (!_cmp16)
                        {
                            bool _cmp17 = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                            if (!_cmp17)
                            {
                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(17) ? 1UL : 0UL);
                                bool _cmp18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 4);
                                if (_cmp18) goto L_caseC_fail;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)16));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(0));
                                ctx->SetU64(31, 2153384UL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003D9878(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                ctx->SetS32(3, -4);
                                ctx->SetS32(4, 1);
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(3, ctx->GetU64(4));
                                }
                                bool _cmp19 = ctx->GetU64(3) == ctx->GetU64(4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(16));
                                if (_cmp19) goto L_caseC_call;
                            }
                            ctx->SetS32(2, 4);
                        L_caseC_fail:
                            bool _jt7 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, ctx->GetU32(2));
                            if (_jt7) goto L_caseC_clear;
                        }
                    L_caseC_call:
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153444UL);
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_00206EB0(ctx, ram);
                    L_caseC_clear:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(0));
                    L_caseC_finish:
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153464UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002098B8(ctx, ram);
                        bool _jt8 = true;
                        ctx->SetS32(3, 1);
                        if (_jt8) goto L_storeResult;
                    // Fourth handler, run only while sp+36 is zero. A second arrival skips
                    // straight to the bookkeeping with r30 unchanged.
                    L_0020DC00:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)36));
                        bool _cmp20 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        if (_cmp20) goto L_0020E0C0;
                        ctx->SetU64(31, 2153492UL);
                        ctx->SetS32(5, 2);
                        // sub_002087A0 is called with mode 2 before the extra read and again after
                        // the index loop. This matches the 0 and 1 used by the second and third
                        // handlers.
                        sub_002087A0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                        ctx->SetS32(3, 24);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(9, 1);
                        long _mult_result9 = (long)ctx->GetS32(2) * ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_mult_result9;
                        ctx->HI = (ulong)(int)(_mult_result9 >> 32);
                        ctx->SetS32(2, (int)_mult_result9);
                        // r16 still holds 5963776 from the top of the pass, which relies on the
                        // calls in between leaving it alone. The same object and table entry at
                        // +112/+116 are used for a second indirect read.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294936180U));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)4));
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)112));
                        // r23 = [second table record + 4] for the current step, kept at sp+44, is
                        // the size of one block. The read that follows fetches five more blocks
                        // directly after the first.
                        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)116));
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        ctx->SetS32(16, (int)ctx->GetU32(23) << 2);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)44, ctx->GetU32(23));
                        ctx->SetS32(6, ctx->GetS32(21) + ctx->GetS32(23));
                        ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(23));
                        uint _dispatchTarget1 = ctx->GetU32(2);
                        ctx->SetU64(31, 2153584UL);
                        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                        // The call reads 5×r23 bytes into buffer+r23, starting at offset sp+32 +
                        // r23. For example, with r23 = 512 it asks for 2560 bytes at buffer+512.
                        // These form blocks 1–5, and block 0 is the chunk already read.
                        RuntimeDispatcher.CallIndirect(_dispatchTarget1, ctx, ram);
                        bool _cmp21 = !(ctx->GetU64(16) == ctx->GetU64(2));
                        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                        // r30 is zeroed before the test, so a short read leaves the loop with
                        // result 0. A full read goes on, and L_storeResult sets r30 again later.
                        if (_cmp21) goto L_0020E0C0;
                        ctx->SetS32(16, 4784128);
                        ctx->SetS32(17, 6);
                        // Writes 6 to the word at 4784128 + 10168. It is written again after
                        // sub_00209B08 returns and then read back as the bound of the loop below.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)10168, ctx->GetU32(17));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153620UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00209B08(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)332));
                        ctx->SetS32(20, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)10168, ctx->GetU32(17));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        // The word just set to 6 is read back as a signed 16-bit value. On the
                        // little-endian guest this gives r19 = 6, the upper limit for the index
                        // loop.
                        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)10168));
                        bool _jt9 = true;
                        // r16 = [[[r22+332]+4]+100] is the stride by which r17 moves through the
                        // buffer on each pass of the loop below.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)100));
                        if (_jt9) goto L_caseD_checkIndex;
                    L_caseD_nextIndex:
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                    L_caseD_checkIndex:
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0UL);
                        bool _cmp22 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(21) + ctx->GetS32(17));
                        if (!_cmp22)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU32(0));
                            // When the buffer pointer is null, the second argument is passed as
                            // null instead of an offset added to null.
                            if (ctx->GetU64(21) == 0UL)
                            {
                                ctx->SetU64(5, ctx->GetU64(0));
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(7, ctx->GetS32(29) + 16);
                            ctx->SetU64(31, 2153704UL);
                            ctx->SetS32(8, ctx->GetS32(29) + 20);
                            sub_0020AD48(ctx, ram);
                            bool _cmp23 = ctx->GetU64(2) == ctx->GetU64(20);
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
                            if (_cmp23) goto L_caseD_nextIndex;
                        }
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 2153724UL);
                        ctx->SetS32(5, 2);
                        sub_002087A0(ctx, ram);
                        // Sets up the six-block pass. r17 points at block 0 of the buffer, r30 at
                        // the first table, and sp+48 (block counter) and sp+60 (offset
                        // accumulator) start at zero.
                        ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, 5308416);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)60, ctx->GetU32(0));
                        ctx->SetS32(30, ctx->GetS32(2) + 2144);
                        bool _loop2;
                        // Each pass handles one r23-sized block. r17 moves from buffer to buffer +
                        // 5×r23, and sp+60 grows by r23, so the value from the record's +8 word is
                        // shifted by the block's position.
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                            ctx->SetS32(7, 24);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)4));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            long _mult_result10 = (long)ctx->GetS32(2) * ctx->GetS32(7);
                            ctx->LO = (ulong)(int)_mult_result10;
                            ctx->HI = (ulong)(int)(_mult_result10 >> 32);
                            ctx->SetS32(2, (int)_mult_result10);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)60));
                            ctx->SetU64(31, 2153784UL);
                            // r20 = [first record +8] + sp+60. For example, with +8 = 1000 and r23
                            // = 512, block 2 uses 2024. That value decides between the lookup path
                            // and the buffer path, as in the other handlers.
                            ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(2));
                            sub_0020E748(ctx, ram);
                            bool _cmp24 = ctx->GetU64(20) == ctx->GetU64(0);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!_cmp24)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)32));
                                if (!(ctx->GetU64(20) == ctx->GetU64(3)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)12));
                                    goto L_caseD_haveOffset;
                                }
                            }
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(31, 2153820UL);
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00253200(ctx, ram);
                            ctx->SetS32(3, 24);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            long _mult_result11 = (long)ctx->GetS32(2) * ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_mult_result11;
                            ctx->HI = (ulong)(int)(_mult_result11 >> 32);
                            ctx->SetS32(2, (int)_mult_result11);
                            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)4));
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(31, 2153860UL);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                            sub_00206EB0(ctx, ram);
                            bool _jt10 = true;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                            if (_jt10) goto L_caseD_advance;
                        L_caseD_haveOffset:
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)32));
                            bool _cmp25 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
                            if (!_cmp25)
                            {
                                bool _cmp26 = ctx->GetU64(18) == ctx->GetU64(0);
                                // Here the upper bound for r18 is the block size at sp+44, not the
                                // chunk size, because r18 is measured within a single r23-byte
                                // block.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)44));
                                if (!_cmp26)
                                {
                                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(18) ? 1UL : 0UL);
                                    bool _cmp27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(7, 4);
                                    if (_cmp27) goto L_caseD_fail;
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)16, ctx->GetU32(0));
                                    ctx->SetU64(31, 2153924UL);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_003D9878(ctx, ram);
                                    ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                    ctx->SetS32(3, -4);
                                    ctx->SetS32(4, 1);
                                    if (ctx->GetU64(2) == 0UL)
                                    {
                                        ctx->SetU64(3, ctx->GetU64(4));
                                    }
                                    bool _cmp28 = ctx->GetU64(3) == ctx->GetU64(4);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)16, ctx->GetU32(16));
                                    if (_cmp28) goto L_caseD_call;
                                }
                                ctx->SetS32(7, 4);
                            // A failed check stores 4 at +16 of the sub_0020E748 result but leaves
                            // r30 as it is, so the remaining blocks are still processed.
                            L_caseD_fail:
                                bool _jt11 = true;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, ctx->GetU32(7));
                                if (_jt11) goto L_caseD_reload;
                            }
                        L_caseD_call:
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(31, 2153984UL);
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00206EB0(ctx, ram);
                        L_caseD_reload:
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                        // r17 and sp+60 both move on by r23, and the counter at sp+48 goes up by
                        // one. The loop stops after the pass where the counter reaches 6.
                        L_caseD_advance:
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(23));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)60));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU32(2));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(23));
                            ctx->SetU64(2, ctx->GetU64(2) < 6UL ? 1UL : 0UL);
                            _loop2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)60, ctx->GetU32(3));
                        } while (_loop2);
                        // After the six blocks, r22+16 is cleared and sub_00209B08(r22, 0, 0) is
                        // called. Its result becomes r30, and sp+36 is set so this handler's body
                        // does not run again.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2154040UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00209B08(ctx, ram);
                        ctx->SetS32(4, 1);
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, ctx->GetU32(4));
                    // The common finish for the second, third and fourth handlers. The last call's
                    // r2 becomes the routine's result, and r3 (1) is stored at r22+16.
                    L_storeResult:
                        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                        bool _jt12 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(3));
                        if (_jt12) goto L_0020E0C0;
                    // Fifth handler. It uses the sub-index at sp+8 (r23) only while it is below
                    // 28, and calls sub_0020BE20, sub_0020B040, sub_0020B598 and sub_0020BE20
                    // again, passing r23+1.
                    L_0020DE50:
                        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                        ctx->SetU64(2, ctx->GetU64(23) < 28UL ? 1UL : 0UL);
                        bool _cmp29 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(23) + 1);
                        if (!_cmp29)
                        {
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2154096UL);
                            ctx->SetS32(17, 24);
                            // r17 = 24 is set beside the call and is the record size used to scale
                            // the step index below.
                            sub_0020BE20(ctx, ram);
                            ctx->SetS32(7, 5308416);
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(20, ctx->GetS32(7) + 2144);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2154124UL);
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_0020B040(ctx, ram);
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(31, 2154140UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0020B598(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2154152UL);
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_0020BE20(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                            long _mult_result12 = (long)ctx->GetS32(3) * ctx->GetS32(17);
                            ctx->LO = (ulong)(int)_mult_result12;
                            ctx->HI = (ulong)(int)(_mult_result12 >> 32);
                            ctx->SetS32(3, (int)_mult_result12);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)8));
                            long _mult_result13 = (long)ctx->GetS32(2) * ctx->GetS32(23);
                            ctx->LO = (ulong)(int)_mult_result13;
                            ctx->HI = (ulong)(int)(_mult_result13 >> 32);
                            ctx->SetS32(2, (int)_mult_result13);
                            ctx->SetU64(31, 2154192UL);
                            // r18 = [record+8] + [record+4] × r23. For example, with +8 = 4096, +4
                            // = 64 and r23 = 3, the value is 4288, then checked and used as in the
                            // other handlers.
                            ctx->SetS32(18, ctx->GetS32(5) + ctx->GetS32(2));
                            sub_0020E748(ctx, ram);
                            bool _cmp30 = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!_cmp30)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)32));
                                if (!(ctx->GetU64(18) == ctx->GetU64(3)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)12));
                                    goto L_caseE_haveOffset;
                                }
                            }
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 2154228UL);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00253200(ctx, ram);
                            long _mult_result14 = (long)ctx->GetS32(2) * ctx->GetS32(17);
                            ctx->LO = (ulong)(int)_mult_result14;
                            ctx->HI = (ulong)(int)(_mult_result14 >> 32);
                            ctx->SetS32(2, (int)_mult_result14);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            bool _jt13 = true;
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                            if (_jt13) goto L_caseE_call;
                        L_caseE_haveOffset:
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)4));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)32));
                            bool _cmp31 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                            if (!_cmp31)
                            {
                                bool _cmp32 = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                                if (!_cmp32)
                                {
                                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(17) ? 1UL : 0UL);
                                    bool _cmp33 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, 4);
                                    if (_cmp33) goto L_caseE_fail;
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)16));
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(0));
                                    ctx->SetU64(31, 2154320UL);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_003D9878(ctx, ram);
                                    ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                    ctx->SetS32(3, -4);
                                    ctx->SetS32(4, 1);
                                    if (ctx->GetU64(2) == 0UL)
                                    {
                                        ctx->SetU64(3, ctx->GetU64(4));
                                    }
                                    bool _cmp34 = ctx->GetU64(3) == ctx->GetU64(4);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(16));
                                    if (_cmp34) goto L_caseE_setArgs;
                                }
                                ctx->SetS32(2, 4);
                            L_caseE_fail:
                                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                                bool _jt14 = true;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, ctx->GetU32(2));
                                if (_jt14) goto L_caseE_afterFirst;
                            }
                        L_caseE_setArgs:
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        L_caseE_call:
                            ctx->SetU64(31, 2154388UL);
                            sub_00206EB0(ctx, ram);
                            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                        L_caseE_afterFirst:
                            ctx->SetS32(2, 26);
                            // Only a sub-index of exactly 26 enters this loop. It runs its body
                            // with r23 at 26 and then 27, each time storing the sub_00206EB0
                            // result in r30, and stops when r23 reaches 28.
                            bool _cmp35 = !(ctx->GetU64(23) == ctx->GetU64(2));
                            ctx->SetS32(2, 5308416);
                            if (!_cmp35)
                            {
                                ctx->SetS32(20, ctx->GetS32(2) + 2144);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                                bool _loop3;
                                do
                                {
                                    ctx->SetS32(7, 24);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                    long _mult_result15 = (long)ctx->GetS32(2) * ctx->GetS32(7);
                                    ctx->LO = (ulong)(int)_mult_result15;
                                    ctx->HI = (ulong)(int)(_mult_result15 >> 32);
                                    ctx->SetS32(2, (int)_mult_result15);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
                                    long _mult_result16 = (long)ctx->GetS32(3) * ctx->GetS32(23);
                                    ctx->LO = (ulong)(int)_mult_result16;
                                    ctx->HI = (ulong)(int)(_mult_result16 >> 32);
                                    ctx->SetS32(3, (int)_mult_result16);
                                    ctx->SetU64(31, 2154456UL);
                                    ctx->SetS32(19, ctx->GetS32(5) + ctx->GetS32(3));
                                    sub_0020E748(ctx, ram);
                                    bool _cmp36 = ctx->GetU64(19) == ctx->GetU64(0);
                                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                    if (!_cmp36)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)32));
                                        if (!(ctx->GetU64(19) == ctx->GetU64(3)))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)12));
                                            goto L_caseE_loopHaveOffset;
                                        }
                                    }
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2154492UL);
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    sub_00253200(ctx, ram);
                                    ctx->SetS32(3, 24);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    long _mult_result17 = (long)ctx->GetS32(2) * ctx->GetS32(3);
                                    ctx->LO = (ulong)(int)_mult_result17;
                                    ctx->HI = (ulong)(int)(_mult_result17 >> 32);
                                    ctx->SetS32(2, (int)_mult_result17);
                                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4));
                                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                    bool _jt15 = true;
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                                    if (_jt15) goto L_caseE_loopCall;
                                L_caseE_loopHaveOffset:
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)4));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)32));
                                    bool _cmp37 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                                    if (!_cmp37)
                                    {
                                        bool _cmp38 = ctx->GetU64(17) == ctx->GetU64(0);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                                        if (!_cmp38)
                                        {
                                            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(17) ? 1UL : 0UL);
                                            bool _cmp39 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(7, 4);
                                            if (_cmp39) goto L_caseE_loopFail;
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)16));
                                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(0));
                                            ctx->SetU64(31, 2154588UL);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_003D9878(ctx, ram);
                                            ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                                            ctx->SetS32(3, -4);
                                            ctx->SetS32(4, 1);
                                            if (ctx->GetU64(2) == 0UL)
                                            {
                                                ctx->SetU64(3, ctx->GetU64(4));
                                            }
                                            bool _cmp40 = ctx->GetU64(3) == ctx->GetU64(4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)16, ctx->GetU32(16));
                                            if (_cmp40) goto L_caseE_loopSetArgs;
                                        }
                                        ctx->SetS32(7, 4);
                                    L_caseE_loopFail:
                                        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                                        bool _jt16 = true;
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)16, ctx->GetU32(7));
                                        if (_jt16) goto L_caseE_loopNext;
                                    }
                                L_caseE_loopSetArgs:
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                L_caseE_loopCall:
                                    ctx->SetU64(31, 2154656UL);
                                    sub_00206EB0(ctx, ram);
                                    ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                                L_caseE_loopNext:
                                    ctx->SetS32(23, ctx->GetS32(23) + 1);
                                    ctx->SetU64(2, ctx->GetU64(23) < 28UL ? 1UL : 0UL);
                                    _loop3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                                } while (_loop3);
                            }
                        }
                    }
                    else
                    {
                        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                L_0020E0C0:
                    bool _cmp41 = ctx->GetU64(30) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28));
                    if (_cmp41) break;
                    ctx->SetS32(5, 24);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                    // The budget at sp+28 shrinks by the chunk size at sp+40, and the read offset
                    // at sp+32 grows by the same amount below.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28, ctx->GetU32(2));
                    long _mult_result18 = (long)ctx->GetS32(8) * ctx->GetS32(5);
                    ctx->LO = (ulong)(int)_mult_result18;
                    ctx->HI = (ulong)(int)(_mult_result18 >> 32);
                    ctx->SetS32(5, (int)_mult_result18);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
                    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU32(7));
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                    // sp+12 accumulates the current record's +4 size on every pass. Nothing else
                    // in this routine reads it after the stores.
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)12, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    // r2 = [record+0], a repeat count for the current step. While the sub-index is
                    // below count−1 (an unsigned comparison), only the sub-index advances. For
                    // example, a count of 3 gives sub-indexes 0, 1 and 2 before the step moves on.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                    ctx->SetS32(3, ctx->GetS32(2) - 1);
                    ctx->SetU64(3, ctx->GetU64(7) < ctx->GetU64(3) ? 1UL : 0UL);
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, ctx->GetS32(7) + 1);
                        bool _jt17 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(2));
                        if (_jt17) goto L_checkRemaining;
                    }
                    bool _cmp42 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(8) + 1);
                    // When the count is reached and nonzero, the sub-index resets to 0 and the
                    // step index at sp+4 advances to the next record.
                    if (!_cmp42)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(2));
                    }
                L_checkRemaining:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28));
                    // A budget of zero or less ends the loop after the full bookkeeping.
                    bool _cmp43 = ctx->GetS64(3) <= 0L;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                    if (_cmp43) break;
                    ctx->SetS32(4, 24);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                    long _mult_result19 = (long)ctx->GetS32(3) * ctx->GetS32(4);
                    ctx->LO = (ulong)(int)_mult_result19;
                    ctx->HI = (ulong)(int)(_mult_result19 >> 32);
                    ctx->SetS32(3, (int)_mult_result19);
                    // The next chunk size comes from the +4 word of the record now at sp+4. It is
                    // stored at sp+40 for the next read, and a zero size ends the loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                    _loop1 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)40, ctx->GetU32(3));
                } while (_loop1);
            }
        }
        // r23 = 1 seeds the outer list-clearing loop. It is set here so the value survives the two
        // calls that follow.
        ctx->SetU64(31, 2154876UL);
        ctx->SetS32(23, 1);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2154888UL);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        // Hands the work buffer (r21) to sub_003BFF60, together with the value sub_003BD250
        // returned. This runs whether the loop finished normally or stopped early.
        sub_003BFF60(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)16));
        // The word at r22+16 is saved at sp+52 and zeroed for the clearing loops. It is written
        // back before sub_0034B118 is called.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(23) + 1);
        bool _loop4;
        // Runs for r23 = 1 through 28. The next value is kept at sp+56 and reloaded after each
        // pass, because the calls at the end of each pass are made with r23 as an argument.
        do
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetU32(7));
            // r19 = r23×4 selects a pointer in the array at [r22+312]. The −4 in the read turns
            // this into index r23−1, so r23 = 1 reads the first pointer.
            ctx->SetS32(19, (int)ctx->GetU32(23) << 2);
            bool _loop5;
            // Handles slots 0–5 of the six-slot table that the selected pointer refers to. r21
            // keeps the slot's byte offset so the slot can be zeroed after its list is walked.
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)312));
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(20, ctx->GetS32(5) + 1);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)4294967292U));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // r18 is the first node of the slot's list. Each node's word at +0 links to the
                // next node, and zero ends the list.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                while (true)
                {
                    bool _cmp44 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (_cmp44) break;
                    bool _cmp45 = ctx->GetU64(17) == ctx->GetU64(0);
                    // The link is read before the node is changed or passed to sub_003C0480, so
                    // the walk does not depend on the node's state after it is released.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    if (!_cmp45)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                        // A node whose +4 word is zero just has that word stored again. Otherwise,
                        // the object it points to is handled by the calls below before the word is
                        // zeroed.
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)8));
                            // If that object's +8 word is nonzero, the pointer at its +4 is passed
                            // to sub_003BFF60 first. The object itself is passed afterwards, so
                            // the inner pointer is handled before the outer one.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 2155008UL);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4));
                                ctx->SetU64(31, 2155020UL);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            ctx->SetU64(31, 2155032UL);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 2155044UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(0));
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2155060UL);
                        // The node's link is zeroed, and then the node goes to sub_003C0480.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)312));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                // The slot is zeroed through r21, which still holds the offset of the slot just
                // walked. r5 has already advanced, so the loop test is against the next slot
                // number: a last pass at slot 5 gives r5 = 6 and ends the loop.
                ctx->SetU64(4, ctx->GetS64(5) < 6L ? 1UL : 0UL);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294967292U));
                ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                _loop5 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            } while (_loop5);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2155112UL);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            // After its six lists are cleared, group r23 is passed to sub_0020BE20(r22, r23) and
            // then to sub_0020E430(r22, r23, r22, 27).
            sub_0020BE20(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 2155132UL);
            ctx->SetS32(7, 27);
            sub_0020E430(ctx, ram);
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
            // The signed test against 29 lets the loop handle group 28 as its last pass.
            ctx->SetU64(2, ctx->GetS64(23) < 29L ? 1UL : 0UL);
            _loop4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(23) + 1);
        } while (_loop4);
        // The saved r22+16 value is written back, and the word at 5308416 − 22872 is read again
        // for sub_0034B118, matching the sub_0032B698 call in the prologue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)52));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4294944424U));
        ctx->SetU64(31, 2155168UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)16, ctx->GetU32(2));
        sub_0034B118(ctx, ram);
        // Clears the flag set at the start, directly before the result is moved into r2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)340, ctx->GetU32(0));
        // The routine's result is r30: 1 when no chunk was read, 0 after a failure, or the result
        // of the last handler call.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        // The restores match the saves in the prologue. The stack pointer is then moved back by
        // 224 before control returns to the address in r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Hands control back to the dispatcher with the return address loaded from the frame. The
        // caller then resumes with r2 holding the result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
