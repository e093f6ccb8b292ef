/*
 * Runs one step of a state-driven routine for the object passed in register 4, keeping its state
 * in the word that register 7 points to. When entered in state 0 or 21, it first picks an object
 * and builds a record on its own stack frame. Depending on tests of that object and record, it
 * then returns 0, returns 1, or appends or inserts the record into the range of 168-byte entries
 * held at offsets 1488–1496 of the object. Any other entry state, and the append or insert path,
 * goes on to a lookup through sub_001DCA20. That lookup either removes the last entry and returns
 * 2, or runs a state loop that dispatches through an address table until a handler sets a stop
 * flag. The MIPS register file in ctx carries every argument and result, register 2 being the
 * return value.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled MIPS function: sub_001AA008
    /// </summary>
    public static void sub_001AA008(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once, before the
        // stack frame is built, so no register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x001AA008, ctx, ram))
            return;
        // Register 29 is the MIPS stack pointer; the frame is 288 bytes. Saved registers 16–20 are
        // stored as full 128-bit values at offsets 208–272 and the return address, register 31, as
        // 64 bits at offset 192. The epilogue reloads them from the same offsets. Offsets 0–175
        // hold a record filled by sub_001E4E20, and offsets 176 and 184 are the stop flag and
        // result slot of the state loop.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a plain register move. Arguments 4, 5,
        // 7 and 6 are copied into saved registers 16, 17, 18 and 19 so they survive the calls
        // below. From here on, register 18 is the address of the state word.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetU64(31));
        // The state word is read before any other work; its value decides whether the main body
        // runs at all.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        bool _c2 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        bool skipToLookup = false;
        // Only states 0 and 21 reach the main body; any other value sets skipToLookup and goes
        // straight to the lookup section. Example: state 5 gives _c2 false, register 2 becomes 21,
        // and 5 differs from 21, so the main body is skipped.
        if (!_c2)
        {
            ctx->SetS32(2, 21);
            skipToLookup = ctx->GetU64(3) != ctx->GetU64(2);
        }
        bool done = false;
        if (!skipToLookup)
        {
            // The object search runs only when register 19 is non-null and bit 17 of its word at
            // offset 28 is set. Shifting right by 17 and masking with 1 isolates that bit.
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                ctx->SetS32(2, ctx->GetS32(2) >> 17);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // The word at offset 232 of object 17 is read as a pointer, and its signed
                    // halfword at offset 20 must be non-zero for the table call to happen.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        // Table call: the word at offset 80 of object 17 points to a table. That
                        // table's signed halfword at 24 is added to object 17 to form the first
                        // argument, and its word at 28 is the target address passed to
                        // CallIndirect. Register 31 is loaded with the return address before each
                        // call.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        {
                            uint _dt = ctx->GetU32(2);
                            ctx->SetU64(31, 0x001AA088);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_dt, ctx, ram);
                        }
                        // The call's result is copied to register 3. A null result leaves register
                        // 17 as the object passed in. A non-null result starts a walk along a
                        // chain of nodes beginning at it.
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 232));
                            // For each node in register 3, a null pointer at 232, or one whose
                            // signed halfword at 58 is zero or negative, moves the walk to the
                            // node linked at offset 316. Otherwise that node becomes the new
                            // register 17 and register 3 is zeroed to leave. A null link also ends
                            // the loop with register 17 unchanged. Example: node A has null at 232
                            // and links to B, whose child at 232 holds 3 at offset 58, so register
                            // 17 becomes B.
                            while (true)
                            {
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 58));
                                    if (ctx->GetS64(2) <= 0)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                                    }
                                    else
                                    {
                                        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                }
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                    break;
                                // The pointer at 232 of the next node is loaded here because the
                                // loop head tests register 2 before reading anything.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 232));
                            }
                        }
                    }
                }
            }
            // Register 20 ends up 1 when register 17 is null or sub_002535B0 returns zero for it,
            // and 0 otherwise. It selects between the short exit and the record path. The null
            // test is taken before register 20 is cleared.
            bool _c24 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (_c24)
            {
                ctx->SetS32(20, 1);
            }
            else
            {
                ctx->SetU64(31, 0x001AA0CC);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    ctx->SetS32(20, 1);
            }
            bool _c26 = ctx->GetU64(20) == ctx->GetU64(0);
            // Register 6 receives register 17 here because sub_001E4E20 takes it as its third
            // argument in the record path; the short exit ignores it.
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_c26)
            {
                // Short exit: register 2 is zero on every route through this block. When register
                // 17 is non-null and sub_00245708 returns 8, a second table call runs first. It
                // goes through the same table at offset 80, using the halfword at 8 as the offset
                // and the word at 12 as the target.
                bool _c27 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_c27)
                {
                    ctx->SetU64(31, 0x001AA0F0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00245708(ctx, ram);
                    ctx->SetS32(3, 8);
                    bool _c29 = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_c29)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                        {
                            uint _dt = ctx->GetU32(2);
                            ctx->SetU64(31, 0x001AA110);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_dt, ctx, ram);
                        }
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                // Setting done skips the lookup section, so the method goes straight to the
                // epilogue and returns 0.
                done = true;
            }
            else
            {
                // sub_001E4E20 gets the frame base as the record to fill, with object 16, register
                // 17 (in register 6) and register 19 as further arguments. Later steps read the
                // record's words at 0, 4, 76 and 80, and through sub_001E5010 its words at 28 and
                // 52.
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AA128);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E4E20(ctx, ram);
                // Register 2 becomes bit 2 of the halfword at offset 192 of the object whose
                // address is the word at 1424. It is 0 when the signed halfword at 1376 is zero.
                // The halfword is zero-extended, so the unsigned shift just moves its bits down.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1376));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                }
                bool _c35 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 is set to the address 1488 bytes into object 16 on both branches,
                // because the reads that follow use it as a base for the words at 1488 and 1492.
                ctx->SetS32(4, ctx->GetS32(16) + 1488);
                if (!_c35)
                {
                    // When the bit is set, sub_001E5010 is called on the stack record. Bit 11
                    // (value 2048) is then set in word 28 of the object it returns.
                    ctx->SetU64(31, 0x001AA154);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E5010(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                    ctx->SetU64(3, ctx->GetU64(3) | 2048);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(3));
                    ctx->SetS32(4, ctx->GetS32(16) + 1488);
                }
                // The word at 1488 is subtracted from the word at 1492. The difference is
                // multiplied by a constant assembled from two halves, truncated to 32 bits, and
                // arithmetically shifted right by 3. The result is only ever compared with zero,
                // and two equal words always give zero.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1488));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(3, 1022558208);
                ctx->SetU64(3, ctx->GetU64(3) | 53053);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                {
                    long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    // As with the MIPS mult instruction, LO and HI receive the low and high 32-bit
                    // halves of the signed 64-bit product, each sign-extended. Only the low half
                    // is kept in register 2.
                    ctx->LO = (ulong)(int)_prod;
                    ctx->HI = (ulong)(int)(_prod >> 32);
                    ctx->SetS32(2, (int)_prod);
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                bool _c43 = ctx->GetU64(2) == ctx->GetU64(0);
                // From here, register 17 holds the address of offset 1488 in object 16, not the
                // object picked earlier. Its reads at +4 and +8 are the words at 1492 and 1496.
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                bool checkEmpty = true;
                // For a non-zero result, sub_001E5010 is called on the word at 1488. If bit 14 of
                // the returned object's word 28 is clear, sub_001E5010 is called on the stack
                // record and bit 14 is cleared in that object's word 28. The mask -16385 keeps
                // every bit except bit 14, and the empty test below is then skipped.
                if (!_c43)
                {
                    ctx->SetU64(31, 0x001AA190);
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_001E5010(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                    ctx->SetS32(3, ctx->GetS32(3) >> 14);
                    ctx->SetU64(3, ctx->GetU64(3) & 1);
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x001AA1AC);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001E5010(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                        ctx->SetS32(4, -16385);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(3));
                        checkEmpty = false;
                    }
                }
                // The word at 1492 is loaded before the test. The not-matched route reloads it at
                // the end of the block, so register 2 holds it whichever way the test goes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                bool matched = false;
                if (checkEmpty)
                {
                    ctx->SetS32(3, 1022558208);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1488));
                    ctx->SetU64(3, ctx->GetU64(3) | 53053);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    {
                        long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_prod;
                        ctx->HI = (ulong)(int)(_prod >> 32);
                        ctx->SetS32(2, (int)_prod);
                    }
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    // matched needs all of these: a zero result from the subtraction, a zero
                    // signed halfword at the address sub_00215868 returns for object 16 plus 132
                    // with 17 as second argument, equal record words at 76 and 80, and -2 in word
                    // 52 of the object sub_001E5010 returns for the record.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, ctx->GetS32(16) + 132);
                        ctx->SetU64(31, 0x001AA1F0);
                        ctx->SetS32(5, 17);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetU64(31, 0x001AA214);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_001E5010(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                                ctx->SetS32(2, -2);
                                matched = ctx->GetU64(3) == ctx->GetU64(2);
                            }
                        }
                    }
                    if (!matched)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                if (matched)
                {
                    // Matched path: sub_00253A98 receives object 16 and the record's word 76. The
                    // method then finishes with return value 1 and skips the lookup section.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                    ctx->SetU64(31, 0x001AA230);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00253A98(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(2, ctx->GetS32(2) + -32736);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // Register 5 starts at the record's word 0 and steps by 16 while it is below
                    // word 4, using unsigned comparison. Only registers change. Example: 0x100 and
                    // 0x130 step through 0x110 and 0x120 and stop at 0x130.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                    bool _c53 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    if (!_c53)
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + 16);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(5, ctx->GetS32(5) + 16);
                        }
                    }
                    // The record's word 0 is passed to sub_003C0540 only when it is non-null.
                    // Register 2 is set to 1 again after the call because the callee may overwrite
                    // it.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    bool _c56 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!_c56)
                    {
                        ctx->SetU64(31, 0x001AA284);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                    done = true;
                }
                else
                {
                    // Not-matched path: the subtraction result is recomputed, and when it is zero
                    // the byte at offset 1636 of the object whose address is the word at 1520 of
                    // object 16 is cleared.
                    ctx->SetS32(3, 1022558208);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1488));
                    ctx->SetU64(3, ctx->GetU64(3) | 53053);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    {
                        long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_prod;
                        ctx->HI = (ulong)(int)(_prod >> 32);
                        ctx->SetS32(2, (int)_prod);
                    }
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1636, (byte)ctx->GetU32(0));
                    }
                    // Words 1492 and 1496 are compared unsigned. If 1492 is lower, it is advanced
                    // by 168 and sub_001D9A70 gets its old value and the stack record. Otherwise
                    // sub_001D16D0 gets offset 1488 of object 16, the word at 1492 and the record.
                    // Example: 0x2000 and 0x2150 raise 1492 to 0x20A8 and pass 0x2000.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    bool _c66 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!_c66)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1492));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 168);
                        ctx->SetU64(31, 0x001AA2E4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1492, ctx->GetU32(2));
                        sub_001D9A70(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x001AA2F4);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001D16D0(ctx, ram);
                    }
                    // After either call, the record's offset 16 gets the same composed value as on
                    // the matched path, and the state word is set to 1.
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(2, ctx->GetS32(2) + -32736);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                    bool _c76 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // Unlike the earlier loop, this do-while adds 16 once more after its final
                    // test, so register 5 ends 16 past the first value not below word 4. Only
                    // registers change.
                    if (!_c76)
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + 16);
                        bool _c77;
                        do
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                            _c77 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(5) + 16);
                        } while (_c77);
                    }
                    // The record's word 0 goes to sub_003C0540 only when non-null. done stays
                    // false on this path, so the lookup section runs next with the state word at
                    // 1.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x001AA34C);
                        sub_003C0540(ctx, ram);
                    }
                }
            }
        }
        // Lookup section: reached when the entry state is neither 0 nor 21, or after the
        // not-matched path. The result of sub_001DCA20 on object 16 becomes register 17, and a
        // null result returns 0.
        if (!done)
        {
            ctx->SetU64(31, 0x001AA354);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001DCA20(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The word at offset 76 of the found object selects the branch: zero leads to
                // removing the last entry and returning 2, non-zero to the state machine.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    // Table call through the object whose address is the word at 1520 of object
                    // 16. Its word 0 points to a table whose halfword at 128 is the offset added
                    // to that object and whose word at 132 is the target.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132));
                    {
                        uint _dt = ctx->GetU32(2);
                        ctx->SetU64(31, 0x001AA388);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_dt, ctx, ram);
                    }
                    // The state word is cleared and the word at 1492 drops by 168. Adding
                    // 0xFFFFFF68 to a uint wraps to a subtraction of 152. Example: old value
                    // 0x3000 gives new value 0x2F58, the composed value goes to 0x2F68, and the
                    // entry's word 0 is read from 0x2F58, since 0xFFFFFF58 wraps to minus 168.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 1488);
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetS32(2, ctx->GetS32(2) + -32736);
                    ctx->SetS32(6, ctx->GetS32(3) + -168);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFFF68, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFF58));
                    // Register 4 is word 4 of the removed entry. The loop steps register 3 from
                    // that entry's word 0 by 16 until it is not below word 4, changing only
                    // registers.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(3, ctx->GetS32(3) + 16);
                        }
                    }
                    // The removed entry's word 0 goes to sub_003C0540 when non-null, and the
                    // method returns 2 either way.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    bool _c87 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!_c87)
                    {
                        ctx->SetU64(31, 0x001AA3EC);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, 2);
                    }
                }
                else
                {
                    // Register 4 still holds the word at offset 76, so sub_002535B0 receives that
                    // object. When it returns zero, the state becomes 20 if it was 3, and 19
                    // otherwise.
                    ctx->SetU64(31, 0x001AA3FC);
                    sub_002535B0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, 3);
                        bool _c92 = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(2, 19);
                        if (!_c92)
                            ctx->SetS32(2, 20);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                    }
                    // The word at offset 124 of register 17 acts as a once-only flag. While it is
                    // zero, one table step runs and the flag is set to 1. Register 2 is 2 on both
                    // routes and becomes the initial result.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    bool _c95 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!_c95)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(4, ctx->GetS32(2) + -2);
                        // The index is state minus 2 and is used only when below 16 unsigned, so
                        // states 2–17 use entries 0–15. A state of 0 or 1 sign-extends to a huge
                        // value and skips the table. Example: state 5 gives index 3 and reads the
                        // entry at 0x004B5B70 plus 12.
                        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 16 ? 1 : 0));
                        bool _c96 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x004B0000);
                        if (!_c96)
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + 23408);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            // Of the table entries, three known targets are handled inline: one
                            // clears word 108 of register 17, one sets the state to 15, and one
                            // does nothing. Any other target hands control to JumpIndirect and
                            // returns at once, skipping the register restore and stack release at
                            // the end.
                            switch (ctx->GetU32(4))
                            {
                                case 0x001AA454:
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108, ctx->GetU32(0));
                                    break;
                                case 0x001AA45C:
                                    ctx->SetS32(2, 15);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                                    break;
                                case 0x001AA464:
                                    break;
                                default:
                                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                    return;
                            }
                        }
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124, ctx->GetU32(2));
                        ctx->SetS32(2, 2);
                    }
                    // The stop flag at offset 176 is cleared and the 64-bit result slot at 184
                    // starts at 2. Every handler receives object 16 plus these two slot addresses
                    // in registers 5 and 6, and returns the next state in register 2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU32(0));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 184, ctx->GetU64(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    while (true)
                    {
                        // States below 21 index a second table at 0x004B5BB0; for example, state 3
                        // reads the entry at 0x004B5BBC. A state of 21 or more stores 7 as the
                        // next state without calling anything.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 21 ? 1 : 0));
                        bool _c140 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x004B0000);
                        bool storeState = true;
                        if (!_c140)
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + 23472);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            switch (ctx->GetU32(4))
                            {
                                case 0x001AA4A4:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA4B4);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC708(ctx, ram);
                                    break;
                                case 0x001AA4BC:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA4CC);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AAE78(ctx, ram);
                                    break;
                                case 0x001AA4D4:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA4E4);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AB450(ctx, ram);
                                    break;
                                case 0x001AA4EC:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA4FC);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC920(ctx, ram);
                                    break;
                                case 0x001AA504:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA514);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AA980(ctx, ram);
                                    break;
                                case 0x001AA51C:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA52C);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AAC70(ctx, ram);
                                    break;
                                case 0x001AA534:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA544);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AA6D0(ctx, ram);
                                    break;
                                case 0x001AA54C:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA55C);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AB5B0(ctx, ram);
                                    break;
                                case 0x001AA564:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA574);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC868(ctx, ram);
                                    break;
                                case 0x001AA57C:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA58C);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AAAC8(ctx, ram);
                                    break;
                                case 0x001AA594:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA5A4);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC960(ctx, ram);
                                    break;
                                case 0x001AA5AC:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA5BC);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC970(ctx, ram);
                                    break;
                                case 0x001AA5C4:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA5D4);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC7C8(ctx, ram);
                                    break;
                                case 0x001AA5DC:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA5EC);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC8D0(ctx, ram);
                                    break;
                                case 0x001AA5F4:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA604);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC818(ctx, ram);
                                    break;
                                case 0x001AA60C:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA61C);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC778(ctx, ram);
                                    break;
                                case 0x001AA624:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA634);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001DC6A0(ctx, ram);
                                    break;
                                case 0x001AA63C:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA64C);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AABE0(ctx, ram);
                                    break;
                                case 0x001AA654:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA664);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AB278(ctx, ram);
                                    break;
                                case 0x001AA66C:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                                    ctx->SetU64(31, 0x001AA67C);
                                    ctx->SetS32(6, ctx->GetS32(29) + 184);
                                    sub_001AB150(ctx, ram);
                                    break;
                                // This target calls no handler and skips the store, so the state
                                // word keeps its value for the next pass.
                                case 0x001AA68C:
                                    storeState = false;
                                    break;
                                // An unrecognised table entry leaves through JumpIndirect, again
                                // without running the epilogue.
                                default:
                                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                    return;
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 7);
                        }
                        if (storeState)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        // The loop ends only when the flag at 176 becomes non-zero. Inside the
                        // loop, only the handlers can set it, through the address passed in
                        // register 5. Otherwise the state word is reread and dispatched again.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    }
                    // When the final result differs from 2, the word at offset 1504 of object 16
                    // is cleared. The result is reloaded as 64 bits and becomes the return value.
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 184));
                    ctx->SetS32(2, 2);
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1504, ctx->GetU32(0));
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 184));
                }
            }
        }
        // Epilogue: saved registers 16–20 and the return address are reloaded from the frame, the
        // 288 bytes are released, and the dispatcher is told of the return to register 31. Every
        // path reaches this point except the early entry-check return and the JumpIndirect exits.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
