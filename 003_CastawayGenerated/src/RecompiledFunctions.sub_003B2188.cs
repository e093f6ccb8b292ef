/*
 * Runs one routine of the PS2 program against the register file in ctx and the memory image in
 * ram, with its inputs in registers 4 to 6 and its result left in register 2. When register 5 is
 * nonzero it calls sub_003BAF80, takes the word at offset 4 of the returned object, and uses
 * values 1 to 16 to pick a code address from a 16-entry table. Each listed address selects a
 * branch of the switch. Some branches create or reuse a cached object. Others call functions
 * reached through the object at offset 36 of the first argument, or take nodes from free lists
 * below 0x4A0000 and enroll them in a bounded array. Addresses not listed go to
 * RuntimeDispatcher.JumpIndirect. Every other path restores the saved registers and leaves through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in registers 4, 5 and 6 of ctx, and memory is read and written only through
    /// ram. The value handed back is whatever register 2 holds when OnReturn runs: zero on the
    /// zero-argument and out-of-range paths, otherwise the value chosen by the selected branch.
    /// </summary>
    public static unsafe void sub_003B2188(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the routine returns at once,
        // before the frame is built, so no registers are saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x003B2188u, ctx, ram)) { return; }

        // Register 29 serves as the stack pointer. 192 bytes are reserved here and the same amount
        // is given back just before OnReturn, and nothing in between changes register 29.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Registers 16 to 23 are saved as full 128-bit values at frame offsets 64 to 176, and
        // register 31 as 64 bits at offset 48. Offsets 0 to 47 stay free as scratch space for the
        // calls below. Register 18 is saved here before it is overwritten two lines later.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // Adding register 0, which always reads as zero on this processor, makes this a plain
        // copy. The first argument is kept in register 18 across the calls below, and most
        // branches read the word at its offset 36.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        // A zero second argument in register 5 skips the lookup call and leads straight to a zero
        // result.
        bool noArgument = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 31 has to be stored before the first call, because every call site below loads
        // it with its own return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        if (!noArgument)
        {
            // Register 6 points at a word that holds a pointer. The 16-bit value at offset 2 of
            // the pointed-to data becomes the second argument of sub_003BAF80.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2));
            // The return address for each call is written to register 31 just before the call, and
            // the same pattern repeats before every call in this routine.
            ctx->SetU64(31, 3875272UL);
            // Register 4 is moved 8 bytes further on only after the 16-bit read at offset 2, so
            // that read uses the unadjusted pointer.
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            sub_003BAF80(ctx, ram);
        }
        else
        {
            // The no-argument path sets register 2 to zero so the test below treats it exactly
            // like a zero result from sub_003BAF80.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // A zero in register 2 ends the routine with zero. Otherwise the returned object drives
        // the rest of the work.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The word at offset 4 of the object returned by sub_003BAF80 is the number that
            // selects a table entry.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            // The number is decreased by one and compared, as an unsigned 64-bit value, against
            // 16, so only 1 to 16 are accepted. Worked example: 1 gives index 0 and 16 gives index
            // 15. A value of 0 becomes -1, sign-extends to a huge unsigned number and fails the
            // test, and 17 gives 16, which also fails.
            ctx->SetS32(4, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(4) < 16UL ? 1UL : 0UL);
            bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);
            // The upper half of the table base goes into register 2 before the range test. The
            // out-of-range arm simply overwrites it with zero.
            ctx->SetS32(2, 0x4F0000);
            if (outOfRange)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The entry address is index times four plus 0x4F0000 + 30496. Worked example:
                // index 3 reads the word at base + 12. The 32-bit code address stored there
                // decides which branch below runs.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 30496);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                // This is set only by the four branches that finish with a shared call after the
                // switch. It holds the return address to put in register 31 for that call, so a
                // value of zero means no call is pending.
                uint pendingLookupReturn = 0;

                switch (target)
                {
                    // These six entries each keep one lazily created object. The steps are the
                    // same for all six; only the cache slot, the value stored at offset 36 and the
                    // number passed in register 7 differ.
                    case 0x003B2208:
                    case 0x003B2520:
                    case 0x003B2618:
                    case 0x003B26DC:
                    case 0x003B2BC8:
                    case 0x003B2C8C:
                    {
                        uint slot;
                        int nameOffset;
                        int lineNumber;
                        switch (target)
                        {
                            // The slot is subtracted from 0x4A0000, so the six cached pointers sit
                            // 4 bytes apart, from 0x4A0000 - 2556 up to 0x4A0000 - 2536.
                            // nameOffset is added to 0x3B0000, and lineNumber is passed in
                            // register 7.
                            case 0x003B2208: slot = 2556; nameOffset = 11648; lineNumber = 206; break;
                            case 0x003B2520: slot = 2552; nameOffset = 11664; lineNumber = 267; break;
                            case 0x003B2618: slot = 2548; nameOffset = 11680; lineNumber = 293; break;
                            case 0x003B26DC: slot = 2544; nameOffset = 12144; lineNumber = 297; break;
                            case 0x003B2BC8: slot = 2540; nameOffset = 12160; lineNumber = 430; break;
                            default: slot = 2536; nameOffset = 12176; lineNumber = 434; break;
                        }

                        ctx->SetS32(18, 0x4A0000);
                        // A nonzero cached pointer is already in register 2 as the result, so
                        // later entries reuse the object made the first time. Only a zero slot
                        // runs the creation steps.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) - slot));
                        bool exists = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 5 is set to 40 on both paths, but only the creation call uses
                        // it.
                        ctx->SetS32(5, 40);
                        if (!exists)
                        {
                            ctx->SetS32(2, 0x530000);
                            // The return addresses target + 28, + 52, + 76 and + 188 give each of
                            // the six entries its own return address for these calls.
                            ctx->SetU64(31, target + 28);
                            // sub_003ACFC8 gets the word at 0x530000 - 26340 and the value 40. Its
                            // result is kept in register 16 as the object that the stores below
                            // fill in.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26340u));
                            sub_003ACFC8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(17, 0x3B0000);
                            // Register 17 holds 0x3B0000 + nameOffset across the calls until it is
                            // stored at offset 36. For the first entry that value is 0x3B0000 +
                            // 11648.
                            ctx->SetS32(17, ctx->GetS32(17) + nameOffset);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, target + 52);
                            ctx->SetS32(5, 9);
                            // sub_003ACB48 receives the new object and 9. Offset 8 then receives
                            // 0x4F0000 + 4928, and sub_003A2418 is called on the object's address
                            // plus 12 with 8.
                            sub_003ACB48(ctx, ram);
                            ctx->SetS32(3, 0x4F0000);
                            ctx->SetS32(4, ctx->GetS32(16) + 12);
                            ctx->SetS32(3, ctx->GetS32(3) + 4928);
                            ctx->SetS32(5, 8);
                            ctx->SetU64(31, target + 76);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                            sub_003A2418(ctx, ram);
                            // The byte at offset 32 is cleared, and then the whole word at offset
                            // 32 is read back. On this little-endian memory that byte is the
                            // word's low 8 bits. The masks -257 and -513 then also clear bits 8
                            // and 9 before the word is written back.
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)ctx->GetU32(0));
                            ctx->SetS32(5, -257);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            // 0xFF030000 with 0xFFFF ORed in gives 0xFF03FFFF, which clears bits
                            // 18 to 23 of the object's first word, and the OR with 0x40000 then
                            // sets bit 18. Worked example: 0x00FC1234 becomes 0x00001234 after the
                            // AND and 0x00041234 after the OR.
                            ctx->SetS32(2, unchecked((int)0xFF030000));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                            ctx->SetS32(6, -513);
                            ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFUL);
                            ctx->SetS32(8, 0x4E0000);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                            ctx->SetS32(8, ctx->GetS32(8) + 5584);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
                            ctx->SetS32(2, 0x40000);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
                            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                            // Offset 8 is written a second time. The 0x4F0000 + 4928 stored before
                            // sub_003A2418 is replaced by 0x4E0000 + 5584, and that address also
                            // stays in register 8 for the call below.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
                            ctx->SetS32(5, 0x4F0000);
                            // The object goes into its cache slot before its first word is written
                            // and before the indirect call, so the slot is already filled while
                            // that call runs.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) - slot, ctx->GetU32(16));
                            ctx->SetS32(6, 0x4F0000);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                            ctx->SetS32(5, ctx->GetS32(5) + 30400);
                            ctx->SetS32(6, ctx->GetS32(6) + 30272);
                            ctx->SetS32(7, lineNumber);
                            // The words at 0x4E0000 + 5584 hold a signed 16-bit adjustment at +8
                            // and a function address at +12. The adjustment is added to the object
                            // pointer to form register 4. Registers 5, 6 and 7 carry 0x4F0000 +
                            // 30400, 0x4F0000 + 30272 and lineNumber.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));
                            uint constructor = ctx->GetU32(2);
                            ctx->SetU64(31, target + 188);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(constructor, ctx, ram);
                            // The slot is read again after the call rather than taken from
                            // register 16, so the result is whatever the slot holds once that call
                            // has returned.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) - slot));
                        }
                        break;
                    }

                    // sub_003ACFC8 is called with 40. Its result goes to sub_003BB160, and the
                    // value that call returns is kept in register 19 as this branch's result.
                    case 0x003B22CC:
                    {
                        ctx->SetS32(2, 0x530000);
                        ctx->SetS32(5, 40);
                        ctx->SetU64(31, 3875548UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26340u));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 3875564UL);
                        ctx->SetS32(5, 34);
                        // sub_003BB160 receives the sub_003ACFC8 result in register 4, 34 in
                        // register 5, and the word at offset 36 of the argument in register 6.
                        sub_003BB160(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        // The word at offset 36 is read again after sub_003BB160. When it is zero
                        // the loop is skipped, and only register 19 decides the result.
                        bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!noOwner)
                        {
                            // The object at offset 36 begins with a pointer to a table of 8-byte
                            // entries: a signed 16-bit adjustment, then a function address 4 bytes
                            // later. The entry at offset 24 is called with the frame base in
                            // register 4, and the two frame words at offsets 0 and 4 are read
                            // afterwards.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                            uint getRange = ctx->GetU32(3);
                            ctx->SetU64(31, 3875600UL);
                            // The adjustment is added to the object pointer. Worked example: an
                            // adjustment of -8 with the object at 0x100 puts 0xF8 in register 5.
                            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
                            RuntimeDispatcher.CallIndirect(getRange, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            // The loop runs only when both frame words are nonzero. The first word
                            // is tested before the second is loaded.
                            bool noFirst = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                            if (!noFirst)
                            {
                                bool noSecond = ctx->GetU64(2) == ctx->GetU64(0);
                                // Registers 20, 21 and 23 keep the upper halves 0x530000 and
                                // 0x4A0000 across the loop's calls, and register 22 keeps -5, the
                                // mask that clears bit 2.
                                ctx->SetS32(21, 0x4A0000);
                                if (!noSecond)
                                {
                                    ctx->SetS32(20, 0x530000);
                                    ctx->SetS32(23, 0x4A0000);
                                    ctx->SetS32(22, -5);
                                    // The head of the free list at 0x4A0000 - 2496 is loaded once
                                    // before the loop and again at the end of each pass, because a
                                    // pop moves it on.
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) - 2496u));
                                    bool more;
                                    do
                                    {
                                        // A nonempty list supplies the node in register 16. The
                                        // word at 0x530000 - 26344 is loaded on both paths, but
                                        // only the empty-list path passes it on.
                                        bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 26344u));
                                        if (!poolEmpty)
                                        {
                                            // A pop copies the node's link at offset 16 into the
                                            // list head and sets bit 2 of the node's first word.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) - 8332u));
                                            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) - 2496u, ctx->GetU32(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                                            // The word at 0x4A0000 - 8332 points to an array
                                            // record with a limit at offset 0, a count at offset 4
                                            // and a storage pointer at offset 8. A signed count
                                            // below the limit stores the node at storage + count*4
                                            // and increases the count. Worked example: with a
                                            // limit of 8 and a count of 5, the node goes to
                                            // storage + 20 and the count becomes 6.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                                            }
                                            else
                                            {
                                                // When the count has reached the limit, ANDing with
                                                // -5 clears bit 2 again. Bit 2 of the node's first
                                                // word therefore ends up set only when the node was
                                                // stored in the array.
                                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(22));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                            }
                                            ctx->SetS32(17, ctx->GetS32(16) + 12);
                                            ctx->SetU64(31, 3875736UL);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            // sub_00364250 is called on the node's address plus
                                            // 12. When it returns zero, sub_003B3B98 is called on
                                            // that same address with zero.
                                            sub_00364250(ctx, ram);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                ctx->SetU64(31, 3875756UL);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_003B3B98(ctx, ram);
                                            }
                                            // Both paths leave the node in register 17, so the
                                            // code after the branch does not depend on where the
                                            // node came from.
                                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                        }
                                        else
                                        {
                                            // With the list empty, sub_003AD6B8 gets the word at
                                            // 0x530000 - 26344 and 20. Its result is passed to
                                            // sub_003A4BC0, whose own result becomes the node.
                                            ctx->SetU64(31, 3875772UL);
                                            ctx->SetS32(5, 20);
                                            sub_003AD6B8(ctx, ram);
                                            ctx->SetU64(31, 3875780UL);
                                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                            sub_003A4BC0(ctx, ram);
                                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                        }

                                        // Five calls share frame offset 16 as a work area.
                                        // sub_00364288 takes the second frame word, and
                                        // sub_00364340 puts the area into the node's address plus
                                        // 12. sub_003642D0 is called with 2, sub_003B5168 with the
                                        // first frame word, and sub_003A26B0 on the register 19
                                        // result plus 12 with the node.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 3875800UL);
                                        // From here register 16 holds node + 12, not the node; it
                                        // is reloaded from the list head at the end of the pass.
                                        ctx->SetS32(16, ctx->GetS32(17) + 12);
                                        sub_00364288(ctx, ram);
                                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 3875812UL);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00364340(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 3875824UL);
                                        ctx->SetS32(5, 2);
                                        sub_003642D0(ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                        ctx->SetU64(31, 3875836UL);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        sub_003B5168(ctx, ram);
                                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3875852UL);
                                        ctx->SetS32(4, ctx->GetS32(19) + 12);
                                        sub_003A26B0(ctx, ram);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        // The table entry at offset 32 of the same object is
                                        // called with frame offset 32 in register 4 and the
                                        // adjusted object in register 5.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                                        uint advance = ctx->GetU32(3);
                                        ctx->SetU64(31, 3875880UL);
                                        ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
                                        RuntimeDispatcher.CallIndirect(advance, ctx, ram);
                                        // The left and right load/store pairs copy the eight bytes
                                        // at frame offset 32 to frame offset 0 without needing
                                        // 8-byte alignment. The pair at offsets 0 and 4 is what
                                        // the loop tests next.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                        // The word at frame offset 16 points to a 16-bit counter
                                        // that is decreased and written back, and only its low 16
                                        // bits are tested. Worked example: 1 drops to 0 and
                                        // triggers the call below, while 0 wraps to 0xFFFF and
                                        // does not.
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
                                        bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                        if (!stillReferenced)
                                        {
                                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 26344u));
                                            ctx->SetU64(31, 3875936UL);
                                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                                            // When the counter reaches zero, sub_003AD7F8 receives
                                            // the word at 0x530000 - 26344, the counter's address,
                                            // and the 16-bit value at the counter's offset 4 plus
                                            // 9.
                                            sub_003AD7F8(ctx, ram);
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                        // A zero first word ends the loop at once. Otherwise the
                                        // loop repeats only while the second word is nonzero,
                                        // matching the test made on entry.
                                        bool done = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                        if (done)
                                        {
                                            break;
                                        }
                                        more = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) - 2496u));
                                    } while (more);
                                }
                            }
                        }
                        // A zero result from sub_003BB160 is replaced by the word at 0x530000 -
                        // 21524, the same value that several other branches return when offset 36
                        // of the argument is zero.
                        bool noResult = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                        if (noResult)
                        {
                            ctx->SetS32(3, 0x530000);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                        }
                        break;
                    }

                    case 0x003B2484:
                    {
                        // Without an object at offset 36 of the argument, this branch creates
                        // nothing and returns the word at 0x530000 - 21524.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x530000);
                        if (noOwner)
                        {
                            ctx->SetS32(3, 0x530000);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                            break;
                        }
                        ctx->SetS32(5, 48);
                        // sub_003ACFC8 is called with 48. Register 20 keeps 0x530000 so the loop
                        // can reload the word at 0x530000 - 26340.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26340u));
                        ctx->SetU64(31, 3876000UL);
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(31, 3876008UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // sub_0037F0D8 receives the sub_003ACFC8 result. Its own result is both
                        // the object that items are added to and this branch's result, and a zero
                        // makes the branch return zero.
                        sub_0037F0D8(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool failed = ctx->GetU64(17) == ctx->GetU64(0);
                        // Register 19 counts the items added and supplies the position passed with
                        // each one.
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        if (failed)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // The first item comes from table entry offset 48, and every later one
                        // from entry offset 56. Each is called with the adjusted object in
                        // register 4, and the loop stops at the first zero returned.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                        while (true)
                        {
                            uint nextItem = ctx->GetU32(2);
                            ctx->SetU64(31, 3876108UL);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(nextItem, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool hasItem = ctx->GetU64(16) != ctx->GetU64(0);
                            // Register 4 is reloaded before the exit test. If the loop continues,
                            // it becomes the first argument of sub_003ACFC8.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 26340u));
                            if (!hasItem)
                            {
                                break;
                            }
                            ctx->SetU64(31, 3876048UL);
                            ctx->SetS32(5, 44);
                            sub_003ACFC8(ctx, ram);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 3876064UL);
                            ctx->SetS32(5, 32);
                            // Each item is wrapped: sub_003ACFC8 is called with 44, then
                            // sub_003B1D40 with that result, 32 and the item.
                            sub_003B1D40(ctx, ram);
                            // sub_0037F698 receives the object from sub_0037F0D8, the count before
                            // it is increased, and the wrapped item. Worked example: three items
                            // get positions 0, 1 and 2, and a zero from the fourth table call ends
                            // the loop.
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3876084UL);
                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                            sub_0037F698(ctx, ram);
                            // The object at offset 36 and its table pointer are read again on
                            // every pass before the next entry is fetched.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
                        }
                        // The branch returns the object from sub_0037F0D8, whether or not any
                        // items were added.
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        break;
                    }

                    // This entry and the ones for 0x003B27A0, 0x003B27BC and 0x003B2B54 differ
                    // only in which table entry they fetch: offsets 72, 96, 104 and 160. All four
                    // share the call and wrapping after the switch, and each returns the word at
                    // 0x530000 - 21524 when offset 36 of the argument is zero.
                    case 0x003B25E4:
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x530000);
                        if (noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                            break;
                        }
                        // Only the adjustment and the function address are loaded here. The call
                        // itself runs after the switch, triggered by pendingLookupReturn.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                        // This branch and the next two use the same return address, while the
                        // entry at offset 160 uses its own.
                        pendingLookupReturn = 3876356;
                        break;
                    }

                    case 0x003B27A0:
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x530000);
                        if (noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                        pendingLookupReturn = 3876356;
                        break;
                    }

                    case 0x003B27BC:
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x530000);
                        if (noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                        pendingLookupReturn = 3876356;
                        break;
                    }

                    // A node is taken from the free list at 0x4A0000 - 2496, with the same pop and
                    // array enrollment as the loop above. If the list is empty, the node is made
                    // through sub_003AD6B8 and sub_003A4BC0.
                    case 0x003B27D8:
                    {
                        ctx->SetS32(7, 0x4A0000);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 2496u));
                        bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x4A0000);
                        if (!poolEmpty)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                            // The array record pointer comes from 0x4A0000 - 8332, the same record
                            // that the 0x003B22CC loop appends to.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8332u));
                            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 2496u, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                            }
                            else
                            {
                                ctx->SetS32(2, -5);
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            }
                            ctx->SetS32(17, ctx->GetS32(16) + 12);
                            ctx->SetU64(31, 3876932UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00364250(ctx, ram);
                            bool initialised = ctx->GetU64(2) != ctx->GetU64(0);
                            // Every path into the code after the branch sets register 2 to
                            // 0x530000, because that code reads the word at 0x530000 - 21088.
                            ctx->SetS32(2, 0x530000);
                            if (!initialised)
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 3876952UL);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003B3B98(ctx, ram);
                                ctx->SetS32(2, 0x530000);
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 0x530000);
                            ctx->SetS32(5, 20);
                            ctx->SetU64(31, 3876976UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344u));
                            sub_003AD6B8(ctx, ram);
                            ctx->SetU64(31, 3876984UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A4BC0(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, 0x530000);
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // The frame base serves as scratch space. sub_00364288 gets the frame and
                        // the word at 0x530000 - 21088 plus 8, sub_00364340 gets node + 12 and the
                        // frame, and sub_003642D0 gets the frame and 2. This is the same
                        // three-call sequence the loop above runs at offset 16.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 21088u));
                        ctx->SetS32(17, ctx->GetS32(16) + 12);
                        ctx->SetU64(31, 3877012UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        sub_00364288(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 3877024UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00364340(ctx, ram);
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 3877036UL);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003642D0(ctx, ram);
                        // Register 2 already holds the node, so a zero at offset 36 of the
                        // argument returns the node after only the first sequence.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        if (noOwner)
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // The table entry at offset 112 is called. A nonzero result runs the
                        // three-call sequence again into node + 12, and a zero leaves the node as
                        // it is. The node is returned in both cases.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                        uint getName = ctx->GetU32(2);
                        ctx->SetU64(31, 3877068UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(getName, ctx, ram);
                        bool noName = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (!noName)
                        {
                            ctx->SetU64(31, 3877084UL);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00364288(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3877096UL);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3877108UL);
                            ctx->SetS32(5, 2);
                            sub_003642D0(ctx, ram);
                        }
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        break;
                    }

                    // A value is fetched from table entry offset 128 and stored at offset 12 of a
                    // node. The node comes from a second free list at 0x4A0000 - 2524, whose link
                    // sits at offset 12 rather than 16.
                    case 0x003B28FC:
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x530000);
                        if (noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132));
                        uint getValue = ctx->GetU32(2);
                        ctx->SetU64(31, 3877148UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(getValue, ctx, ram);
                        ctx->SetS32(7, 0x4A0000);
                        // The fetched value is moved to register 17 before the list is read, so
                        // the node handling below does not disturb it.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 2524u));
                        bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!poolEmpty)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(3, 0x4A0000);
                            // The link at offset 12 is copied to the list head here, before the
                            // value overwrites that same offset below.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8332u));
                            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 2524u, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                            }
                            else
                            {
                                ctx->SetS32(2, -5);
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            }
                            // Both node sources finish with the value at offset 12 and the node in
                            // register 2.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        else
                        {
                            // With this list empty, sub_003AD6B8 is called with 16 instead of 20,
                            // then sub_003ACB48 with the result and 7. Offset 8 of the new node
                            // then receives 0x500000 - 27280.
                            ctx->SetS32(2, 0x530000);
                            ctx->SetS32(5, 16);
                            ctx->SetU64(31, 3877276UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344u));
                            sub_003AD6B8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 7);
                            ctx->SetU64(31, 3877292UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003ACB48(ctx, ram);
                            ctx->SetS32(3, 0x500000);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                            ctx->SetS32(3, ctx->GetS32(3) + -27280);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                        }
                        break;
                    }

                    // The steps are the same as in the 0x003B27D8 branch, except that the optional
                    // call at the end goes through table entry offset 136 instead of 112.
                    case 0x003B29C4:
                    {
                        ctx->SetS32(7, 0x4A0000);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 2496u));
                        bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x4A0000);
                        if (!poolEmpty)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8332u));
                            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 2496u, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                            }
                            else
                            {
                                ctx->SetS32(2, -5);
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            }
                            ctx->SetS32(17, ctx->GetS32(16) + 12);
                            ctx->SetU64(31, 3877424UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00364250(ctx, ram);
                            bool initialised = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, 0x530000);
                            if (!initialised)
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 3877444UL);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003B3B98(ctx, ram);
                                ctx->SetS32(2, 0x530000);
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 0x530000);
                            ctx->SetS32(5, 20);
                            ctx->SetU64(31, 3877468UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344u));
                            sub_003AD6B8(ctx, ram);
                            ctx->SetU64(31, 3877476UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A4BC0(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, 0x530000);
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 21088u));
                        ctx->SetS32(17, ctx->GetS32(16) + 12);
                        ctx->SetU64(31, 3877504UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        sub_00364288(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 3877516UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00364340(ctx, ram);
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 3877528UL);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003642D0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        if (noOwner)
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140));
                        uint getName = ctx->GetU32(2);
                        ctx->SetU64(31, 3877560UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(getName, ctx, ram);
                        bool noName = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (!noName)
                        {
                            ctx->SetU64(31, 3877576UL);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00364288(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3877588UL);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3877600UL);
                            ctx->SetS32(5, 2);
                            sub_003642D0(ctx, ram);
                        }
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        break;
                    }

                    // The word at 0x530000 - 21524 is preloaded into register 16. It is returned
                    // when offset 36 of the argument is zero or when table entry offset 152
                    // returns zero.
                    case 0x003B2AE8:
                    {
                        ctx->SetS32(2, 0x530000);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 21524u));
                        if (noOwner)
                        {
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
                        uint getTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3877644UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(getTarget, ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool noTarget = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x530000);
                        if (noTarget)
                        {
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            break;
                        }
                        // A nonzero result from offset 152 is wrapped: sub_003ACFC8 is called with
                        // 44, then sub_003B1D40 with 32 and that result.
                        ctx->SetS32(5, 44);
                        ctx->SetU64(31, 3877668UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26340u));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3877684UL);
                        ctx->SetS32(5, 32);
                        sub_003B1D40(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, ctx->GetS32(3) >> 4);
                        ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        break;
                    }

                    // This branch loads table entry offset 160 and uses its own return address for
                    // the shared call after the switch.
                    case 0x003B2B54:
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 0x530000);
                        if (noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164));
                        pendingLookupReturn = 3877748;
                        break;
                    }

                    // A table entry not listed above is jumped to through
                    // RuntimeDispatcher.JumpIndirect. The routine then returns at once without the
                    // restore block, so registers 16 to 23, 29 and 31 stay as they are at this
                    // point.
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }

                // This block runs only after the four branches that set pendingLookupReturn; every
                // other case has already put its result in register 2.
                if (pendingLookupReturn != 0)
                {
                    uint lookup = ctx->GetU32(2);
                    ctx->SetU64(31, pendingLookupReturn);
                    // The branch that set pendingLookupReturn left the object at offset 36 in
                    // register 5 and the adjustment in register 4. Their sum becomes the call's
                    // first argument.
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(lookup, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // A nonzero result is wrapped through sub_003ACFC8 (with 44) and sub_003B1D40
                    // (with 32 and the result). A zero result returns the word at 0x530000 -
                    // 21524.
                    bool found = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(2, 0x530000);
                    if (found)
                    {
                        ctx->SetS32(5, 44);
                        ctx->SetU64(31, 3877772UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26340u));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3877788UL);
                        ctx->SetS32(5, 32);
                        sub_003B1D40(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // Bit 4 of the wrapped object's first word decides the result, isolated by
                        // a right shift of 4 and a mask of 1. Worked example: a first word of 0x10
                        // returns the object, and 0x0F returns zero.
                        ctx->SetS32(2, ctx->GetS32(2) >> 4);
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                        if (flagClear)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // Register 3 last held the table pointer, so 0x530000 is loaded again
                        // before the word at 0x530000 - 21524 is read.
                        ctx->SetS32(3, 0x530000);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524u));
                    }
                }
            }
        }

        // The saved registers are reloaded from the same frame offsets they were stored at.
        // Register 29 goes back up by 192 only after the last read from the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // Register 31 is restored from offset 48, so OnReturn gets the caller's return address
        // rather than one written before a call in this routine.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Control leaves through the dispatcher, with the restored register 31 as the return
        // address, and callers read the result from register 2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
