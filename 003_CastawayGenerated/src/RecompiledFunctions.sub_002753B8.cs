/*
 * Rewrites a zero-terminated sequence of 16-bit units, whose address arrives in register 4, into a
 * second buffer, and reports in register 2 whether anything was substituted. Registers live in ctx
 * and memory in ram. After saving registers in an 800-byte stack frame, the method measures the
 * input with sub_003DFC40, and returns 0 at once when sub_003DFD70, given the input and the value
 * 60, returns zero. Otherwise it gets an output buffer from sub_003BFB58 and walks the input.
 * Units other than 60 are copied as they are. At a 60, a fixed list of entries is tried in order
 * through sub_003DFD30, and the first zero result consumes that entry's length and appends text
 * built from lookups and helper calls. When any entry was taken, the input and the buffer go to
 * sub_003DFCA0, the buffer is handed to sub_003BFF60, and the saved registers are restored before
 * returning through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and the result travel through ctx registers in MIPS numbering: register 4 carries
    /// the input pointer, and register 2 carries the result, which is 1 when at least one entry was
    /// taken and 0 otherwise. ram is the memory that every Ps2Memory call here addresses.
    /// </summary>
    public static unsafe void sub_002753B8(CpuContext* ctx, byte* ram)
    {
        // A true result ends the method here, before any register is saved or the stack pointer
        // moves, so nothing below runs. The address passed is the same value that appears in the
        // method name.
        if (RuntimeDispatcher.CheckEntry(0x002753B8u, ctx, ram)) return;
        // Opens an 800-byte frame. Offsets 656 to 799 hold nine saved 128-bit registers, 640 holds
        // the return address, 624 the input length and 628 the stop flag. The area from offset 0
        // upward serves as scratch buffers for the entry handlers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -800)); // addiu $29, $29, -800
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 656), ctx->GetVec(30)); // sq $30, 656($29)
        // $30 keeps the input pointer for the whole method, because register 4 is reused as the
        // first argument of every call. For example, with $19 = 5 the current unit lives at $30 +
        // 10.
        ctx->SetU64(30, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $30, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 720), ctx->GetVec(20)); // sq $20, 720($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 784), ctx->GetVec(16)); // sq $16, 784($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 768), ctx->GetVec(17)); // sq $17, 768($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 752), ctx->GetVec(18)); // sq $18, 752($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 736), ctx->GetVec(19)); // sq $19, 736($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 704), ctx->GetVec(21)); // sq $21, 704($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 688), ctx->GetVec(22)); // sq $22, 688($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 672), ctx->GetVec(23)); // sq $23, 672($29)
        // Only 64 bits of the return address are saved, and the epilogue reloads it with a
        // matching 64-bit load before handing it to OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 640), ctx->GetU64(31)); // sd $31, 640($29)
        // Each SetU64(31, ...) before a call stores the address just past that call within this
        // routine, which starts at 0x002753B8. Here 2577392 is 0x002753F0, 56 bytes in.
        ctx->SetU64(31, (ulong)(2577392));
        // $20 is the result flag. It starts at 0, every taken entry sets it to 1, and it is copied
        // into register 2 on both the early exit and the normal exit.
        ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $20, $0, $0
        // $4 still holds the caller's input pointer, so the value stored next is sub_003DFC40's
        // result for the input. The loop later compares the read index $19 against it.
        sub_003DFC40(ctx, ram); // call 003dfc40
        // The length is kept in the frame rather than in a register because $3, where the bound
        // check needs it, is reused by almost every handler. LoopTail reloads it before each
        // check.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 624), ctx->GetU32(2)); // sw $2, 624($29)
        ctx->SetU64(4, (ulong)(ctx->GetU64(30) + ctx->GetU64(0))); // daddu $4, $30, $0
        ctx->SetU64(31, (ulong)(2577408));
        // Passes the input again, with 60 in $5. Only a nonzero result from sub_003DFD70 lets the
        // rewriting run.
        ctx->SetS32(5, 60); // addiu $5, $0, 60
        sub_003DFD70(ctx, ram); // call 003dfd70
        // This is tested before register 2 is overwritten on the next line. That next line
        // preloads the return value 0 from $20, so the skip path can fall straight into the
        // epilogue.
        bool noTagFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0))); // daddu $2, $20, $0
        if (!noTagFound)
        {
            ctx->SetU64(31, (ulong)(2577424));
            // $17 counts the 16-bit units already written to the output before its terminating 0.
            // Copy paths add to it, and append paths reload it from sub_003DFC40.
            ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $17, $0, $0
            // No argument registers are set for sub_003BD250. Its result is passed in $4 to
            // sub_003BFB58, with 4096 in $5 and 0 in $6, and that second result becomes the output
            // buffer $18.
            sub_003BD250(ctx, ram); // call 003bd250
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
            ctx->SetS32(5, 4096); // addiu $5, $0, 4096
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
            ctx->SetU64(31, (ulong)(2577444));
            // $19 is the read index into the input, in 16-bit units. Each copied unit adds 1, and
            // each taken entry adds the same length that entry passed to sub_003DFD30 in $6.
            ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $19, $0, $0
            sub_003BFB58(ctx, ram); // call 003bfb58
            // $23 keeps 4784128 so that handlers can read the word at $23 + 10556 (address
            // 4794684). A zero there makes the lookup step yield 0 without calling sub_0027BE78.
            ctx->SetS32(23, (int)(4784128));
            // Clears the stop flag at offset 628. Only the terminator path sets it to 1, and that
            // ends the loop even if $19 is still below the length.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 628), ctx->GetU32(0)); // sw $0, 628($29)
            ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $18, $2, $0
            // $21 addresses a second scratch area 16 bytes into the frame. The formatting entries
            // use it and the frame base in opposite roles.
            ctx->SetS32(21, (int)(ctx->GetS32(29) + 16)); // addiu $21, $29, 16
            { const int b = 1;
            // Writes 0 into the first unit of the new buffer so it is an empty sequence before
            // anything is appended. This runs before the jump, which is always taken because b is
            // 1, so the first unit is examined without checking $19 against the length.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18)), (ushort)(ctx->GetU32(0))); // sh $0, 0($18)
            if (b != 0) goto LoopBody; }
            // Signed comparison of the read index with the length reloaded by LoopTail. Once $19
            // reaches or passes it (for example $19 = 12 with length 12), the loop ends even
            // without meeting a 0 unit.
            LoopCheck:
            ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(3)) ? 1 : 0)); // slt $2, $19, $3
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                goto LoopDone;
            }
            // Each pass starts here with $19 at the next unread unit. $22 keeps 2 × $19 for later
            // reuse, and $16 becomes that unit's address.
            LoopBody:
            ctx->SetS32(22, (int)((int)(ctx->GetU32(19)) << 1)); // sll $22, $19, 1
            ctx->SetS32(2, (int)(60));
            ctx->SetS32(16, (int)(ctx->GetS32(22) + ctx->GetS32(30))); // addu $16, $22, $30
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16)))); // lhu $4, 0($16)
            ctx->SetU64(3, (ulong)(ctx->GetU64(4) & 65535)); // andi $3, $4, 65535
            // The AND with 65535 leaves the zero-extended load unchanged. When the unit is not 60,
            // $3 keeps it for the terminator test after the entry list.
            bool isTagStart = ctx->GetU64(3) == ctx->GetU64(2);
            // Every entry test needs 4980736 in $5 so that adding the entry's offset gives its
            // address. For the first test that is 4980736 + 328 = 4981064.
            ctx->SetS32(5, (int)(4980736));
            // Entries are tried strictly in the order written, and the first whose sub_003DFD30
            // call returns zero is taken. The call gets $4 = current position, $5 = entry address
            // and $6 = entry length in units. If every test returns nonzero, the unit is copied as
            // plain text at CopyChar.
            if (isTagStart)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 328)); // addiu $5, $5, 328
                ctx->SetU64(31, (ulong)(2577528));
                ctx->SetS32(6, 8); // addiu $6, $0, 8
                sub_003DFD30(ctx, ram); // call 003dfd30
                // A nonzero result means this entry is not taken. The base is restored in $5
                // because the next test adds its own offset to it.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-8 entry: loads the table word into $3 and the lookup address 4980736
                    // - 1096 into $4, then LookupAndAppend turns them into the text to append.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1096)); // addiu $4, $2, -1096
                    { const int b = 1;
                    // Consumes the 8 units the entry covered before jumping. For example, $19 = 5
                    // becomes 13, so the next pass reads unit 13.
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 8)); // addiu $19, $19, 8
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 352)); // addiu $5, $5, 352
                ctx->SetU64(31, (ulong)(2577572));
                ctx->SetS32(6, 7); // addiu $6, $0, 7
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1112)); // addiu $4, $2, -1112
                    { const int b = 1;
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 7)); // addiu $19, $19, 7
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 368)); // addiu $5, $5, 368
                ctx->SetU64(31, (ulong)(2577616));
                ctx->SetS32(6, 12); // addiu $6, $0, 12
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-12 entry with no lookup: sub_003DFCA0 receives the frame base in $4
                    // and address 4980736 + 400 in $5. The frame base is then appended to the
                    // output as the text source.
                    ctx->SetS32(5, (int)(4980736));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 400)); // addiu $5, $5, 400
                    ctx->SetU64(31, (ulong)(2577644));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 12)); // addiu $19, $19, 12
                    sub_003DFCA0(ctx, ram); // call 003dfca0
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    { const int b = 1;
                    // AppendString expects $4 = output buffer and $5 = source. Both are set here,
                    // with $5 set before the always-taken jump.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5, $29, $0
                    if (b != 0) goto AppendString; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 432)); // addiu $5, $5, 432
                ctx->SetU64(31, (ulong)(2577676));
                ctx->SetS32(6, 15); // addiu $6, $0, 15
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-15 entry: the sub_002E8C08 result becomes the third argument of
                    // sub_003D6990. That call also gets frame offset 64, which sub_0047C480
                    // received first with 0 and 32.
                    ctx->SetU64(31, (ulong)(2577692));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 15)); // addiu $19, $19, 15
                    sub_002E8C08(ctx, ram); // call 002e8c08
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64)); // addiu $4, $29, 64
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                    ctx->SetU64(31, (ulong)(2577712));
                    ctx->SetS32(6, 32); // addiu $6, $0, 32
                    // sub_0047C480 gets $4 = frame offset 64, $5 = 0, $6 = 32, and the same offset
                    // is then the first argument of sub_003D6990 and sub_003444A8.
                    sub_0047C480(ctx, ram); // call 0047c480
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64)); // addiu $4, $29, 64
                    ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $6, $16, $0
                    ctx->SetU64(31, (ulong)(2577736));
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + -1664)); // addiu $5, $2, -1664
                    sub_003D6990(ctx, ram); // call 003d6990
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64)); // addiu $4, $29, 64
                    ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $6, $29, $0
                    ctx->SetU64(31, (ulong)(2577756));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $5, $16, $0
                    // sub_003444A8 receives offset 64, the count returned by sub_003D6990, and the
                    // frame base as its third argument.
                    sub_003444A8(ctx, ram); // call 003444a8
                    // The count kept in $16 is doubled and added to the frame base, and a 0 is
                    // written there. This closes the 16-bit sequence at the frame base after that
                    // many units; a count of 5, for example, puts the 0 at offset 10.
                    ctx->SetS32(16, (int)((int)(ctx->GetU32(16)) << 1)); // sll $16, $16, 1
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(29))); // addu $16, $16, $29
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5, $29, $0
                    { const int b = 1;
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16)), (ushort)(ctx->GetU32(0))); // sh $0, 0($16)
                    if (b != 0) goto AppendString; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 464)); // addiu $5, $5, 464
                ctx->SetU64(31, (ulong)(2577796));
                ctx->SetS32(6, 16); // addiu $6, $0, 16
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-16 entry: same sequence as the length-15 entry above, except that
                    // sub_003D6990 receives the constant 1 in $6 instead of a value from another
                    // call.
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64)); // addiu $4, $29, 64
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                    ctx->SetS32(6, 32); // addiu $6, $0, 32
                    ctx->SetU64(31, (ulong)(2577824));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 16)); // addiu $19, $19, 16
                    sub_0047C480(ctx, ram); // call 0047c480
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    ctx->SetS32(3, (int)(4980736));
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64)); // addiu $4, $29, 64
                    ctx->SetS32(5, (int)(ctx->GetS32(3) + -1664)); // addiu $5, $3, -1664
                    ctx->SetU64(31, (ulong)(2577848));
                    ctx->SetS32(6, (int)(1)); // daddiu $6, $0, 1
                    sub_003D6990(ctx, ram); // call 003d6990
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64)); // addiu $4, $29, 64
                    ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $6, $29, $0
                    ctx->SetU64(31, (ulong)(2577868));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $5, $16, $0
                    sub_003444A8(ctx, ram); // call 003444a8
                    ctx->SetS32(16, (int)((int)(ctx->GetU32(16)) << 1)); // sll $16, $16, 1
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(29))); // addu $16, $16, $29
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5, $29, $0
                    { const int b = 1;
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16)), (ushort)(ctx->GetU32(0))); // sh $0, 0($16)
                    if (b != 0) goto AppendString; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 504)); // addiu $5, $5, 504
                ctx->SetU64(31, (ulong)(2577908));
                ctx->SetS32(6, 13); // addiu $6, $0, 13
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-13 entry: sub_002631B0 gets offsets 96 and 104 and 256. sub_0033EE38
                    // then gets sub_002E69F8's result, offset 96 and 2. Finally, sub_00263310's
                    // result for offset 96 goes with the frame base to sub_003DFCA0, and the frame
                    // base is appended.
                    ctx->SetU64(31, (ulong)(2577924));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 13)); // addiu $19, $19, 13
                    sub_002E69F8(ctx, ram); // call 002e69f8
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 96)); // addiu $4, $29, 96
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 104)); // addiu $5, $29, 104
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                    ctx->SetU64(31, (ulong)(2577944));
                    ctx->SetS32(6, (int)(256)); // daddiu $6, $0, 256
                    sub_002631B0(ctx, ram); // call 002631b0
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 96)); // addiu $5, $29, 96
                    ctx->SetS32(6, 2); // addiu $6, $0, 2
                    ctx->SetU64(31, (ulong)(2577964));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                    sub_0033EE38(ctx, ram); // call 0033ee38
                    ctx->SetU64(31, (ulong)(2577972));
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 96)); // addiu $4, $29, 96
                    sub_00263310(ctx, ram); // call 00263310
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    ctx->SetU64(31, (ulong)(2577984));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
                    sub_003DFCA0(ctx, ram); // call 003dfca0
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    { const int b = 1;
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5, $29, $0
                    if (b != 0) goto AppendString; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 536)); // addiu $5, $5, 536
                ctx->SetU64(31, (ulong)(2578012));
                ctx->SetS32(6, 3); // addiu $6, $0, 3
                sub_003DFD30(ctx, ram); // call 003dfd30
                // The result is captured before $5 is reset, because that reset is shared by both
                // outcomes.
                bool noMatch3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatch3)
                {
                    // Length-3 entry: the value found through the 105 lookup goes to $16 (0 when
                    // the table word or the entry is missing). It then goes to sub_003D6990 plus
                    // 1, so a stored value of 4 passes 5.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1080)); // addiu $4, $2, -1080
                    bool hasTable3 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 3)); // addiu $19, $19, 3
                    if (!hasTable3)
                    {
                        { const int b = 1;
                        // Executed before the jump, so CountReady sees 0 in $16 when the table
                        // word is zero.
                        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $16, $0, $0
                        if (b != 0) goto CountReady; }
                    }
                    ctx->SetS32(5, (int)(105)); // daddiu $5, $0, 105
                    ctx->SetU64(31, (ulong)(2578060));
                    ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $16, $0, $0
                    // sub_0027BE78 gets the lookup address in $4 and 105 in $5. A nonzero result
                    // is used as a record whose word at offset 8 is the value; a zero result keeps
                    // the 0 preset in $16.
                    sub_0027BE78(ctx, ram); // call 0027be78
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $16, 8($2)
                    }
                    // In this entry the frame base is the object given to sub_00261588,
                    // sub_00261FB8, sub_00261C50 and sub_00261698, while $21 is the first argument
                    // of sub_003D6990. The entries that go through FormatValue swap these two
                    // roles.
                    CountReady:
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    ctx->SetU64(31, (ulong)(2578080));
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    sub_00261588(ctx, ram); // call 00261588
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(6, (int)(ctx->GetS32(16) + 1)); // addiu $6, $16, 1
                    ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4, $21, $0
                    ctx->SetU64(31, (ulong)(2578100));
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + -1664)); // addiu $5, $2, -1664
                    sub_003D6990(ctx, ram); // call 003d6990
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    ctx->SetU64(31, (ulong)(2578112));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $5, $21, $0
                    sub_00261FB8(ctx, ram); // call 00261fb8
                    ctx->SetU64(31, (ulong)(2578120));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    // sub_00261C50's result is what gets appended to the output through
                    // sub_003DFE60. After that, $17 is reloaded from sub_003DFC40 on the buffer.
                    sub_00261C50(ctx, ram); // call 00261c50
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
                    ctx->SetU64(31, (ulong)(2578132));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_003DFE60(ctx, ram); // call 003dfe60
                    ctx->SetU64(31, (ulong)(2578140));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_003DFC40(ctx, ram); // call 003dfc40
                    ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $17, $2, $0
                    { const int b = 1;
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    // AppendFormatted needs the object in $4; this entry passes the frame base.
                    if (b != 0) goto AppendFormatted; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 544)); // addiu $5, $5, 544
                ctx->SetU64(31, (ulong)(2578168));
                ctx->SetS32(6, 6); // addiu $6, $0, 6
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatch6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatch6)
                {
                    // Length-6 entry: the 105 lookup value goes in $6, and FormatValue receives
                    // the frame base in $4 and address 4980736 - 1664 in $5.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1056)); // addiu $4, $2, -1056
                    bool hasTable6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 6)); // addiu $19, $19, 6
                    if (!hasTable6)
                    {
                        { const int b = 1;
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                        if (b != 0) goto ValueReady6; }
                    }
                    ctx->SetU64(31, (ulong)(2578212));
                    ctx->SetS32(5, (int)(105)); // daddiu $5, $0, 105
                    sub_0027BE78(ctx, ram); // call 0027be78
                    bool entryMissing6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                    if (!entryMissing6)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $6, 8($2)
                    }
                    ValueReady6:
                    ctx->SetS32(3, (int)(4980736));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    { const int b = 1;
                    ctx->SetS32(5, (int)(ctx->GetS32(3) + -1664)); // addiu $5, $3, -1664
                    if (b != 0) goto FormatValue; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 560)); // addiu $5, $5, 560
                ctx->SetU64(31, (ulong)(2578256));
                ctx->SetS32(6, 15); // addiu $6, $0, 15
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatch15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // $30 + $22 is the current unit's address again. The mismatch path copies it into
                // $16, while the taken path overwrites $4 with its lookup address.
                ctx->SetS32(4, (int)(ctx->GetS32(30) + ctx->GetS32(22))); // addu $4, $30, $22
                if (!noMatch15)
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1016)); // addiu $4, $2, -1016
                    { const int b = 1;
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 15)); // addiu $19, $19, 15
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetS32(5, (int)(4980736));
                ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $16, $4, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 592)); // addiu $5, $5, 592
                ctx->SetU64(31, (ulong)(2578304));
                ctx->SetS32(6, 14); // addiu $6, $0, 14
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-14 entry: SkipFourteen adds the 14 before LookupAndAppend, so the
                    // jump carries no index update of its own.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    { const int b = 1;
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -960)); // addiu $4, $2, -960
                    if (b != 0) goto SkipFourteen; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 624)); // addiu $5, $5, 624
                ctx->SetU64(31, (ulong)(2578344));
                ctx->SetS32(6, 12); // addiu $6, $0, 12
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    // Uses the same lookup address, 4980736 - 1016, as the length-15 entry at
                    // offset 560.
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1016)); // addiu $4, $2, -1016
                    { const int b = 1;
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 12)); // addiu $19, $19, 12
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 656)); // addiu $5, $5, 656
                ctx->SetU64(31, (ulong)(2578388));
                ctx->SetS32(6, 11); // addiu $6, $0, 11
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatch11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatch11)
                {
                    // Length-11 entry: a 105 lookup through 4980736 - 352 yields a value in $3
                    // that only chooses the next lookup address: 4980736 + 680 when nonzero, or
                    // 4980736 - 960 when zero.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -352)); // addiu $4, $2, -352
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 11)); // addiu $19, $19, 11
                    bool hasTable11 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // $16 gets the same 4784128 held in $23, so both branches below read the same
                    // table word. $16 is no longer needed as a position, because this entry always
                    // ends in LookupAndAppend.
                    ctx->SetS32(16, (int)(4784128));
                    if (!hasTable11)
                    {
                        { const int b = 1;
                        // Preset before the jump, so a zero table word counts as a zero flag.
                        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $3, $0, $0
                        if (b != 0) goto FlagReady; }
                    }
                    ctx->SetU64(31, (ulong)(2578436));
                    ctx->SetS32(5, (int)(105)); // daddiu $5, $0, 105
                    sub_0027BE78(ctx, ram); // call 0027be78
                    bool entryMissing11 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $3, $0, $0
                    if (!entryMissing11)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $3, 8($2)
                    }
                    FlagReady:
                    bool flagSet = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(4980736));
                    if (!flagSet)
                    {
                        ctx->SetS32(2, (int)(4980736));
                        // The table word is reloaded into $3 on both branches because $3 held the
                        // flag, and LookupAndAppend tests $3 as the table word.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10556))); // lw $3, 10556($16)
                        { const int b = 1;
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + -960)); // addiu $4, $2, -960
                        if (b != 0) goto LookupAndAppend; }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10556))); // lw $3, 10556($16)
                    { const int b = 1;
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + 680)); // daddiu $4, $2, 680
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 696)); // addiu $5, $5, 696
                ctx->SetU64(31, (ulong)(2578500));
                ctx->SetS32(6, 15); // addiu $6, $0, 15
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatchName15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatchName15)
                {
                    // Length-15 entry: whatever sub_002BD200 returns is appended to the output
                    // directly, and RefreshLength then reloads $17.
                    ctx->SetU64(31, (ulong)(2578516));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 15)); // addiu $19, $19, 15
                    sub_002BD200(ctx, ram); // call 002bd200
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
                    ctx->SetU64(31, (ulong)(2578528));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_003DFE60(ctx, ram); // call 003dfe60
                    { const int b = 1;
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    // $20 is set before the jump, so the result flag is already 1 when
                    // RefreshLength runs.
                    if (b != 0) goto RefreshLength; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 728)); // addiu $5, $5, 728
                ctx->SetU64(31, (ulong)(2578552));
                ctx->SetS32(6, 14); // addiu $6, $0, 14
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    { const int b = 1;
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -960)); // addiu $4, $2, -960
                    if (b != 0) goto SkipFourteen; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 760)); // addiu $5, $5, 760
                ctx->SetU64(31, (ulong)(2578592));
                ctx->SetS32(6, 12); // addiu $6, $0, 12
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatchName12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatchName12)
                {
                    // Length-12 entry with the same action as the length-15 sub_002BD200 entry
                    // above.
                    ctx->SetU64(31, (ulong)(2578608));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 12)); // addiu $19, $19, 12
                    sub_002BD200(ctx, ram); // call 002bd200
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
                    ctx->SetU64(31, (ulong)(2578620));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_003DFE60(ctx, ram); // call 003dfe60
                    { const int b = 1;
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    if (b != 0) goto RefreshLength; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 792)); // addiu $5, $5, 792
                ctx->SetU64(31, (ulong)(2578644));
                ctx->SetS32(6, 13); // addiu $6, $0, 13
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    // Length-13 entry using lookup address 4980736 - 768.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -768)); // addiu $4, $2, -768
                    { const int b = 1;
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 13)); // addiu $19, $19, 13
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 824)); // addiu $5, $5, 824
                ctx->SetU64(31, (ulong)(2578688));
                ctx->SetS32(6, 6); // addiu $6, $0, 6
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatchCount6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatchCount6)
                {
                    // Length-6 entry handled like the one at offset 544, but looking up 4980736 -
                    // 1192.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1192)); // addiu $4, $2, -1192
                    bool hasTableCount6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 6)); // addiu $19, $19, 6
                    if (!hasTableCount6)
                    {
                        { const int b = 1;
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                        if (b != 0) goto ValueReadyCount6; }
                    }
                    ctx->SetU64(31, (ulong)(2578732));
                    ctx->SetS32(5, (int)(105)); // daddiu $5, $0, 105
                    sub_0027BE78(ctx, ram); // call 0027be78
                    bool entryMissingCount6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                    if (!entryMissingCount6)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $6, 8($2)
                    }
                    ValueReadyCount6:
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    { const int b = 1;
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + -1664)); // addiu $5, $2, -1664
                    if (b != 0) goto FormatValue; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 840)); // addiu $5, $5, 840
                ctx->SetU64(31, (ulong)(2578776));
                ctx->SetS32(6, 9); // addiu $6, $0, 9
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatchA9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatchA9)
                {
                    // First of three length-9 entries. They differ only in lookup address (4980736
                    // minus 1144, 1184 or 1176), and each gives 4980736 + 864 to sub_003D6990.
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1144)); // addiu $4, $2, -1144
                    bool noTableA9 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 9)); // addiu $19, $19, 9
                    // A zero table word goes to ZeroValue, which sets $6 to 0; otherwise
                    // LookupValue performs the 105 lookup.
                    if (noTableA9) goto ZeroValue;
                    goto LookupValue;
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 872)); // addiu $5, $5, 872
                ctx->SetU64(31, (ulong)(2578828));
                ctx->SetS32(6, 9); // addiu $6, $0, 9
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatchB9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                if (!noMatchB9)
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1184)); // addiu $4, $2, -1184
                    bool hasTableB9 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 9)); // addiu $19, $19, 9
                    if (!hasTableB9)
                    {
                        { const int b = 1;
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                        if (b != 0) goto ValueReadyB9; }
                    }
                    ctx->SetU64(31, (ulong)(2578872));
                    ctx->SetS32(5, (int)(105)); // daddiu $5, $0, 105
                    sub_0027BE78(ctx, ram); // call 0027be78
                    bool entryMissingB9 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                    if (!entryMissingB9)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $6, 8($2)
                    }
                    ValueReadyB9:
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    { const int b = 1;
                    // Uses 4980736 + 864, the same address ValueReady gives the other two length-9
                    // entries.
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + 864)); // addiu $5, $2, 864
                    if (b != 0) goto FormatValue; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 896)); // addiu $5, $5, 896
                ctx->SetU64(31, (ulong)(2578916));
                ctx->SetS32(6, 9); // addiu $6, $0, 9
                sub_003DFD30(ctx, ram); // call 003dfd30
                bool noMatchC9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)(4980736));
                // If the third length-9 entry is not taken, the tests continue at MoreTags, past
                // the shared ZeroValue, LookupValue, ValueReady, FormatValue and AppendFormatted
                // code.
                if (noMatchC9) goto MoreTags;
                ctx->SetS32(2, (int)(4980736));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                ctx->SetS32(4, (int)(ctx->GetS32(2) + -1176)); // addiu $4, $2, -1176
                bool hasTableC9 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 9)); // addiu $19, $19, 9
                // A nonzero table word skips ZeroValue and performs the lookup.
                if (hasTableC9) goto LookupValue;
                // Reached by the first and third length-9 entries when the table word is zero.
                ZeroValue:
                { const int b = 1;
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                if (b != 0) goto ValueReady; }
                // Shared 105 lookup for the first and third length-9 entries; $4 already holds the
                // entry's lookup address.
                LookupValue:
                ctx->SetU64(31, (ulong)(2578960));
                ctx->SetS32(5, (int)(105)); // daddiu $5, $0, 105
                sub_0027BE78(ctx, ram); // call 0027be78
                bool entryMissing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                if (!entryMissing)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $6, 8($2)
                }
                ValueReady:
                ctx->SetS32(3, (int)(4980736));
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                ctx->SetS32(5, (int)(ctx->GetS32(3) + 864)); // addiu $5, $3, 864
                // Common path for entries that format a value, arriving with $4 = frame base, $5 =
                // address and $6 = value for sub_003D6990. $21 then passes through sub_00261588,
                // sub_00261FB8 (with the frame base) and sub_00261C50, whose result is appended to
                // the output.
                FormatValue:
                ctx->SetU64(31, (ulong)(2578992));
                ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                sub_003D6990(ctx, ram); // call 003d6990
                ctx->SetU64(31, (ulong)(2579000));
                ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4, $21, $0
                sub_00261588(ctx, ram); // call 00261588
                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5, $29, $0
                ctx->SetU64(31, (ulong)(2579012));
                ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4, $21, $0
                sub_00261FB8(ctx, ram); // call 00261fb8
                ctx->SetU64(31, (ulong)(2579020));
                ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4, $21, $0
                sub_00261C50(ctx, ram); // call 00261c50
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
                ctx->SetU64(31, (ulong)(2579032));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                sub_003DFE60(ctx, ram); // call 003dfe60
                ctx->SetU64(31, (ulong)(2579040));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                // $17 is reloaded from sub_003DFC40 of the buffer rather than incremented, since
                // an append may add any number of units.
                sub_003DFC40(ctx, ram); // call 003dfc40
                ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $17, $2, $0
                ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4, $21, $0
                // Common tail of the formatting entries: sub_00261698 gets the object in $4 and 2
                // in $5. The stop flag is then loaded straight into $3, and LoopTail is entered
                // past ReloadFlag.
                AppendFormatted:
                ctx->SetU64(31, (ulong)(2579056));
                ctx->SetS32(5, 2); // addiu $5, $0, 2
                sub_00261698(ctx, ram); // call 00261698
                { const int b = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 628))); // lw $3, 628($29)
                if (b != 0) goto LoopTail; }
                // Continues the entry list after the length-9 entries; $5 again holds 4980736 from
                // the failed test.
                MoreTags:
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 920)); // addiu $5, $5, 920
                ctx->SetU64(31, (ulong)(2579080));
                ctx->SetS32(6, 10); // addiu $6, $0, 10
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1168)); // addiu $4, $2, -1168
                    { const int b = 1;
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 10)); // addiu $19, $19, 10
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 944)); // addiu $5, $5, 944
                ctx->SetU64(31, (ulong)(2579124));
                ctx->SetS32(6, 11); // addiu $6, $0, 11
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1136)); // addiu $4, $2, -1136
                    { const int b = 1;
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 11)); // addiu $19, $19, 11
                    if (b != 0) goto LookupAndAppend; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 968)); // addiu $5, $5, 968
                ctx->SetU64(31, (ulong)(2579168));
                // Length-26 entry: performs the 115 lookup inline through 4980736 - 144 instead of
                // via LookupAndAppend, and appends the resulting value, or 0, to the output.
                ctx->SetS32(6, 26); // addiu $6, $0, 26
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -144)); // addiu $4, $2, -144
                    bool noTable26 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                    if (!noTable26)
                    {
                        ctx->SetU64(31, (ulong)(2579204));
                        ctx->SetS32(5, (int)(115)); // daddiu $5, $0, 115
                        sub_0027BE78(ctx, ram); // call 0027be78
                        bool entryMissing26 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                        if (!entryMissing26)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $5, 8($2)
                        }
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    ctx->SetU64(31, (ulong)(2579228));
                    // Advances $19 between the lookup and the append call, so the index is already
                    // past all 26 units when RefreshLength runs.
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 26)); // addiu $19, $19, 26
                    sub_003DFE60(ctx, ram); // call 003dfe60
                    { const int b = 1;
                    ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                    if (b != 0) goto RefreshLength; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1024)); // addiu $5, $5, 1024
                ctx->SetU64(31, (ulong)(2579252));
                ctx->SetS32(6, 14); // addiu $6, $0, 14
                sub_003DFD30(ctx, ram); // call 003dfd30
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(4980736));
                }
                else
                {
                    ctx->SetS32(2, (int)(4980736));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                    { const int b = 1;
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -728)); // addiu $4, $2, -728
                    if (b != 0) goto SkipFourteen; }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1064)); // addiu $5, $5, 1064
                ctx->SetU64(31, (ulong)(2579292));
                ctx->SetS32(6, 14); // addiu $6, $0, 14
                sub_003DFD30(ctx, ram); // call 003dfd30
                // Last test. $2 gets 2 × $17 before the branch because CopyChar needs that output
                // offset, and the taken path overwrites $2 anyway.
                bool unknownTag = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << 1)); // sll $2, $17, 1
                // With no entry taken, the 60 unit at $16 is copied like any other unit. $16 is
                // still the current position because the failed tests leave it alone.
                if (unknownTag) goto CopyChar;
                ctx->SetS32(2, (int)(4980736));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 10556))); // lw $3, 10556($23)
                ctx->SetS32(4, (int)(ctx->GetS32(2) + -672)); // addiu $4, $2, -672
                // Shared by the four length-14 entries (offsets 592, 728, 1024 and 1064), each of
                // which has already set $3 and $4.
                SkipFourteen:
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 14)); // addiu $19, $19, 14
                LookupAndAppend:
                bool noTable = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                if (!noTable)
                {
                    ctx->SetU64(31, (ulong)(2579332));
                    // Lookups whose result is appended directly pass 115, while lookups whose
                    // result is a number for sub_003D6990 or a flag test pass 105.
                    ctx->SetS32(5, (int)(115)); // daddiu $5, $0, 115
                    sub_0027BE78(ctx, ram); // call 0027be78
                    bool entryMissingText = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                    if (!entryMissingText)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))); // lw $5, 8($2)
                    }
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                // Marks that an entry was taken, so LoopDone will call sub_003DFCA0 with the input
                // and the buffer.
                ctx->SetS32(20, (int)(1)); // addiu $20, $0, 1
                // Expects $4 = output buffer and $5 = source; the direct-append entries arrive
                // here with the frame base as the source.
                AppendString:
                ctx->SetU64(31, (ulong)(2579360));
                sub_003DFE60(ctx, ram); // call 003dfe60
                // An append changes the output by a number of units not tracked here, so $17 is
                // reloaded from sub_003DFC40 of the buffer. Later copies write at $18 + 2 × $17.
                RefreshLength:
                ctx->SetU64(31, (ulong)(2579368));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                sub_003DFC40(ctx, ram); // call 003dfc40
                { const int b = 1;
                ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $17, $2, $0
                if (b != 0) goto ReloadFlag; }
                // Copies the current unit and keeps the buffer terminated. With $17 = 3, the unit
                // lands at $18 + 6, $17 becomes 4, and a 0 is written at $18 + 8; $19 moves past
                // the one unit.
                CopyChar:
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16)))); // lhu $4, 0($16)
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1)); // addiu $17, $17, 1
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18))); // addu $2, $2, $18
                ctx->SetS32(3, (int)((int)(ctx->GetU32(17)) << 1)); // sll $3, $17, 1
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(4))); // sh $4, 0($2)
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(18))); // addu $3, $3, $18
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 1)); // addiu $19, $19, 1
                { const int b = 1;
                // Writes the new terminator before the always-taken jump to ReloadFlag.
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3)), (ushort)(ctx->GetU32(0))); // sh $0, 0($3)
                if (b != 0) goto ReloadFlag; }
            }
            // Reached for any unit other than 60. $3 still holds that unit from the top of the
            // body, and is then reused for the output offset 2 × $17.
            bool notTerminator = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(3, (int)((int)(ctx->GetU32(17)) << 1)); // sll $3, $17, 1
            // A 0 unit ends the input. It is copied as the terminator, and the stop flag at 628 is
            // set so LoopTail exits even if $19 is below the stored length.
            if (!notTerminator)
            {
                ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << 1)); // sll $2, $17, 1
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 1)); // addiu $19, $19, 1
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18))); // addu $2, $2, $18
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1)); // addiu $17, $17, 1
                // $4 is 0 here, so this single write both copies the unit and terminates the
                // output; no separate terminator follows.
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(4))); // sh $4, 0($2)
                ctx->SetS32(2, (int)(1)); // addiu $2, $0, 1
                { const int b = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 628), (uint)(ctx->GetU32(2))); // sw $2, 628($29)
                if (b != 0) goto ReloadFlag; }
            }
            // Ordinary unit: the offset in $3 came from the old $17, so with $17 = 3 the unit goes
            // to $18 + 6 and the trailing 0 to $18 + 8.
            ctx->SetS32(19, (int)(ctx->GetS32(19) + 1)); // addiu $19, $19, 1
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1)); // addiu $17, $17, 1
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(18))); // addu $3, $3, $18
            ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << 1)); // sll $2, $17, 1
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3)), (ushort)(ctx->GetU32(4))); // sh $4, 0($3)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18))); // addu $2, $2, $18
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(0))); // sh $0, 0($2)
            // $3 is reused by most handlers, so the stop flag is read from the frame again before
            // the loop test.
            ReloadFlag:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 628))); // lw $3, 628($29)
            LoopTail:
            bool keepGoing = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 624))); // lw $3, 624($29)
            if (keepGoing) goto LoopCheck;
            LoopDone:
            bool nothingReplaced = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(30) + ctx->GetU64(0))); // daddu $4, $30, $0
            if (!nothingReplaced)
            {
                ctx->SetU64(31, (ulong)(2579508));
                ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
                sub_003DFCA0(ctx, ram); // call 003dfca0
                ctx->SetU64(31, (ulong)(2579516));
                ctx->SetU64(4, (ulong)(ctx->GetU64(30) + ctx->GetU64(0))); // daddu $4, $30, $0
                sub_003DFC40(ctx, ram); // call 003dfc40
            }
            ctx->SetU64(31, (ulong)(2579524));
            // Runs on both outcomes: a new sub_003BD250 result in $4 and the output buffer in $5
            // go to sub_003BFF60, matching the roles in the calls that produced $18.
            sub_003BD250(ctx, ram); // call 003bd250
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
            ctx->SetU64(31, (ulong)(2579536));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
            sub_003BFF60(ctx, ram); // call 003bff60
            // The result is $20: 0 if every unit was copied unchanged, 1 if any entry was taken.
            ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0))); // daddu $2, $20, $0
        }
        // Restores the nine registers saved in the prologue from the same offsets, so callers see
        // $16 to $23 and $30 as they left them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 784))); // lq $16, 784($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 768))); // lq $17, 768($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 752))); // lq $18, 752($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 736))); // lq $19, 736($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 720))); // lq $20, 720($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 704))); // lq $21, 704($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 688))); // lq $22, 688($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 672))); // lq $23, 672($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 656))); // lq $30, 656($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 640)))); // ld $31, 640($29)
        // Pops the 800-byte frame before the return address is handed to OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 800)); // addiu $29, $29, 800
        // Passes the return address reloaded from offset 640, which is the caller's, not the last
        // value this method placed in $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
