/*
 * Takes an object pointer in $4, two 16-bit values in $5 and $6, and an output pointer in $7, and
 * returns 1 in $2 only when it writes a nonzero word through that output, otherwise 0. It first
 * calls a function reached through the object's table with the sign-extended first value, then
 * passes that result and the frame base to sub_0025C5B8. Next it scans an array of 4-byte entries
 * whose start and end words sit at 5308416+1880, asking sub_0025C600 to match each entry's value
 * plus 88 against the frame base, and moves a match to the front. Without a match the last entry
 * goes through sub_00246318, and on success the word it leaves in the stack slot becomes the front
 * entry. The chosen entry then goes to sub_0025BF28 and sub_0025C000 with the sign-extended second
 * value, whose result is the word that may be written out.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001E85F8(CpuContext* ctx, byte* ram)
    {
        // Lets the runtime dispatcher take over entry at this guest address; when it returns true
        // none of the body runs, so no frame is built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x001E85F8u, ctx, ram))
        {
            return;
        }

        // Builds a 192-byte frame: registers 16 to 23 and 30 are saved as full 128-bit values and
        // $31 as 64 bits, and each is reloaded from the same offset before returning.
        ctx->SetS32(29, (ctx->GetS32(29) + -192));
        // Shifting left and then arithmetically right by 16 sign-extends the low halfword, so $5 =
        // 0x0001FFFF becomes 0xFFFF0000 and then -1 in $20; $6 goes the same way into $23.
        ctx->SetS32(5, (ctx->GetS32(5) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19)); // sq $19, 128($29)
        ctx->SetS32(6, (ctx->GetS32(6) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20)); // sq $20, 112($29)
        // $19 keeps the object pointer from $4 and $30 the output pointer from $7, so both survive
        // all the calls below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23)); // sq $23, 64($29)
        ctx->SetS32(20, (ctx->GetS32(5) >> 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30)); // sq $30, 48($29)
        ctx->SetS32(23, (ctx->GetS32(6) >> 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16)); // sq $16, 176($29)
        ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17)); // sq $17, 160($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18)); // sq $18, 144($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21)); // sq $21, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22)); // sq $22, 80($29)
        // A zero output pointer skips all work, and the function returns 0 with nothing written.
        bool rc1EB5 = ctx->GetU64(30) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31)); // sd $31, 32($29)
        bool stored = false;
        bool resultReady = false;
        if (!rc1EB5)
        {
            // The output word is cleared first, so each later path that does not succeed leaves it
            // 0; the stack word at offset 16, which holds the chosen entry, also starts at 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 0, ctx->GetU32(0)); // sw $0, 0($30)
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0)); // sw $0, 16($29)
            // $16 is the entry index for the scan below.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // Reads a table pointer from the object's first word, then a signed 16-bit offset at
            // +48 and a target address at +52 of that table; the target is called with $4 set to
            // the object pointer plus the offset and $5 set to the sign-extended first value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $3, 0($19)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $4, 48($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $2, 52($3)
            // hint: jalr
            uint gra1EB8 = ctx->GetU32(2);
            // Before each call $31 is loaded with the guest address just after it, which the
            // callee sees as its return address.
            ctx->SetU64(31, 0x001E8664u);
            ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(gra1EB8, ctx, ram); // jalr $2
            // The indirect call's result becomes $5 for sub_0025C5B8, with $4 the frame base and
            // $6 the first value zero-extended from 16 bits, so -1 arrives as 65535.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001E8674u);
            ctx->SetU64(6, ctx->GetU64(20) & 65535);
            sub_0025C5B8(ctx, ram); // jal 0x25C5B8
            // The word at 5308416+1880 and the word after it serve as start and end addresses of
            // an array of 4-byte entries; (end - start) >> 2 is the entry count, so start 0x1000
            // and end 0x100C give 3, and a count of 0 skips the scan.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(5, (ctx->GetS32(3) + 1880));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1880)); // lw $4, 1880($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); // lw $2, 4($5)
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            bool rc1EB5_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // $18 keeps the base so the start word is reread from memory on every pass instead of
            // being held in a register.
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            if (!rc1EB5_1)
            {
                ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
                // $17 is the byte offset of the current entry and stays equal to 4 times $16.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                bool rc1EB5_6;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1880)); // lw $2, 1880($21)
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); // lw $4, 0($2)
                    ctx->SetU64(31, 0x001E86B8u);
                    // sub_0025C600 receives the current entry's value plus 88 and the frame base;
                    // a nonzero result ends the scan at this entry.
                    ctx->SetS32(4, ctx->GetS32(4) + 88);
                    sub_0025C600(ctx, ram); // jal 0x25C600
                    bool rc1EB5_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Loaded before the branch because both paths need the current start address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1880)); // lw $2, 1880($18)
                    if (!rc1EB5_2)
                    {
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); // lw $3, 0($2)
                        bool rc1EB5_3 = ctx->GetU64(16) == ctx->GetU64(0);
                        // The matching entry is parked in the stack word at offset 16 while the
                        // entries in front of it are shifted.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3)); // sw $3, 16($29)
                        // At index 0 the entry is already first, so no shifting is needed.
                        if (!rc1EB5_3)
                        {
                            ctx->SetS32(6, 5308416);
                            // Copies entry i-1 into entry i for i from the match down to 1,
                            // counting $16 down to zero; with a match at index 2, entry 1 moves to
                            // slot 2, then entry 0 to slot 1.
                            ctx->SetS32(5, (ctx->GetS32(17) + -4));
                            bool rc1EB5_5;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1880)); // lw $2, 1880($6)
                                ctx->SetS32(16, (ctx->GetS32(16) + -1));
                                ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(5)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)); // lw $4, 0($3)
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                                ctx->SetS32(5, (ctx->GetS32(5) + -4));
                                ctx->SetS32(17, (ctx->GetS32(17) + -4));
                                rc1EB5_5 = !(ctx->GetU64(16) == ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(4)); // sw $4, 0($2)
                            }
                            while (rc1EB5_5);
                        }

                        // Writes the parked entry into slot 0, completing the move to the front,
                        // and leaves the scan.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1880)); // lw $3, 1880($18)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)); // lw $2, 16($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2)); // sw $2, 0($3)
                        break;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4)); // lw $2, 4($22)
                    // No match: the index and byte offset advance and are compared with a freshly
                    // computed count using an unsigned test, so the scan stops once $16 reaches
                    // the count.
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1880)); // lw $3, 1880($18)
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1u : 0u);
                    rc1EB5_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, (ctx->GetS32(17) + 4));
                }
                while (rc1EB5_6);
            }

            // A zero stack word means nothing was chosen: the scan found no match, the array was
            // empty, or the matching entry was itself 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)); // lw $2, 16($29)
            bool rc1EB5_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (ctx->GetS32(18) + 1880));
            if (!rc1EB5_7)
            {
                // Fallback: the entry at index count-1 is stored in the stack word, and
                // sub_00246318 gets the object pointer, the sign-extended first value, the address
                // of that stack word and 0.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1880)); // lw $8, 1880($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)); // lw $2, 4($3)
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(6, (ctx->GetS32(29) + 16));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(8)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                ctx->SetS32(16, (ctx->GetS32(2) + -1));
                ctx->SetS32(17, ctx->GetS32(16) << 2);
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0)); // lw $2, 0($8)
                ctx->SetU64(31, 0x001E8770u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2)); // sw $2, 16($29)
                sub_00246318(ctx, ram); // jal 0x246318
                // A zero result from sub_00246318 gives up with 0 in $2; $2 is cleared here on
                // both paths.
                bool rc1EB5_8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (rc1EB5_8)
                {
                    resultReady = true;
                }
                else
                {
                    // Otherwise entries 0 to count-2 each move up one slot, starting from the top,
                    // and the stack word, which sub_00246318 received by address, goes into slot
                    // 0; with 3 entries $16 starts at 2, so entry 1 moves to slot 2, then entry 0
                    // to slot 1.
                    bool rc1EB5_9 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1880)); // lw $3, 1880($18)
                    if (!rc1EB5_9)
                    {
                        ctx->SetS32(6, (ctx->GetS32(17) + -4));
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        bool rc1EB5_10;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 1880)); // lw $2, 1880($7)
                            ctx->SetS32(5, ctx->GetS32(16) << 2);
                            ctx->SetS32(16, (ctx->GetS32(16) + -1));
                            ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(6)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)); // lw $4, 0($3)
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                            ctx->SetS32(6, (ctx->GetS32(6) + -4));
                            rc1EB5_10 = !(ctx->GetU64(16) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(4)); // sw $4, 0($2)
                        }
                        while (rc1EB5_10);

                        // $3 is overwritten inside the loop, so the start address is read again
                        // before the store to slot 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1880)); // lw $3, 1880($18)
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)); // lw $2, 16($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2)); // sw $2, 0($3)
                }
            }

            if (!resultReady)
            {
                // A negative second value returns 0 without any further call.
                bool rc1EB5_11 = ctx->GetS64(23) < 0;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (rc1EB5_11)
                {
                    resultReady = true;
                }
                else
                {
                    ctx->SetU64(31, 0x001E87C8u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)); // lw $4, 16($29)
                    // sub_0025BF28 receives the chosen entry, and the second value must be
                    // signed-less than its result to go on; with a result of 4, only values 0 to 3
                    // proceed.
                    sub_0025BF28(ctx, ram); // jal 0x25BF28
                    ctx->SetU64(2, ctx->GetS64(23) < ctx->GetS64(2) ? 1u : 0u);
                    bool rc1EB5_12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)); // lw $4, 16($29)
                    if (!rc1EB5_12)
                    {
                        ctx->SetU64(31, 0x001E87DCu);
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        // sub_0025C000 receives the chosen entry and the second value; only a
                        // nonzero result is written through the output pointer and makes the
                        // function return 1.
                        sub_0025C000(ctx, ram); // jal 0x25C000
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 0, ctx->GetU32(2)); // sw $2, 0($30)
                            stored = true;
                        }
                    }
                }
            }
        }

        // Paths flagged resultReady already hold 0 in $2; every other path without a write also
        // ends with 0.
        if (stored)
        {
            ctx->SetS32(2, 1);
        }
        else if (!resultReady)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Restores the saved registers and the frame, then hands the return address in $31 to the
        // dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176)); // lq $16, 176($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); // lq $17, 160($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); // lq $18, 144($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // lq $19, 128($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq $20, 112($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $21, 96($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $22, 80($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $23, 64($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $30, 48($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)); // ld $31, 32($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
