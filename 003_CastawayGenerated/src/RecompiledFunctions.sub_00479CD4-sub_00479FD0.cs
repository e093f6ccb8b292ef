/*
 * Emulates five MIPS routines that work on a table of 28-byte records, reached from a fixed base
 * plus a group index times 112 plus a slot index times 28. MIPS register conventions hold
 * throughout: 29 is the stack pointer, 31 the return address, 4 to 11 carry arguments, 2 the
 * result, and 16 to 18 are saved in the frame and restored before RuntimeDispatcher.OnReturn.
 * Three routines call sub_00479958 with the stack pointer in register 6, then read bytes from that
 * frame area, and go on only when the byte at offset 114 equals 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects registers 4 and 3 to already hold the slot and group parts of the record offset. The
    /// third argument (register 6, kept in 17) is an element index, and the fourth (register 7,
    /// kept in 16) is a mode from 1 to 4. It returns in register 2 either 0, the element count, or
    /// one byte picked from the frame.
    /// </summary>
    public unsafe static void sub_00479CD4(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the method returns at once, with no frame set up and
        // no result written.
        if (RuntimeDispatcher.CheckEntry(0x479CD4, ctx, ram)) return;
        // Reserves a 176-byte frame, so offsets 0 to 175 from register 29 belong to this call. The
        // saved registers sit at 128, 144 and 160. The lower area is the buffer handed to
        // sub_00479958.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        ctx->SetS32(2, (int)(5963776u));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 144u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 128u), ctx->GetU64(16));
        // Register 2 becomes the table base: the constant above plus the negative offset, added
        // with 32-bit signed arithmetic.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -11696));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 160u), ctx->GetU64(31));
        // The arguments in registers 6 and 7 are moved into 17 and 16 because the call below may
        // overwrite argument registers. Saved registers survive it. Adding register 0, which MIPS
        // keeps at zero, is a plain move.
        ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        // Reads the word at offset 16 of the selected record. A zero word means the record is
        // empty, and the method returns 0 without calling anything.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 16u))));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(16, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        if (!isEmpty)
        {
            // The call takes its first argument from register 8, which the caller fills. Register
            // 6 points at this frame so the callee has somewhere to write. Register 31 gets a
            // return address first, as a MIPS call requires.
            ctx->SetU64(4, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(4693264));
            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00479958(ctx, ram);
            // Register 4 keeps this byte. On the path where it equals 1, the mode-1 test further
            // down compares against register 4, which is why mode 1 works without loading another
            // constant.
            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 114u))));
            ctx->SetS32(2, (int)(1));
            bool isActive = ctx->GetU64(4) == ctx->GetU64(2);
            // Register 2 is zeroed before each branch. Every early exit below therefore returns 0
            // unless a later step overwrites it.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isActive)
            {
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 100u))));
                // A count byte at frame offset 100 below 2 makes the method return 0.
                ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(2) < 2) ? 1 : 0)));
                bool isLow = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!isLow)
                {
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 106u))));
                    // The index is compared signed with the byte at offset 106, which register 3
                    // keeps as the element count. An index of 6 with a count of 6 fails this test
                    // and returns 0.
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(17) < ctx->GetS64(3)) ? 1 : 0)));
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)(-1));
                    if (inRange)
                    {
                        // Index -1 is a special request: it returns the count byte from offset 106
                        // instead of an element.
                        bool isAll = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(2));
                        if (isAll)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                        else
                        {
                            // A field of 0 means no byte is read; the chain below sets 48 to 51
                            // for modes 1 to 4. Register 2 is set to the index times 4 on each
                            // branch, because elements are 4 bytes wide.
                            uint field = 0;
                            bool isTwo = ctx->GetU64(16) == ctx->GetU64(2);
                            ctx->SetS32(2, unchecked((int)(uint)((ctx->GetU32(17) << 2))));
                            if (isTwo)
                            {
                                field = 49;
                            }
                            else
                            {
                                // Modes of 3 and up go to the equality tests for 3 and 4. Modes
                                // below 3 that are not 2 reach the mode-1 test, and 0 or a
                                // negative mode returns 0.
                                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(16) < 3) ? 1 : 0)));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)(3));
                                    bool isThree = ctx->GetU64(16) == ctx->GetU64(2);
                                    ctx->SetS32(2, unchecked((int)(uint)((ctx->GetU32(17) << 2))));
                                    if (isThree)
                                    {
                                        field = 50;
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)(4));
                                        bool isFour = ctx->GetU64(16) == ctx->GetU64(2);
                                        ctx->SetS32(2, unchecked((int)(uint)((ctx->GetU32(17) << 2))));
                                        if (isFour)
                                        {
                                            field = 51;
                                        }
                                        else
                                        {
                                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                        }
                                    }
                                }
                                else
                                {
                                    bool matches = ctx->GetU64(16) == ctx->GetU64(4);
                                    ctx->SetS32(2, unchecked((int)(uint)((ctx->GetU32(17) << 2))));
                                    if (matches)
                                    {
                                        field = 48;
                                    }
                                    else
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                    }
                                }
                            }
                            if (field != 0)
                            {
                                // Worked example: index 3 with mode 2 gives field 49, so the byte
                                // at frame offset 12 + 49 = 61 is returned.
                                ctx->SetS32(3, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(3) + field))));
                            }
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
            }
        }
        else
        {
            // An empty record skips the call and returns 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The epilogue reloads registers 31, 17 and 16 from the frame before releasing the 176
        // bytes. OnReturn then receives the restored return address.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 160u))));
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 144u))));
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 128u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Turns the first two arguments into a record offset, then hands the rest of the work to
    /// sub_00479DF4 without returning here first.
    /// </summary>
    public unsafe static void sub_00479DE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x479DE0, ctx, ram)) return;
        // The first argument is copied to register 8, where sub_00479DF4 expects the value it
        // passes on to sub_00479958.
        ctx->SetU64(8, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(112));
        ctx->SetS32(4, (int)(28));
        // Mult1 is given register numbers 3, 8 and 3. Register 3 holds 112, so the group part of
        // the offset ends up in register 3.
        Ps2Mmi.Mult1(ctx, 3, 8, 3);
        {
            // Multiplies the second argument by 28 in 64-bit arithmetic. LO and HI receive the
            // sign-extended low and high 32-bit halves, as a MIPS MULT would leave them. Register
            // 4 keeps the low half as the slot part of the offset.
            long r = ((long)ctx->GetS32(5)) * ((long)ctx->GetS32(4));
            ctx->LO = (ulong)(int)r;
            ctx->HI = (ulong)(int)(r >> 32);
            ctx->SetS32(4, (int)r);
        }
        sub_00479DF4(ctx, ram);
    }
    /// <summary>
    /// Uses the same record check and sub_00479958 call as sub_00479CD4, but returns a byte or
    /// halfword picked from the frame by the mode in register 6, which is kept in 16. The index in
    /// register 7 is kept in 17. The clear flag stands for every path that must return 0.
    /// </summary>
    public unsafe static void sub_00479DF4(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x479DF4, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        ctx->SetS32(2, (int)(5963776u));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 144u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 128u), ctx->GetU64(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -11696));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 160u), ctx->GetU64(31));
        // Unlike sub_00479CD4, the mode here comes from register 6 and the index from register 7.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 16u))));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        bool clear = true;
        if (!isEmpty)
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(4693552));
            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00479958(ctx, ram);
            // Register 3 keeps the value 1 whenever the branch below is taken. Later "flagged"
            // tests compare frame bytes with it.
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 114u))));
            ctx->SetS32(2, (int)(1));
            bool isActive = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            clear = false;
            if (isActive)
            {
                // A byte at offset 113 equal to 2 makes the method return 0, whatever the mode.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 113u))));
                ctx->SetS32(4, (int)(2));
                bool isTwo = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!isTwo)
                {
                    bool lookup = false;
                    bool modeTwo = ctx->GetU64(16) == ctx->GetU64(4);
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(16) < 3) ? 1 : 0)));
                    if (modeTwo)
                    {
                        // Mode 2: if the byte at offset 100 equals 1, the method returns 0.
                        // Otherwise the byte at offset 105, doubled, indexes 2-byte entries that
                        // start at frame offset 80.
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 100u))));
                        bool flagged = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 105u))));
                        if (flagged)
                        {
                            clear = true;
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)(uint)((ctx->GetU32(2) << 1))));
                            lookup = true;
                        }
                    }
                    else
                    {
                        bool below = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)(3));
                        if (below)
                        {
                            bool modeOne = ctx->GetU64(16) == ctx->GetU64(3);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (modeOne)
                            {
                                // Mode 1 returns the upper four bits of the byte at offset 101.
                                // The value 243 alone counts as full and returns 0; for example 82
                                // returns 5. Modes 0 and below fall through with register 2
                                // already 0.
                                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 101u))));
                                ctx->SetS32(2, (int)(243));
                                bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) >> 4)));
                                if (isFull)
                                {
                                    clear = true;
                                }
                            }
                        }
                        else
                        {
                            bool modeThree = ctx->GetU64(16) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)(4));
                            if (modeThree)
                            {
                                // Mode 3 returns the byte at offset 105 as it stands, unless the
                                // byte at offset 100 equals 1.
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 100u))));
                                bool flagged = ctx->GetU64(2) == ctx->GetU64(3);
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 105u))));
                                if (flagged)
                                {
                                    clear = true;
                                }
                            }
                            else
                            {
                                // Any mode above 4 reaches this test with register 2 cleared and
                                // returns 0.
                                bool modeFour = ctx->GetU64(16) == ctx->GetU64(2);
                                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (modeFour)
                                {
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 100u))));
                                    bool flagged = ctx->GetU64(2) == ctx->GetU64(3);
                                    ctx->SetS32(2, (int)(-1));
                                    if (flagged)
                                    {
                                        clear = true;
                                    }
                                    else
                                    {
                                        // In mode 4, index -1 returns the count byte at offset
                                        // 104. Any other index must be below that count in a
                                        // signed comparison.
                                        bool isSingle = ctx->GetU64(17) != ctx->GetU64(2);
                                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 104u))));
                                        if (isSingle)
                                        {
                                            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0)));
                                            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                            // Doubles the index for the halfword lookup. Worked
                                            // example: index 2 with a count of 5 reads the
                                            // halfword at frame offset 84.
                                            ctx->SetS32(2, unchecked((int)(uint)((ctx->GetU32(17) << 1))));
                                            if (outOfRange)
                                            {
                                                clear = true;
                                            }
                                            else
                                            {
                                                lookup = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (lookup)
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
                        // The halfword is zero-extended into register 2 and becomes the result.
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 80u))));
                    }
                }
            }
        }
        if (clear)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 160u))));
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 144u))));
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 128u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Fills a parameter block at a fixed address and passes it to sub_00485C18 as both the first
    /// and the second buffer pointer. It then returns word 5 of that block, or 0 when the call
    /// reports a negative result. When that word equals 1, sub_00479BA8 runs first and the word is
    /// read again.
    /// </summary>
    public unsafe static void sub_00479F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x479F18, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        ctx->SetS32(3, (int)(5963776u));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 16u), ctx->GetU64(16));
        ctx->SetS32(2, (int)(6));
        // Register 16 points at the block, at the constant base minus 11200. The arguments are
        // stored into it as words: the first at offset 4, the second at 8, the third at 12 and the
        // fourth at 16.
        ctx->SetS32(16, (int)(ctx->GetS32(3) + -11200));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 48u), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 32u), ctx->GetU64(17));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 64u), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(16) + 12u), ctx->GetU32(6));
        ctx->SetS32(4, (int)(5963776u));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(16) + 16u), ctx->GetU32(7));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -11776));
        // The offset constant wraps around in unsigned 32-bit addition, so this address equals
        // register 3 minus 11200. That is the block's first word, which receives 6.
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(3) + 4294956096u), ctx->GetU32(2));
        ctx->SetS32(5, (int)(1));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(16) + 4u), ctx->GetU32(18));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(16) + 8u), ctx->GetU32(17));
        ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Writes zero into the outgoing argument word at the bottom of this frame. It is read as
        // part of the call's arguments.
        Ps2Memory.Write32(ctx, ram, (ulong)ctx->GetU32(29), ctx->GetU32(0));
        // Registers 8 and 10 carry 128 next to the two block pointers in 7 and 9. Register 11 is
        // cleared.
        ctx->SetS32(8, (int)(128));
        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(10, (int)(128));
        ctx->SetU64(31, (ulong)(4693888));
        ctx->SetU64(11, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00485C18(ctx, ram);
        // A negative 64-bit result in register 2 means failure, and the method returns 0.
        if (!(ctx->GetS64(2) < 0))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 20u))));
            ctx->SetS32(2, (int)(1));
            bool isReady = ctx->GetU64(3) == ctx->GetU64(2);
            // The word at offset 20 is copied into register 2 before the test. Any value other
            // than 1 is returned unchanged.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            if (isReady)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(4693932));
                // Calls sub_00479BA8 with the same two leading arguments and 2 as the third.
                ctx->SetS32(6, (int)(2));
                sub_00479BA8(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 20u))));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            }
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 64u))));
        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 48u))));
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 32u))));
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Finds the record for the first two arguments and copies six bytes from the third argument
    /// into a buffer that the record's word at offset 4 points to. It then marks that buffer and
    /// calls sub_004795A0. The result is 1 when that call returned 1, and 0 otherwise or when the
    /// flag at frame offset 114 is not 1.
    /// </summary>
    public unsafe static void sub_00479FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x479FD0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 160u), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 144u), ctx->GetU64(17));
        // The arguments are kept in registers 17 (first), 18 (second) and 16 (third) so they
        // survive the call to sub_00479958. That call receives the first two unchanged in
        // registers 4 and 5.
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 128u), ctx->GetU64(16));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 176u), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(4694008));
        ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00479958(ctx, ram);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 114u))));
        ctx->SetS32(2, (int)(1));
        bool isActive = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (isActive)
        {
            ctx->SetS32(3, (int)(28));
            ctx->SetS32(4, (int)(112));
            {
                // The offset arithmetic matches sub_00479DE0: second argument times 28 plus first
                // argument times 112. Worked example: arguments 2 and 3 give 224 + 84 = 308.
                long r = ((long)ctx->GetS32(18)) * ((long)ctx->GetS32(3));
                ctx->LO = (ulong)(int)r;
                ctx->HI = (ulong)(int)(r >> 32);
                ctx->SetS32(3, (int)r);
            }
            Ps2Mmi.Mult1(ctx, 4, 17, 4);
            ctx->SetS32(2, (int)(5963776u));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -11696));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            // Register 6 gets the buffer pointer from offset 4 of the record, and register 7
            // points 12 bytes into that buffer, where the copy goes.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 4u))));
            ctx->SetS32(7, (int)(ctx->GetS32(6) + 12));
            // The counter in register 5 starts at 0 and the loop stops once it reaches 6, so
            // exactly six bytes are copied. The copy runs one byte at a time, with no alignment
            // needed on either side.
            do
            {
                ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(5)));
                ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(5)));
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(2) + 0u))));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(5) < 6) ? 1 : 0)));
                Ps2Memory.Write8(ctx, ram, (ulong)(ctx->GetU32(4) + 0u), (byte)(ctx->GetU32(3)));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(16, (int)(1));
            ctx->SetS32(2, (int)(6));
            // Stores 1 at offset 4 and the length 6 at offset 8 of the buffer, next to the copied
            // bytes.
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(6) + 4u), ctx->GetU32(16));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(6) + 8u), ctx->GetU32(2));
            ctx->SetU64(31, (ulong)(4694132));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_004795A0(ctx, ram);
            // XOR with 1 gives zero only when the call returned exactly 1. Any other value clears
            // register 16, and register 16 becomes the result.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        // The epilogue restores registers 31, 18, 17 and 16 from the frame before releasing its
        // 192 bytes.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 176u))));
        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 160u))));
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 144u))));
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 128u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
