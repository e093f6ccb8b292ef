/*
 * Works on emulated CPU state. It reads a head object through the pointer in register 4 and a
 * record passed in register 5, and returns 1 or 0 in register 2. After two guard checks it scans
 * the record's list and clears a stack flag when any entry resolves to a type-14 item. It then
 * runs a helper on every link of the head's chain (linked through offset 0x13C) and builds a stack
 * value pair from the record's halved sizes, turned by a case taken from bits 1–2 of register 7
 * and shifted by the pair in register 6's structure. A second walk of the chain tests a table byte
 * and an occupant lookup for each link, zeroing the result on any failure, and two or more counted
 * occupants also fail. The result goes to sub_002EF908, and then the saved registers are restored.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 serves as the stack pointer, register 0 reads as zero and register 31 holds
    /// return addresses. The 240-byte frame holds work areas at sp+0, 16, 32 and 48, a flag word at
    /// sp+0x40, a counter at sp+0x44, a cached global word at sp+0x48, and saved registers from
    /// sp+0x50 upward.
    /// </summary>
    public static unsafe void sub_002EEF08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the body is skipped before any
        // register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x2EEF08u, ctx, ram)) return;
        uint jmpTarget;
        // Opens the frame; the Write128 and Write64 stores that follow save every register this
        // body overwrites and the epilogue restores, register 31 included, because each call below
        // reloads it.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        // Registers 17, 30 and 22 keep the second, first and third arguments across the calls,
        // which reuse registers 4 to 6 for their own arguments.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Loads the head pointer stored at the first argument. A null head, a null second argument
        // or a zero word at offset 0x40 of the second argument each give a result of 0 with no
        // calls made.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        bool bcond = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        bool proceed = false;
        if (!bcond)
        {
            bcond = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000040u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // The head's word at 0x50 points to a table whose entries each pair a signed
                    // 16-bit adjustment with a function address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000050u));
                    proceed = true;
                }
            }
        }
        if (!proceed)
        {
            // Guard failed: register 2 is set to 0 and control goes straight to the epilogue.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Sets the flag at sp+0x40 to 1. The list scan below may clear it, and a cleared flag
            // later fails the result for any occupant whose type is not 16, 9 or 2.
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetU32(3));
            // Keeps only bits 1 and 2 of the fourth argument, so register 19 holds 0, 2, 4 or 6.
            ctx->SetU64(19, ctx->GetU64(7) & 0x6ul);
            // Calls through the table entry at 0x128/0x12C. The sign-extended halfword is added to
            // the head pointer to form the callee's first argument; for example, head 0x1000 with
            // adjustment -8 gives 0x0FF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000012cu));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000128u));
            jmpTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x002eef80ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmpTarget, ctx, ram);
            // Walks the list hung from offset 0x18 of the second argument, with each node's next
            // link at offset 8. A node is skipped when its first word is null or that word's +8
            // word is null.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000018u));
            bcond = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(23, ctx->GetS32(29) + 16);
            if (!bcond)
            {
                // Base register for a fixed global word read at a negative offset, passed with the
                // node's inner value to sub_00254590; a zero answer skips the node.
                ctx->SetS32(18, 5308416);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x002eefb4ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xffffa69cu));
                            sub_00254590(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
                            }
                            else
                            {
                                // Follows the found item's word at 0x38 to a 16-bit type at offset
                                // 0x12. The XOR with 14 is zero only for type 14; then the flag is
                                // rewritten as 0, otherwise it is rewritten unchanged, so once
                                // cleared it stays cleared for the rest of the scan.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000038u));
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000012u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
                                ctx->SetU64(2, ctx->GetU64(2) ^ 0xeul);
                                if (ctx->GetU64(2) == 0ul)
                                {
                                    ctx->SetU64(3, ctx->GetU64(0));
                                }
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetU32(3));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
                            }
                        }
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // Loads the next node's first word before the null checks at the top of the
                    // loop.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // Walks the chain that starts at the head and links through offset 0x13C. For each
            // link it calls sub_00215D90 with the address 0x84 bytes into the link, the value 1,
            // and the masked bits from the fourth argument.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            bcond = (ctx->GetU64(18) == ctx->GetU64(0));
            // Register 20 takes the same masked bits. Zero selects the unturned path below; 2, 4
            // or 6 selects the turned one.
            ctx->SetU64(20, ctx->GetU64(19) & 0x6ul);
            if (!bcond)
            {
                // The left shift followed by an arithmetic right shift by 16 passes the low
                // halfword sign-extended; the values 0 to 6 come through unchanged.
                ctx->SetS32(16, (int)(ctx->GetU32(19) << 16));
                ctx->SetS32(4, ctx->GetS32(18) + 0x84);
                while (true)
                {
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x002ef004ul);
                    ctx->SetS32(6, ctx->GetS32(16) >> 16);
                    sub_00215D90(ctx, ram);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000013cu));
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(4, ctx->GetS32(18) + 0x84);
                }
            }
            // Reloads the head and calls the table entry at 0x1C8/0x1CC using the same
            // add-adjustment-then-call scheme.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000050u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000001c8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000001ccu));
            jmpTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x002ef028ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmpTarget, ctx, ram);
            ctx->SetU64(31, 0x002ef030ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Sets up the work area at sp+0 before its two values are written through sub_00248DE8
            // and sub_00248DF8.
            sub_00248AC0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000044u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            // Adding the sign bit before the arithmetic shift halves toward zero, like signed
            // division by 2: 7 gives 3 and -7 gives -3, not -4. The half of the record's word at
            // 0x44 is then added to the head's word at 0x144.
            ctx->SetS32(2, (int)(ctx->GetU32(5) >> 31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000144u));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(5, ctx->GetS32(5) >> 1);
            ctx->SetU64(31, 0x002ef054ul);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
            sub_00248DE8(ctx, ram);
            // Applies the same halving to the record's word at 0x48 and adds the head's word at
            // 0x148.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000048u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            ctx->SetS32(2, (int)(ctx->GetU32(5) >> 31));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000148u));
            ctx->SetS32(5, ctx->GetS32(5) >> 1);
            ctx->SetU64(31, 0x002ef078ul);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
            sub_00248DF8(ctx, ram);
            // Reloads both record words so the turned path can halve them again and use them as
            // its pivot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000048u));
            ctx->SetU64(21, ctx->GetU64(29) + ctx->GetU64(0));
            bcond = (ctx->GetU64(20) != ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000044u));
            // With no orientation bits set, the values read back through sub_00248DB8 and
            // sub_00248DC0 are passed straight to sub_00248DE8 and sub_00248DF8 without turning.
            if (!bcond)
            {
                ctx->SetU64(31, 0x002ef090ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DB8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002ef09cul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DE8(ctx, ram);
                ctx->SetU64(31, 0x002ef0a4ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DC0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002ef0b0ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DF8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            else
            {
                // Register 18 gets half the 0x44 word and register 20 half the 0x48 word, both
                // rounded toward zero; together they form the pivot.
                ctx->SetS32(2, (int)(ctx->GetU32(5) >> 31));
                ctx->SetS32(3, (int)(ctx->GetU32(4) >> 31));
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                ctx->SetS32(20, ctx->GetS32(3) >> 1);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(2) >> 1);
                ctx->SetU64(31, 0x002ef0dcul);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00248DB8(ctx, ram);
                // Register 16 becomes the first value minus its pivot half (dx), and register 3,
                // after the next getter, the second value minus its half (dy).
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(18));
                ctx->SetU64(31, 0x002ef0e8ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DC0(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(20));
                ctx->SetS32(2, 4);
                // Case 4 maps (dx, dy) to (-dx, -dy), a half turn about the pivot. Example: halves
                // (5, 3) and values (12, 4) give offset (7, 1), and the result is (-7+5, -1+3) =
                // (-2, 2).
                bcond = (ctx->GetU64(19) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (bcond)
                {
                    ctx->SetS32(5, ctx->GetS32(0) - ctx->GetS32(16));
                    ctx->SetS32(17, ctx->GetS32(0) - ctx->GetS32(3));
                }
                else
                {
                    // Since the bits are masked to even values, "below 5" here leaves only case 2,
                    // which maps (dx, dy) to (-dy, dx); offset (7, 1) with halves (5, 3) gives (4,
                    // 10).
                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 5ul ? 1 : 0));
                    bcond = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 2);
                    if (!bcond)
                    {
                        if (ctx->GetU64(19) == ctx->GetU64(2))
                        {
                            ctx->SetS32(5, ctx->GetS32(0) - ctx->GetS32(3));
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // Case 6 maps (dx, dy) to (dy, -dx); offset (7, 1) with halves (5, 3)
                        // gives (6, -4).
                        ctx->SetS32(2, 6);
                        if (ctx->GetU64(19) == ctx->GetU64(2))
                        {
                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(0) - ctx->GetS32(16));
                        }
                    }
                }
                // Adds the pivot halves back and stores the turned values through the frame-base
                // copy in register 21.
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(18));
                ctx->SetU64(31, 0x002ef148ul);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00248DE8(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(20));
                ctx->SetU64(31, 0x002ef154ul);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00248DF8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            // Register 21 becomes the running result, starting at 1; every failed test below sets
            // it to 0. The counter at sp+0x44 starts at 0.
            ctx->SetU64(31, 0x002ef160ul);
            ctx->SetS32(21, 1);
            sub_00248DB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetU32(0));
            // Adds each value from the third argument's structure, read with the same getters, to
            // the matching value at sp+0.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ef170ul);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ef17cul);
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(2));
            sub_00248DE8(ctx, ram);
            ctx->SetU64(31, 0x002ef184ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ef190ul);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ef19cul);
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(2));
            sub_00248DF8(ctx, ram);
            // Passes the work areas at sp+16 and sp+0 to sub_00248D78; register 23 has held sp+16
            // since before the list scan.
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ef1a8ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248D78(ctx, ram);
            // Caches a second fixed global word at sp+0x48. The loop below reloads it from there
            // on each pass because the calls reuse register 4.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6a0u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000048u, ctx->GetU32(2));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            bcond = (ctx->GetU64(18) == ctx->GetU64(0));
            // Starts a second walk of the 0x13C chain. Register 23 now points at sp+32 and
            // register 20 at sp+48, and register 22 holds 1, used as the "passed" value.
            ctx->SetS32(23, ctx->GetS32(29) + 32);
            bool listEnded = false;
            if (!bcond)
            {
                ctx->SetS32(20, ctx->GetS32(29) + 48);
                ctx->SetS32(22, 1);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000150u));
                while (true)
                {
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // Builds sp+32 from the link's words at 0x150 and 0x154 with a zero fourth
                    // argument, then combines sp+0 and sp+32 into sp+48 through sub_00248D10.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000154u));
                    ctx->SetU64(31, 0x002ef1e0ul);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_00248B20(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002ef1f0ul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00248D10(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));
                    ctx->SetU64(31, 0x002ef1fcul);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // A nonzero answer from sub_001E46F0 on the cached global and sp+48 fails the
                    // result.
                    sub_001E46F0(ctx, ram);
                    if (ctx->GetU64(2) != 0ul) { ctx->SetU64(21, ctx->GetU64(0)); }
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));
                    ctx->SetU64(31, 0x002ef210ul);
                    // The cached global's word at 0x20 leads to a block whose word at 0xC is a
                    // table of 4-byte row pointers. The first value of sp+48 picks the row and the
                    // second picks the byte; for example, values (3, 5) read the pointer at
                    // table+12, then the byte 5 past it.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000020u));
                    sub_00248DB8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002ef21cul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00248DC0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000cu));
                    ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    // The byte passes only with bit 0 set and bits 0x20 and 0x80 clear. For
                    // example, 0x01 passes, while 0x21 and 0x00 fail, and a failing byte zeroes
                    // the result.
                    ctx->SetU64(2, ctx->GetU64(3) & 0x1ul);
                    bcond = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bcond)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) & 0xa0ul);
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != 0ul) { ctx->SetU64(5, ctx->GetU64(0)); }
                    }
                    ctx->SetS32(16, 5308416);
                    if (ctx->GetU64(5) == 0ul) { ctx->SetU64(21, ctx->GetU64(0)); }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffa684u));
                    ctx->SetU64(31, 0x002ef260ul);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // Looks up sp+48 under a third fixed global. A zero answer skips the occupant
                    // tests; otherwise sub_00255750 turns the answer into the object tested below.
                    sub_00255790(ctx, ram);
                    bcond = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffa684u));
                    if (!bcond)
                    {
                        ctx->SetU64(31, 0x002ef270ul);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00255750(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, 16);
                        // Reads the object's 16-bit type through its word at 0xE8. Types 16, 9 and
                        // 2 pass with no further test and are not counted.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000e8u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000012u));
                        bcond = (ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetS32(2, 9);
                        if (!bcond)
                        {
                            bcond = (ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetS32(19, 2);
                            if (!bcond)
                            {
                                bcond = (ctx->GetU64(4) == ctx->GetU64(19));
                                // For any other type, a flag at sp+0x40 that the first list scan
                                // cleared fails the result outright.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
                                if (!bcond)
                                {
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        // A value of 5 from sub_00245708 counts the occupant at
                                        // once. Otherwise up to three tries each require a value
                                        // of 8, and the first two also require sub_002456C8 to
                                        // return 2 and then 1.
                                        ctx->SetU64(31, 0x002ef2a8ul);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00245708(ctx, ram);
                                        ctx->SetU64(2, ctx->GetU64(2) ^ 0x5ul);
                                        bcond = (ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                        bool matched = true;
                                        if (!bcond)
                                        {
                                            ctx->SetU64(31, 0x002ef2bcul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00245708(ctx, ram);
                                            ctx->SetS32(3, 8);
                                            if (ctx->GetU64(2) == ctx->GetU64(3))
                                            {
                                                ctx->SetU64(31, 0x002ef2d0ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_002456C8(ctx, ram);
                                                if (ctx->GetU64(2) == ctx->GetU64(19))
                                                {
                                                    // Each try calls the table entry at 0x70/0x74 of the
                                                    // object that sub_0019ECD0 returns for the word at
                                                    // 0xEC, passing 15 as the second argument. In the
                                                    // first two tries, nonzero low 16 bits of the answer
                                                    // set register 17 to 1, a pass.
                                                    ctx->SetU64(31, 0x002ef2e0ul);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000ecu));
                                                    sub_0019ECD0(ctx, ram);
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                    ctx->SetS32(5, 15);
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000070u));
                                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000074u));
                                                    jmpTarget = ctx->GetU32(6);
                                                    ctx->SetU64(31, 0x002ef2f8ul);
                                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                                    RuntimeDispatcher.CallIndirect(jmpTarget, ctx, ram);
                                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                                                    if (ctx->GetU64(2) != 0ul) { ctx->SetU64(17, ctx->GetU64(22)); }
                                                }
                                            }
                                            bcond = (ctx->GetU64(17) != ctx->GetU64(0));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
                                            if (!bcond)
                                            {
                                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x002ef314ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00245708(ctx, ram);
                                                ctx->SetS32(3, 8);
                                                if (ctx->GetU64(2) == ctx->GetU64(3))
                                                {
                                                    ctx->SetU64(31, 0x002ef328ul);
                                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                    sub_002456C8(ctx, ram);
                                                    if (ctx->GetU64(2) == ctx->GetU64(22))
                                                    {
                                                        ctx->SetU64(31, 0x002ef338ul);
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000ecu));
                                                        sub_0019ECD0(ctx, ram);
                                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                        ctx->SetS32(5, 15);
                                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000070u));
                                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000074u));
                                                        jmpTarget = ctx->GetU32(6);
                                                        ctx->SetU64(31, 0x002ef350ul);
                                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                                        RuntimeDispatcher.CallIndirect(jmpTarget, ctx, ram);
                                                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                                                        if (ctx->GetU64(2) != 0ul) { ctx->SetU64(17, ctx->GetU64(22)); }
                                                    }
                                                }
                                                bcond = (ctx->GetU64(17) != ctx->GetU64(0));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
                                                if (!bcond)
                                                {
                                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x002ef36cul);
                                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                    sub_00245708(ctx, ram);
                                                    ctx->SetS32(3, 8);
                                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                                    {
                                                        ctx->SetU64(31, 0x002ef380ul);
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000ecu));
                                                        sub_0019ECD0(ctx, ram);
                                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                        ctx->SetS32(5, 15);
                                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000070u));
                                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000074u));
                                                        jmpTarget = ctx->GetU32(6);
                                                        ctx->SetU64(31, 0x002ef398ul);
                                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                                        RuntimeDispatcher.CallIndirect(jmpTarget, ctx, ram);
                                                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                                                        // The third try inverts the test and has no
                                                        // sub_002456C8 check: it passes when the low 16 bits
                                                        // of the answer are zero.
                                                        if (ctx->GetU64(2) == 0ul) { ctx->SetU64(17, ctx->GetU64(22)); }
                                                    }
                                                    // If none of the three tries passed, the occupant is
                                                    // treated as unmatched.
                                                    if (ctx->GetU64(17) == ctx->GetU64(0))
                                                    {
                                                        matched = false;
                                                    }
                                                    else
                                                    {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
                                        }
                                        // A matched occupant increments the counter at sp+0x44.
                                        // For example, two matched occupants along the chain leave
                                        // 2, which fails the result at the end.
                                        if (matched)
                                        {
                                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetU32(2));
                                        }
                                        else
                                        {
                                            // An unmatched occupant fails the result unless
                                            // sub_00245708 returns 14 for it.
                                            ctx->SetU64(31, 0x002ef3c0ul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00245708(ctx, ram);
                                            ctx->SetU64(2, ctx->GetU64(2) ^ 0xeul);
                                            if (ctx->GetU64(2) != 0ul) { ctx->SetU64(21, ctx->GetU64(0)); }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002ef3d4ul);
                    ctx->SetS32(5, 2);
                    // Releases the two per-link work areas with mode 2 before moving to the next
                    // link.
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002ef3e0ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    // Advances along 0x13C. The walk stops at the end of the chain or, once any
                    // test has failed, as soon as register 21 is 0.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0000013cu));
                    bcond = (ctx->GetU64(18) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
                    if (bcond)
                    {
                        listEnded = true;
                        break;
                    }
                    if (ctx->GetU64(21) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000150u));
                }
            }
            // Register 3 must hold the counter for the final check on both ways out of the loop
            // and when the chain is empty.
            if (!listEnded)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
            }
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // A counter of 2 or more zeroes the result, so at most one counted occupant is
            // allowed.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
            if (ctx->GetU64(2) == 0ul) { ctx->SetU64(21, ctx->GetU64(0)); }
            ctx->SetU64(31, 0x002ef414ul);
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            // Passes the first argument, sp+0, the current head and the final result to
            // sub_002EF908, then releases sp+0 with mode 2. Register 2 is set from register 21
            // afterwards, so the helpers' return values do not replace the result.
            sub_002EF908(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ef420ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        }
        // Restores the registers saved in the prologue, register 30 and the return address
        // included, on both the guard-failure path and the full path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000e0u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000d0u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000c0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000b0u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000a0u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        // Closes the frame and passes the restored return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
