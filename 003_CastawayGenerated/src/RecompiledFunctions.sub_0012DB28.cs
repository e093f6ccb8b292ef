/*
 * Serves one request against an object, working through the register file in ctx and the memory in
 * ram. Its arguments are an object ($4, kept in $18), a request record ($5, kept in $19: id at +8,
 * mode at +12, value at +16) and two byte addresses ($6 and $7, kept in $21 and $20). The mode
 * decides what goes into the byte at $20, sometimes via sub_0012D638. The id then picks one of
 * nine cases through a 44-word table; most report a current byte into $21, and several write the
 * $20 byte back in mode 2. A handled case is followed by a call through the object's function
 * table, then saved registers are restored and OnReturn runs.
 */
namespace Castaway.Generated;
/// <summary>Function at 0x0012DB28.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// It has no C# return value and takes everything else from guest registers. $29 must point at
    /// writable memory with 224 bytes free below it, and $6 and $7 must hold writable byte
    /// addresses, because both bytes are cleared before any check. Its effects are the bytes at $6
    /// and $7, fields of the object and its slot objects, whatever the called handlers change, and
    /// the register state left in ctx.
    /// </summary>
    public static unsafe void sub_0012DB28(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method leaves at once, before
        // the stack frame is made, so none of the restores or the OnReturn call below run on that
        // path.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0012DB28u, ctx, ram)) return;
        // Frame layout: the 224 bytes below the old $29 hold scratch space at offsets 0 to 63
        // (case 0x12DE28 hands $29 and $29+32 to handlers and reads halfwords there), $31 at 64,
        // and nine saved registers as full 128-bit values at 80 to 208.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-224));  // addiu $29, $29, -224
        // $2 holds 1 so the first mode test can compare against it.
        ctx->SetS32(2, (int)1);  // addiu $2, $0, 1
        // Whole 128-bit registers are saved so their upper halves come back too; each sq here
        // comes before the copy that overwrites that register, and every slot is reloaded with lq
        // near the end.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(21));  // sq $21, 128($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetVec(17));  // sq $17, 192($29)
        // $21 takes the third argument ($6), the address of the byte that receives the current
        // value in most cases.
        ctx->SetU64(21, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));  // daddu $21, $6, $0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(18));  // sq $18, 176($29)
        // $17 starts at zero; before the id dispatch only mode 3 replaces it, and case 0x12DC14
        // passes it on as $7 to sub_0012EC48.
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $17, $0, $0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(19));  // sq $19, 160($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(20));  // sq $20, 144($29)
        // $19 keeps the request record pointer ($5) until case 0x12DE28 reuses $19 as a loop
        // counter.
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $19, $5, $0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetVec(16));  // sq $16, 208($29)
        // $20 keeps the fourth argument ($7), the address of the byte that carries the incoming
        // value in mode 2 and the sub_0012D638 result in modes 0 and 1.
        ctx->SetU64(20, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));  // daddu $20, $7, $0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(22));  // sq $22, 112($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(23));  // sq $23, 96($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(30));  // sq $30, 80($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU64(31));  // sd $31, 64($29)
        // Both bytes are cleared first, so any byte a path does not write reads back as zero: a
        // mode of 4 or of -1 skips everything and leaves both at 0, and mode 3 never writes the
        // byte at $20.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(0));  // sb $0, 0($21)
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(0));  // sb $0, 0($20)
        // The mode word at request+12 is read as a signed 32-bit value; the tests below split it
        // into 1, 0, 2, 3 and everything else, negative or above 3.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $3, 12($19)
        // The comparison against $2, which still holds 1, is taken before $2 is reused in the
        // branches below.
        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
        // $18 holds the object ($4) for the rest of the method; the cases use its table pointer at
        // +816, its word array at +148 and its bytes at +240 onward, +250 and +251.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // daddu $18, $4, $0
        // callHelper runs sub_0012D638, storeResult copies the low byte of $2 into the byte at
        // $20, and skipBody jumps straight to the final restores; modes 0 and 1 set both of the
        // first two, because the helper's result is what gets stored.
        bool callHelper = false;
        bool storeResult = false;
        bool skipBody = false;
        if (!isOne)
        {
            // slti gives 1 for modes below 2 as signed values; the if below takes mode 2 and up,
            // and its else handles mode 0 and negative modes, mode 1 having been split off
            // already.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));  // slti $2, $3, 2
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // $2 is set to 2 for the isTwo test and immediately to 3, so isTwo must be
                // computed between the two writes; isThree then compares against 3.
                ctx->SetS32(2, (int)2);  // addiu $2, $0, 2
                bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)3);  // addiu $2, $0, 3
                if (isTwo)
                {
                    // Mode 2: the word at request+16 goes into $2 and storeResult writes its low
                    // byte to the byte at $20, which the cases read as the new value; a value word
                    // of 0x105 stores 0x05.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)16));  // lw $2, 16($19)
                    storeResult = true;
                }
                else
                {
                    bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
                    // $16 has not been changed yet, so reloading it from its save slot leaves it
                    // as it came in on both sides of the mode-3 test.
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)208));  // lq $16, 208($29)
                    if (isThree)
                    {
                        // Mode 3: $17 receives the sign-extended halfword at request+16, so 0xFFFE
                        // becomes -2; the byte at $20 stays zero, and among the cases only
                        // 0x12DC14 uses this $17.
                        ctx->SetS32(17, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + (uint)16));  // lh $17, 16($19)
                    }
                    else
                    {
                        // Any mode above 3 restores $17 and skips the id dispatch; with $16 also
                        // restored, the final restores see the caller's values and both bytes stay
                        // zero.
                        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));  // lq $17, 192($29)
                        skipBody = true;
                    }
                }
            }
            else
            {
                // Here the mode is 0 or negative.
                bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)208));  // lq $16, 208($29)
                if (isZero)
                {
                    // Mode 0 calls sub_0012D638 with the object, the request record and a third
                    // argument of 1, where mode 1 passes 0; the $2 result is then stored as a byte
                    // at $20.
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));  // daddu $4, $18, $0
                    ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $5, $19, $0
                    ctx->SetS32(6, (int)1);  // addiu $6, $0, 1
                    callHelper = true;
                }
                else
                {
                    // A negative mode takes the same early exit as a mode above 3.
                    ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));  // lq $17, 192($29)
                    skipBody = true;
                }
            }
        }
        else
        {
            // Mode 1 makes the same call as mode 0 but with $6 = 0.
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));  // daddu $4, $18, $0
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $5, $19, $0
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
            callHelper = true;
        }
        if (callHelper)
        {
            // $31 is set to the address after the call, as a jal would leave it; the code after
            // the call relies on $18 to $21 still holding the object, request and byte addresses.
            ctx->SetU64(31, 0x12DBE4u);
            sub_0012D638(ctx, ram);  // jal
            storeResult = true;
        }
        if (storeResult)
        {
            // Only the low byte of $2 is kept: a helper result of 0x1FF stores 0xFF.
            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(20), (byte)ctx->GetU32(2));  // sb $2, 0($20)
        }
        if (!skipBody)
        {
            // The id word at request+8 stays in $5, both as the table index and as the $4 argument
            // to sub_00145420 or sub_001454B0 in most cases.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)8));  // lw $2, 8($19)
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
            // sltiu compares unsigned, so a negative id such as -1 (0xFFFFFFFF) counts as out of
            // range with 44 and above; those ids skip the table and the notify call and only
            // restore registers.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 44ul ? 1 : 0));  // sltiu $2, $2, 44
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // $2 gets the upper half of the table base whichever way the range test went; only the
            // in-range path uses it.
            ctx->SetS32(2, (int)0x4B0000);  // lui $2, 75
            if (!outOfRange)
            {
                // Entry address = id*4 + 0x4B0000 - 25456 = 0x4A9C90 + id*4; id 3 reads the word
                // at 0x4A9C9C, and that word is the code address matched against the case labels
                // below.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);  // sll $3, $5, 2
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)-25456));  // addiu $2, $2, -25456
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $3, $3, $2
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $4, 0($3)
                uint target = ctx->GetU32(4);
                // An entry equal to 0x12E194, the return point after the notify call, selects no
                // case and no notify, so control goes straight to the restores.
                if (target != 0x0012E194u)
                {
                    // Each case label is one code address a table entry may hold; after any case
                    // that ends in break the notify call below runs, and an address with no case
                    // goes to JumpIndirect.
                    switch (target)
                    {
                        // Case 0x12DC14 reports the slot object's byte at +24 and, in mode 3, may
                        // run a lookup and sub_0012EC48 before calling two entries of the slot
                        // object's table.
                        case 0x0012DC14u:
                        {
                            ctx->SetU64(31, 0x12DC1Cu);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            // sub_00145420 gets the id in $4; its $2 result is passed as $5 to the
                            // object's table entry at +512/+516, whose $2 result is then used as
                            // an index into the word array at object+148.
                            sub_00145420(ctx, ram);  // jal
                            // The table reached through the pointer at object+816 holds pairs of a
                            // signed 16-bit offset and a 32-bit code address; the offset is added
                            // to the object address to form $4 before the address is called. Slot
                            // objects use the same pairs through their pointer at +32.
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)512));  // lh $4, 512($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)516));  // lw $2, 516($3)
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DC34u);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);  // jalr
                            // Slot address = object + 148 + index*4, so index 5 gives object+168;
                            // $16 keeps the index, $23 the array base and $5 the slot address, and
                            // the word there is the slot object for the rest of the case.
                            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $16, $2, $0
                            ctx->SetS32(2, (int)(ctx->GetS32(18) + 148));  // addiu $2, $18, 148
                            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);  // sll $3, $16, 2
                            ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(3)));  // addu $5, $2, $3
                            ctx->SetU64(23, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $23, $2, $0
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $3, 0($5)
                            ctx->SetS32(4, (int)3);  // addiu $4, $0, 3
                            // The slot object's byte at +24 becomes the reported value at $21; $4
                            // holds 3 for the mode test that follows.
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)24));  // lbu $2, 24($3)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(2));  // sb $2, 0($21)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $3, 12($19)
                            // Only mode 3 runs the block below; for other modes $6 stays zero and
                            // execution continues after it.
                            bool isSet = ctx->GetU64(3) == ctx->GetU64(4);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // daddu $6, $0, $0
                            if (isSet)
                            {
                                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $4, 0($5)
                                // $7 = 0x510000 + 19376 = 0x514BB0, so the words read below are at
                                // 0x514BFC (+76) and 0x514BF8 (+72); $5 = 0x490000, so the byte
                                // store lands at 0x491EF8.
                                ctx->SetS32(2, (int)0x510000);  // lui $2, 81
                                ctx->SetS32(7, (int)(ctx->GetS32(2) + (int)19376));  // addiu $7, $2, 19376
                                ctx->SetS32(5, (int)0x490000);  // lui $5, 73
                                ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + (uint)28));  // lbu $3, 28($4)
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)76));  // lw $2, 76($7)
                                bool hasFlag = ctx->GetU64(2) != ctx->GetU64(0);
                                // The slot object's byte at +28 is published at 0x491EF8 and stays
                                // there until the store of zero after the +96/+100 call later in
                                // this case.
                                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + (uint)7928, (byte)ctx->GetU32(3));  // sb $3, 7928($5)
                                bool skipLookup = false;
                                // When the word at 0x514BFC is zero, the word at 0x514BF8 decides:
                                // if it is zero too, the lookup is skipped and $6 stays 0, since
                                // shifting zero keeps it zero. If either word is nonzero the
                                // lookup runs.
                                if (!hasFlag)
                                {
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)72));  // lw $2, 72($7)
                                    skipLookup = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);  // sll $6, $6, 16
                                }
                                if (!skipLookup)
                                {
                                    // sub_0027BD20 is called with $4 = 0x4B0000 - 26464 =
                                    // 0x4A98A0; only the low 16 bits of its result are kept, by
                                    // the left shift here and the arithmetic right shift below.
                                    ctx->SetS32(4, (int)0x4B0000);  // lui $4, 75
                                    ctx->SetU64(31, 0x12DC9Cu);
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)-26464));  // addiu $4, $4, -26464
                                    sub_0027BD20(ctx, ram);  // jal
                                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $6, $2, $0
                                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);  // sll $6, $6, 16
                                }
                                ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $7, $17, $0
                                // The shift pair sign-extends the low halfword: a result of
                                // 0x0001FFFF becomes 0xFFFF0000 and then -1, while 0x00000005
                                // stays 5.
                                ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));  // sra $6, $6, 16
                                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));  // daddu $4, $18, $0
                                ctx->SetU64(31, 0x12DCB8u);
                                ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // daddu $5, $16, $0
                                // sub_0012EC48 receives the object, the slot index, the
                                // sign-extended halfword and $17, the mode-3 halfword from
                                // request+16; its result decides whether the case goes on.
                                sub_0012EC48(ctx, ram);  // jal
                                ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $6, $2, $0
                            }
                            // A nonzero $6 here can only come from sub_0012EC48 in mode 3; the
                            // break skips the rest of the case but still reaches the notify call.
                            if (ctx->GetU64(6) != ctx->GetU64(0))
                            {
                                break;
                            }
                            // $16 changes from the slot index to the slot address (array base in
                            // $23 plus index*4); every slot access from here on reads through it.
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);  // sll $2, $16, 2
                            ctx->SetS32(16, (int)(ctx->GetS32(23) + ctx->GetS32(2)));  // addu $16, $23, $2
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                            // If the slot object's word at +20 is nonzero, the record it points to
                            // gets its halfword at +12 zeroed and then the word at +20 itself is
                            // cleared; either way $6 ends up holding the slot object.
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));  // lw $2, 20($3)
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0($16)
                            }
                            else
                            {
                                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + (uint)12, (ushort)ctx->GetU32(0));  // sh $0, 12($2)
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)20, ctx->GetU32(0));  // sw $0, 20($2)
                                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0($16)
                            }
                            // The slot object's entry at +96/+100 is called with $4 = slot object
                            // + offset, $5 = the byte at $20 and $6 = the slot object.
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $5, 0($20)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)32));  // lw $2, 32($6)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)96));  // lh $4, 96($2)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)100));  // lw $3, 100($2)
                            uint handler2 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x12DD04u);
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));  // addu $4, $6, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler2, ctx, ram);  // jalr
                            // Afterwards the byte at 0x491EF8 and the slot object's byte at +28
                            // are both cleared, so in mode 3 the value published earlier lasts
                            // only through the +96/+100 call.
                            ctx->SetS32(2, (int)0x490000);  // lui $2, 73
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)7928, (byte)ctx->GetU32(0));  // sb $0, 7928($2)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + (uint)28, (byte)ctx->GetU32(0));  // sb $0, 28($3)
                            // Last, entry +448/+452 of the slot object's table is called with $5 =
                            // the slot object, and the case breaks to the notify call.
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $5, 0($16)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)32));  // lw $2, 32($5)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)448));  // lh $4, 448($2)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)452));  // lw $3, 452($2)
                            uint handler3 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x12DDA4u);
                            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));  // addu $4, $5, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler3, ctx, ram);  // jalr
                            break;
                        }
                        // Case 0x12DD28 repeats the lookup, reports byte +24 and publishes byte
                        // +28 at 0x491EF8 with no mode test, then calls slot entries +96/+100 and
                        // +448/+452; unlike case 0x12DC14 it leaves 0x491EF8 set and byte +28
                        // unchanged.
                        case 0x0012DD28u:
                        {
                            ctx->SetU64(31, 0x12DD30u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            sub_00145420(ctx, ram);  // jal
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)512));  // lh $4, 512($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)516));  // lw $2, 516($3)
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DD48u);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);  // jalr
                            // Returned index times 4 plus object+148 gives the slot address in
                            // $16; index 2 gives object+156.
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);  // sll $2, $2, 2
                            ctx->SetS32(16, (int)(ctx->GetS32(18) + 148));  // addiu $16, $18, 148
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));  // addu $16, $16, $2
                            ctx->SetS32(4, (int)0x490000);  // lui $4, 73
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + (uint)24));  // lbu $3, 24($2)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(3));  // sb $3, 0($21)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                            // $4 was set to 0x490000 above, so this store lands at 0x491EF8.
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + (uint)28));  // lbu $3, 28($2)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + (uint)7928, (byte)ctx->GetU32(3));  // sb $3, 7928($4)
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0($16)
                            // $5 carries the byte at $20 and $6 the slot object into the +96/+100
                            // call, the same arguments case 0x12DC14 passes.
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $5, 0($20)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)32));  // lw $2, 32($6)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)96));  // lh $4, 96($2)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)100));  // lw $3, 100($2)
                            uint handler2 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x12DD8Cu);
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));  // addu $4, $6, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler2, ctx, ram);  // jalr
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $5, 0($16)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)32));  // lw $2, 32($5)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)448));  // lh $4, 448($2)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)452));  // lw $3, 452($2)
                            uint handler3 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x12DDA4u);
                            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));  // addu $4, $5, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler3, ctx, ram);  // jalr
                            break;
                        }
                        // Case 0x12DDAC works on the slot object's byte at +25: it reports it and,
                        // in mode 2, replaces it and recomputes byte +26.
                        case 0x0012DDACu:
                        {
                            ctx->SetU64(31, 0x12DDB4u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            sub_00145420(ctx, ram);  // jal
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)512));  // lh $4, 512($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)516));  // lw $2, 516($3)
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DDCCu);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);  // jalr
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);  // sll $2, $2, 2
                            ctx->SetS32(3, (int)(ctx->GetS32(18) + 148));  // addiu $3, $18, 148
                            ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $16, $3, $2
                            ctx->SetS32(4, (int)2);  // addiu $4, $0, 2
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                            // Byte +25 is reported before any change, so in mode 2 the byte at $21
                            // holds the old value.
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + (uint)25));  // lbu $3, 25($2)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(3));  // sb $3, 0($21)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $2, 12($19)
                            // $4 holds 2; any other mode ends the case with only the report done.
                            if (ctx->GetU64(2) != ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0($16)
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $3, 0($20)
                            // Mode 2: the byte at $20 becomes the new +25 value.
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)25, (byte)ctx->GetU32(3));  // sb $3, 25($2)
                            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $16, 0($16)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)32));  // lw $3, 32($16)
                            // Slot entry +416/+420 gets $5 = the new byte +25 and $6 = byte +27,
                            // and the low byte of its result is stored at +26; case 0x12E060 makes
                            // the same call after +27 changes.
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)25));  // lbu $5, 25($16)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)416));  // lh $4, 416($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)420));  // lw $2, 420($3)
                            ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)27));  // lbu $6, 27($16)
                            uint handler2 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DE20u);
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));  // addu $4, $16, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler2, ctx, ram);  // jalr
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + (uint)26, (byte)ctx->GetU32(2));  // sb $2, 26($16)
                            break;
                        }
                        // Case 0x12DE28 works on the slot object's byte at +28. In mode 2, when
                        // the new value differs from the old and both a check through the object's
                        // table and sub_0012A4B0 give nonzero, it runs two loops of 8 steps over
                        // halfwords left in the scratch space.
                        case 0x0012DE28u:
                        {
                            ctx->SetU64(31, 0x12DE30u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            sub_00145420(ctx, ram);  // jal
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            // $17 keeps the sub_00145420 result for the +472/+476 call later in
                            // this case.
                            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $17, $2, $0
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $5, $17, $0
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)512));  // lh $4, 512($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)516));  // lw $2, 516($3)
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DE4Cu);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);  // jalr
                            // $22 keeps index*4 and $23 the array base, so the slot address can be
                            // rebuilt after the first loop, when $16 has been reused as a buffer
                            // pointer.
                            ctx->SetS32(22, (int)ctx->GetU32(2) << 2);  // sll $22, $2, 2
                            ctx->SetS32(4, (int)2);  // addiu $4, $0, 2
                            ctx->SetS32(2, (int)(ctx->GetS32(18) + 148));  // addiu $2, $18, 148
                            ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(22)));  // addu $16, $2, $22
                            ctx->SetU64(23, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $23, $2, $0
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)28));  // lbu $2, 28($3)
                            // Old byte +28 is reported at $21; the comparison and the first
                            // +552/+556 call read it from there.
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(2));  // sb $2, 0($21)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $3, 12($19)
                            if (ctx->GetU64(3) != ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $2, 0($20)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0($16)
                            // In mode 2 the new value is stored at +28 first; if old and new bytes
                            // are equal the case stops there, so writing the same value triggers
                            // nothing else.
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + (uint)28, (byte)ctx->GetU32(2));  // sb $2, 28($3)
                            ctx->SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(21)));  // lbu $4, 0($21)
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $2, 0($20)
                            bool unchanged = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $5, $17, $0
                            if (unchanged)
                            {
                                break;
                            }
                            // The object's own entry +472/+476 gets $5 = the sub_00145420 result;
                            // a zero result ends the case.
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)472));  // lh $4, 472($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)476));  // lw $2, 476($3)
                            uint handler2 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DEA8u);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler2, ctx, ram);  // jalr
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetU64(31, 0x12DEB8u);
                            // sub_0012A4B0's result is kept in $17 and passed as $4 to the helpers
                            // inside both loops; zero ends the case.
                            sub_0012A4B0(ctx, ram);  // jal
                            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $17, $2, $0
                            bool noObject = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $6, $29, $0
                            if (noObject)
                            {
                                break;
                            }
                            // Slot entry +552/+556 is called with $5 = the old value at $21 and $6
                            // = $29, the scratch area at the frame base; the loop then reads
                            // halfwords from that area starting at offset 2.
                            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $7, 0($16)
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(21)));  // lbu $5, 0($21)
                            ctx->SetU64(30, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));  // daddu $30, $22, $0
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)32));  // lw $3, 32($7)
                            // $19 is reused as a counter whose upper halfword is the next step
                            // number; 0x20000 means step 2 follows the first.
                            ctx->SetS32(19, 0x20000);  // lui $19, 2
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)552));  // lh $4, 552($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)556));  // lw $2, 556($3)
                            uint handler3 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DEE8u);
                            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));  // addu $4, $7, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler3, ctx, ram);  // jalr
                            // $22 = $29+32 is the second scratch buffer, handed to the second
                            // +552/+556 call; $5 = 1 is the first step number and $16 = $29+2 the
                            // first halfword read.
                            ctx->SetS32(22, (int)(ctx->GetS32(29) + (int)32));  // addiu $22, $29, 32
                            ctx->SetS32(5, (int)1);  // addiu $5, $0, 1
                            ctx->SetS32(16, (int)(ctx->GetS32(29) + (int)2));  // addiu $16, $29, 2
                            bool again;
                            // Step k (1 to 8) reads the halfword at $29+2k with $5 = k; afterwards
                            // $5 = $19>>16 = k+1 and $19 grows by 0x10000. After step 8 $5 is 9
                            // and the loop ends, so offsets 2 to 16 are visited.
                            do
                            {
                                ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));  // lh $2, 0($16)
                                // Zero or negative halfwords skip the calls for that step.
                                bool empty = ctx->GetS64(2) <= 0L;
                                ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $2, $19, $0
                                if (!empty)
                                {
                                    ctx->SetS32(4, 0x490000);  // lui $4, 73
                                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(21)));  // lbu $3, 0($21)
                                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + (uint)7928));  // lbu $2, 7928($4)
                                    // A positive halfword is also skipped when the old value at
                                    // $21 equals the byte at 0x491EF8.
                                    bool same = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $2, $19, $0
                                    if (!same)
                                    {
                                        ctx->SetU64(31, 0x12DF20u);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                                        // sub_0024E388 gets $17 and the step number k; its result
                                        // becomes $5 for sub_001F9608, along with $17 as $4 and
                                        // the halfword as $6.
                                        sub_0024E388(ctx, ram);  // jal
                                        ctx->SetS32(6, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));  // lh $6, 0($16)
                                        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                                        ctx->SetU64(31, 0x12DF30u);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                                        sub_001F9608(ctx, ram);  // jal
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $2, $19, $0
                                    }
                                }
                                // On each of the three paths through the body $2 equals $19 here,
                                // so $5 becomes the next step number.
                                ctx->SetS32(5, (int)(ctx->GetS32(2) >> 16));  // sra $5, $2, 16
                                ctx->SetS32(2, (int)0x10000);  // lui $2, 1
                                ctx->SetS32(19, (int)(ctx->GetS32(19) + ctx->GetS32(2)));  // addu $19, $19, $2
                                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9L ? 1 : 0));  // slti $2, $5, 9
                                again = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)2));  // addiu $16, $16, 2
                            } while (again);
                            // $23 + $30 rebuilds the slot address (array base plus index*4) to
                            // read the slot object again.
                            ctx->SetS32(2, (int)(ctx->GetS32(23) + ctx->GetS32(30)));  // addu $2, $23, $30
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $5, 0($20)
                            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $7, 0($2)
                            ctx->SetU64(6, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));  // daddu $6, $22, $0
                            // $22, $19 and $21 are repurposed: 0x490000 for reaching 0x491EF8, the
                            // step counter restarted at 0x20000, and the step size 0x10000. $21 no
                            // longer points at the output byte, and the caller's $21 comes back
                            // from its save slot at the end.
                            ctx->SetS32(22, 0x490000);  // lui $22, 73
                            ctx->SetS32(19, 0x20000);  // lui $19, 2
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)32));  // lw $2, 32($7)
                            ctx->SetS32(21, 0x10000);  // lui $21, 1
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)552));  // lh $4, 552($2)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)556));  // lw $3, 556($2)
                            uint handler4 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x12DF7Cu);
                            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));  // addu $4, $7, $4
                            // The second +552/+556 call gets $5 = the new value at $20 and $6 =
                            // $29+32.
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler4, ctx, ram);  // jalr
                            ctx->SetS32(5, (int)1);  // addiu $5, $0, 1
                            // The second loop mirrors the first over offsets 34 to 48: the same 8
                            // steps, but it compares the new value at $20 with 0x491EF8 and calls
                            // sub_0024E4B0 instead of sub_001F9608.
                            ctx->SetS32(16, (int)(ctx->GetS32(29) + (int)34));  // addiu $16, $29, 34
                            bool againNew;
                            do
                            {
                                ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));  // lh $2, 0($16)
                                bool empty = ctx->GetS64(2) <= 0L;
                                // The byte at 0x491EF8 is read before the empty test; every path
                                // then sets $2 to $19 before the shift below.
                                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + (uint)7928));  // lbu $2, 7928($22)
                                if (!empty)
                                {
                                    ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $3, 0($20)
                                    bool same = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $2, $19, $0
                                    if (!same)
                                    {
                                        ctx->SetU64(31, 0x12DFA8u);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                                        sub_0024E388(ctx, ram);  // jal
                                        ctx->SetS32(6, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));  // lh $6, 0($16)
                                        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                                        ctx->SetU64(31, 0x12DFB8u);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // daddu $4, $17, $0
                                        sub_0024E4B0(ctx, ram);  // jal
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $2, $19, $0
                                    }
                                }
                                else
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // daddu $2, $19, $0
                                }
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)2));  // addiu $16, $16, 2
                                ctx->SetS32(5, (int)(ctx->GetS32(2) >> 16));  // sra $5, $2, 16
                                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9L ? 1 : 0));  // slti $2, $5, 9
                                againNew = ctx->GetU64(2) != ctx->GetU64(0);
                                // The step size comes from $21 (0x10000) and is added after the
                                // shift, so $5 sees the counter before it grows.
                                ctx->SetS32(19, (int)(ctx->GetS32(19) + ctx->GetS32(21)));  // addu $19, $19, $21
                            } while (againNew);
                            break;
                        }
                        // Case 0x12DFD8 writes neither byte: mode 0 calls slot entry +528/+532,
                        // mode 1 slot entry +536/+540, and other modes go straight to the notify
                        // call.
                        case 0x0012DFD8u:
                        {
                            ctx->SetU64(31, 0x12DFE0u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            sub_00145420(ctx, ram);  // jal
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)512));  // lh $4, 512($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)516));  // lw $2, 516($3)
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12DFF8u);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);  // jalr
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $5, 12($19)
                            bool isQuery = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $3, $2, $0
                            // Both branches load the slot object from object+148+index*4 into $6
                            // and pick an entry of its table; unlike the other calls here, $4 is
                            // the scratch area $29 and the adjusted slot object goes in $5.
                            if (isQuery)
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);  // sll $2, $3, 2
                                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
                                ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(2)));  // addu $2, $18, $2
                                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)148));  // lw $6, 148($2)
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)32));  // lw $3, 32($6)
                                ctx->SetS32(5, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)528));  // lh $5, 528($3)
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)532));  // lw $2, 532($3)
                            }
                            else
                            {
                                ctx->SetS32(2, (int)1);  // addiu $2, $0, 1
                                // $2 is reloaded with index*4 after the mode-1 test so the branch
                                // below can use it.
                                bool isOneMode = ctx->GetU64(5) == ctx->GetU64(2);
                                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);  // sll $2, $3, 2
                                if (!isOneMode)
                                {
                                    break;
                                }
                                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));  // daddu $4, $29, $0
                                ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(2)));  // addu $2, $18, $2
                                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)148));  // lw $6, 148($2)
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)32));  // lw $3, 32($6)
                                ctx->SetS32(5, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)536));  // lh $5, 536($3)
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)540));  // lw $2, 540($3)
                            }
                            uint handler2 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12E058u);
                            ctx->SetS32(5, (int)(ctx->GetS32(6) + ctx->GetS32(5)));  // addu $5, $6, $5
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler2, ctx, ram);  // jalr
                            break;
                        }
                        // Case 0x12E060 works on the slot object's byte at +27: it reports it and,
                        // in mode 2 with a different new value, stores it and recomputes +26 and
                        // then +25.
                        case 0x0012E060u:
                        {
                            ctx->SetU64(31, 0x12E068u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            sub_00145420(ctx, ram);  // jal
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $3, 816($18)
                            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // daddu $5, $2, $0
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)512));  // lh $4, 512($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)516));  // lw $2, 516($3)
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12E080u);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler, ctx, ram);  // jalr
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);  // sll $2, $2, 2
                            ctx->SetS32(3, (int)(ctx->GetS32(18) + 148));  // addiu $3, $18, 148
                            ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $17, $3, $2
                            ctx->SetS32(4, (int)2);  // addiu $4, $0, 2
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                            // Byte +27 is kept in $5 for the comparison after the mode test.
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + (uint)27));  // lbu $5, 27($2)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(5));  // sb $5, 0($21)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $2, 12($19)
                            if (ctx->GetU64(2) != ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $3, 0($20)
                            // andi keeps the low byte; equal old and new values end the case
                            // without any write.
                            ctx->SetU64(2, ctx->GetU64(5) & 255ul);  // andi $2, $5, 255
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + (uint)27, (byte)ctx->GetU32(3));  // sb $3, 27($2)
                            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $16, 0($17)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)32));  // lw $3, 32($16)
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)25));  // lbu $5, 25($16)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)416));  // lh $4, 416($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)420));  // lw $2, 420($3)
                            ctx->SetZ32(6, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)27));  // lbu $6, 27($16)
                            uint handler2 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12E0E0u);
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));  // addu $4, $16, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler2, ctx, ram);  // jalr
                            // The +416/+420 result goes to +26, then +424/+428 is called with $5 =
                            // that new +26 and its low byte goes to +25, so these two calls must
                            // stay in this order.
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + (uint)26, (byte)ctx->GetU32(2));  // sb $2, 26($16)
                            ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $17, 0($17)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));  // lw $3, 32($17)
                            ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)26));  // lbu $5, 26($17)
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)424));  // lh $4, 424($3)
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)428));  // lw $2, 428($3)
                            uint handler3 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x12E100u);
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));  // addu $4, $17, $4
                            Castaway.Core.RuntimeDispatcher.CallIndirect(handler3, ctx, ram);  // jalr
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + (uint)25, (byte)ctx->GetU32(2));  // sb $2, 25($17)
                            break;
                        }
                        // Case 0x12E108 works on a byte array at object+240: sub_001454B0, given
                        // the id, returns the element offset, and the element is reported and, in
                        // mode 2, replaced by the byte at $20; a result of 3 selects object+243.
                        case 0x0012E108u:
                        {
                            ctx->SetU64(31, 0x12E110u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // daddu $4, $5, $0
                            sub_001454B0(ctx, ram);  // jal
                            ctx->SetS32(3, (int)(ctx->GetS32(18) + (int)240));  // addiu $3, $18, 240
                            ctx->SetS32(4, (int)2);  // addiu $4, $0, 2
                            ctx->SetS32(5, (int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $5, $3, $2
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));  // lbu $2, 0($5)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(2));  // sb $2, 0($21)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $3, 12($19)
                            if (ctx->GetU64(3) != ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $2, 0($20)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));  // sb $2, 0($5)
                            break;
                        }
                        // Case 0x12E13C reports object byte +250 and, in mode 2, replaces it with
                        // the byte at $20; case 0x12E160 below does the same for +251.
                        case 0x0012E13Cu:
                        {
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + (uint)250));  // lbu $2, 250($18)
                            ctx->SetS32(4, (int)2);  // addiu $4, $0, 2
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(2));  // sb $2, 0($21)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $3, 12($19)
                            if (ctx->GetU64(3) != ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $2, 0($20)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + (uint)250, (byte)ctx->GetU32(2));  // sb $2, 250($18)
                            break;
                        }
                        case 0x0012E160u:
                        {
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + (uint)251));  // lbu $2, 251($18)
                            ctx->SetS32(4, (int)2);  // addiu $4, $0, 2
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(2));  // sb $2, 0($21)
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));  // lw $3, 12($19)
                            if (ctx->GetU64(3) != ctx->GetU64(4))
                            {
                                break;
                            }
                            ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));  // lbu $2, 0($20)
                            Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + (uint)251, (byte)ctx->GetU32(2));  // sb $2, 251($18)
                            break;
                        }
                        // An address with no case goes to JumpIndirect and the method returns at
                        // once, skipping the notify call, the register restores, the stack release
                        // and OnReturn.
                        default:
                            Castaway.Core.RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                    // After every case that breaks, entry +48/+52 of the object's own table is
                    // called with $4 = object + offset; ids whose entry is 0x12E194 skip this
                    // call.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)816));  // lw $2, 816($18)
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)48));  // lh $4, 48($2)
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)52));  // lw $3, 52($2)
                    uint notifyHandler = ctx->GetU32(3);
                    ctx->SetU64(31, 0x12E194u);
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));  // addu $4, $18, $4
                    Castaway.Core.RuntimeDispatcher.CallIndirect(notifyHandler, ctx, ram);  // jalr
                }
            }
            // $16 and $17 are restored here only on paths that reached the id dispatch; the early
            // mode exits restored them already.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)208));  // lq $16, 208($29)
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));  // lq $17, 192($29)
        }
        // The remaining registers are reloaded from the offsets used at entry, which also gives
        // back $19, $21, $22, $23 and $30 after case 0x12DE28 reused them.
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176));  // lq $18, 176($29)
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));  // lq $19, 160($29)
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));  // lq $20, 144($29)
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));  // lq $21, 128($29)
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));  // lq $22, 112($29)
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));  // lq $23, 96($29)
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));  // lq $30, 80($29)
        // $31 comes back as saved at entry, so the return addresses set before each inner call do
        // not reach OnReturn.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)64));  // ld $31, 64($29)
        // The frame is released by the same 224 bytes taken at entry, then OnReturn receives the
        // caller's return address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)224));  // addiu $29, $29, 224
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
