/*
 * Two routines that work on an emulated CPU register file and guest RAM. Each is entered through
 * RuntimeDispatcher.CheckEntry and left through OnReturn with the address held in register 31.
 * They follow the MIPS convention: arguments in registers 4 to 8, the result in register 2, and
 * callee-saved registers spilled to a frame under the stack pointer in register 29. sub_0032CEB0
 * fills a three-word stack record through one of two calls, walks the pointers collected there to
 * reset sixteen float slot pairs per entry, hands the record on for release and returns 1 or 0.
 * sub_0032D090 compares two objects through a chain of tie-breaking tests and returns 1 or 0.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in register 2 only when sub_00256648 leaves zero and the later sub_002569F0 also
    /// leaves zero; any nonzero result from either call gives 0. Both calls get the zeroed record
    /// at the stack pointer, the word loaded into register 17, the same constant in register 6 and
    /// 1 in register 7.
    /// </summary>
    public static void sub_0032CEB0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports the entry as handled, the body is skipped and no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x0032CEB0, ctx, ram)) return;
        // The 96-byte frame holds the record at offsets 0 to 11 and the return address at 32. The
        // full 128-bit registers 18, 17 and 16 go at 48, 64 and 80, and each is reloaded from the
        // same offset before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
        ctx->SetS32(6, 1312948224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(6) | 21075ul);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9408u));
        ctx->SetS32(7, 1);
        // The three record words are cleared before the call, so the record starts empty; register
        // 4 points at it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // Register 31 carries the return address for the callee; every call in this file is
        // preceded by such a load.
        ctx->SetU64(31, 3329788ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        sub_00256648(ctx, ram);
        // The first call's result is kept in callee-saved register 16. A nonzero value skips the
        // reset walk and the second call, and makes the routine return 0.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool r16NonZero = !(ctx->GetU64(16) == ctx->GetU64(0));
        // The record's first word is read before the branch and acts as the walk cursor; the word
        // at offset 4 is the end it is compared against.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!r16NonZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            // Equal first and second words mean no 4-byte entries were collected, so the walk is
            // skipped.
            bool listEmpty = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(6, 1312948224);
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    bool entryIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 7 saves the next cursor position before the inner loop overwrites
                    // registers 2 to 6. A null entry is skipped but still advances the cursor.
                    ctx->SetS32(7, ctx->GetS32(4) + 4);
                    if (!entryIsNull)
                    {
                        // For entry E, the slot index i in register 6 runs from 0 to 15, and
                        // register 3 holds i-5. Each pass writes the same float bits to E+340+4i
                        // and E+276+4i (208 plus 132 or 68). For example, i=2 writes E+348 and
                        // E+284.
                        ctx->SetS32(5, ctx->GetS32(2) + 208);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(6) + -5);
                        while (true)
                        {
                            // The compare is unsigned, so i-5 below 11 holds only for i from 5 to
                            // 15. For i from 0 to 4 the subtraction wraps to a huge value, the
                            // table is not read, and zero bits are written.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 11ul ? 1 : 0));
                            bool outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 5111808);
                            bool useConstant = false;
                            if (!outOfTable)
                            {
                                // The index from 0 to 10 is multiplied by 4 and added to a fixed
                                // base to pick a word from a table in guest memory; that word is a
                                // code address.
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                ctx->SetS32(2, ctx->GetS32(2) + -25040);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                                // Two targets are handled inline: one stores the constant bits
                                // placed in register 1, the other stores zero. Any other address
                                // is handed to the dispatcher, and the rest of this routine does
                                // not run.
                                switch (ctx->GetU32(4))
                                {
                                case 0x0032CF54:
                                    useConstant = true;
                                    break;
                                case 0x0032CF64:
                                    break;
                                default:
                                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                    return;
                                }
                            }
                            if (useConstant)
                            {
                                ctx->SetS32(1, 1101004800);
                                // The raw bit pattern is moved into float register 0 and only
                                // stored, never computed with.
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                            }
                            else
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                                ctx->SetFpuBits(0, ctx->GetU32(0));
                            }
                            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(2));
                            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 132u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68u, ctx->GetFpuBits(0));
                            // The inner loop ends once i reaches 16, giving sixteen slot pairs per
                            // non-null entry unless the dispatcher jump ended the routine first.
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 16L ? 1 : 0));
                            bool moreSlots = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(6) + -5);
                            if (!moreSlots)
                            {
                                break;
                            }
                        }
                    }
                    // The end word is reread from the record on each step and compared with the
                    // advanced cursor; the walk stops when they are equal.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                ctx->SetS32(6, 1312948224);
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 21075ul);
            // The second call gets the same record and constants as the first, except that
            // register 8 now carries the word held in register 18.
            ctx->SetU64(31, 3329976ul);
            ctx->SetS32(7, 1);
            sub_002569F0(ctx, ram);
            // From here on, register 16 reflects only the second call's result.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 3329988ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_00203430 gets the record address on both paths before the result is examined, and is
        // called on it again inside each branch.
        sub_00203430(ctx, ram);
        bool r16IsZero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Both branches do the same work: they call sub_00203430 on the record again and pass the
        // record's first word to sub_003C0540 when that word is nonzero. They differ only in the
        // value left in register 2: 0 here and 1 in the else branch.
        if (!r16IsZero)
        {
            ctx->SetU64(31, 3330004ul);
            // Register 16 is reused to hold the record address, and the first word is read back
            // through it after the scan.
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00203430(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            bool r4IsZero = ctx->GetU64(4) == ctx->GetU64(0);
            // The result is set before the call and again after it, because the callee may
            // overwrite register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!r4IsZero)
            {
                ctx->SetU64(31, 3330076ul);
                sub_003C0540(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(31, 3330092ul);
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00203430(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            bool r4IsZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!r4IsZero)
            {
                ctx->SetU64(31, 3330164ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        // Restores the saved registers from their frame offsets, releases the 96 bytes and passes
        // the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Compares object A (register 5, kept in 19) with object B (register 6, kept in 18) and
    /// returns 1 or 0 in register 2. If either is zero, the result is 1. Otherwise each test gives
    /// both objects a flag; when exactly one flag is set, the result follows it (1 for A, 0 for B),
    /// and a tie moves on to the next test. The last test compares looked-up values and then the
    /// object addresses.
    /// </summary>
    public static void sub_0032D090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0032D090, ctx, ram)) return;
        // The 144-byte frame holds registers 16 to 22 as 128-bit values and the return address at
        // offset 16. Offsets 0 and 4 serve as two scratch words for the final lookup.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        // The arguments are copied into callee-saved registers so they survive the many calls
        // below.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        bool r19IsZero = ctx->GetU64(19) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool checkSecond = false;
        bool checkFirst = false;
        if (!r19IsZero)
        {
            bool r18IsZero = ctx->GetU64(18) == ctx->GetU64(0);
            // The flags for A (register 21) and B (register 22) start at 0 and stay 0 when
            // sub_00250DE8 yields zero for that object.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (!r18IsZero)
            {
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3330260ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00250DE8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 3330276ul);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00250DE8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                    ctx->SetU64(31, 3330296ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19548u));
                    // XOR followed by an unsigned test against 1 checks equality: the flag is 1
                    // only when the call's result equals the fixed-address word. For example, 0x40
                    // against 0x40 gives XOR 0 and flag 1, while 0x40 against 0x41 gives flag 0.
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(4));
                    ctx->SetU64(21, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                }
                ctx->SetU64(31, 3330320ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00250DE8(ctx, ram);
                bool secondMissing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, 5308416);
                if (!secondMissing)
                {
                    ctx->SetU64(31, 3330336ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00250DE8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                    ctx->SetU64(31, 3330356ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19548u));
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(4));
                    ctx->SetU64(22, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
                    ctx->SetS32(16, 5308416);
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // Adding 4294944388 to a 32-bit address wraps, so this reads the word 22908 bytes
                // below the base in register 16. Register 20 keeps that base for later reloads.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388u));
                ctx->SetU64(31, 3330392ul);
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                // Each object goes through sub_00250DE0, and the result is handed with the loaded
                // word to sub_00254F20. This happens for A and then B, whatever the flags are.
                sub_00250DE0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3330404ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00254F20(ctx, ram);
                // The word is read again after the call instead of reusing register 17's earlier
                // value.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388u));
                ctx->SetU64(31, 3330416ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00250DE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3330428ul);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00254F20(ctx, ram);
                ctx->SetS32(3, 1);
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(21) == 0UL)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }
                bool firstNotMatched = ctx->GetU64(3) == ctx->GetU64(0);
                if (ctx->GetU64(22) == 0UL)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                if (firstNotMatched)
                {
                    checkSecond = true;
                }
                else if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    checkFirst = true;
                }
            }
        }
        // Reached with neither route flag set when an argument was zero or only A's flag was set;
        // both cases return 1.
        if (!checkSecond && !checkFirst)
        {
            ctx->SetS32(2, 1);
        }
        bool compare = false;
        if (checkSecond)
        {
            bool secondNotMatched = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944388u));
            if (secondNotMatched)
            {
                compare = true;
            }
            else
            {
                checkFirst = true;
            }
        }
        if (checkFirst)
        {
            bool r3IsZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944388u));
            if (r3IsZero)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                compare = true;
            }
        }
        bool restoreR16 = true;
        // The second test runs the same sub_00250DE0 and sub_00254F20 pair for A and B. Register
        // 17, then register 2, records as 0 or 1 whether each call returned nonzero (unsigned 0
        // below x).
        if (compare)
        {
            ctx->SetU64(31, 3330488ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00250DE0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3330500ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00254F20(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944388u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3330516ul);
            ctx->SetU64(17, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            sub_00250DE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3330528ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00254F20(ctx, ram);
            bool r17IsZero = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            bool recheck = false;
            bool lookup = false;
            if (!r17IsZero)
            {
                bool r2NonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (r2NonZero)
                {
                    recheck = true;
                }
                else
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    // Register 16 is restored on this path already, so the shared restore below is
                    // skipped.
                    restoreR16 = false;
                }
            }
            else
            {
                bool r2IsZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (r2IsZero)
                {
                    lookup = true;
                }
                else
                {
                    recheck = true;
                }
            }
            if (recheck)
            {
                bool r17StillZero = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!r17StillZero)
                {
                    ctx->SetS32(2, 5308416);
                    lookup = true;
                }
            }
            if (lookup)
            {
                ctx->SetS32(3, 5308416);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232u));
                ctx->SetU64(31, 3330596ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                sub_002515B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3330616ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002512B8(ctx, ram);
                // When sub_002512B8 returns zero, the scratch word is forced to zero, so the
                // comparison below sees 0 for that object.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3330640ul);
                // The OR forms the address of the second scratch word, the one read at offset 4
                // below.
                ctx->SetU64(6, ctx->GetU64(29) | 4ul);
                sub_002512B8(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                // The two scratch values are compared as signed. B's value below A's gives 1, A's
                // below B's gives 0, and on a tie the unsigned order of the object addresses
                // decides, giving 1 when A's is lower. For example, 7 and 3 give 1, and 3 and 3
                // with A at 0x1000 and B at 0x2000 also give 1.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                bool secondLess = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!secondLess)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
                    bool firstLess = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!firstLess)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
                    }
                }
            }
        }
        // Every path except the one that restored early reloads register 16 here. The other saved
        // registers and the return address are then restored and the frame released.
        if (restoreR16)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
