/*
 * Four translated MIPS routines run against a CpuContext register file and guest RAM through
 * Ps2Memory. They pass arguments in registers 4 to 7, return results in register 2 and use
 * register 0 as the constant zero, so "GetU64(n) + GetU64(0)" copies register n. Each method opens
 * a stack frame, saves the callee-saved registers and register 31 there, and restores them all
 * before handing register 31 to RuntimeDispatcher.OnReturn. sub_0010B6F8 walks an array of 12-byte
 * entries and dispatches on each entry's type through a jump table read from RAM. sub_0010B800
 * runs one or two lookups through sub_003DD860 and, depending on the mode in register 6, builds
 * and links new objects. sub_0010BA00 and sub_0010BA60 walk a two-level linked list, write flag
 * words in each inner node's record, and then call sub_0010BAC8.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>
/// Generated PS2 function translations.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_0010B6F8 @ 0x0010B6F8
    /// </summary>
    public static void sub_0010B6F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before the stack pointer or
        // any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0010B6F8, ctx, ram)) return;
        // The 0x60-byte frame holds s2 at +0x30, s3 at +0x20, s4 at +0x10, s0 at +0x50, s1 at
        // +0x40 and register 31 at +0. The epilogue reads the same offsets, so both places must
        // change together.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x60));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(19));
        // s2 (count) and s3 (array slot address) start at zero, so a failed lookup leaves the
        // count at 0 and the loop is skipped.
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetVec(16));
        // s4 keeps the incoming a0 across the calls, because a0 is reused for other arguments; it
        // is later passed to sub_0011FAC0.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetVec(17));
        // a0 is built in two steps, upper half and then offset, giving 0x585560 as the first
        // argument of sub_0040D9C0.
        ctx->SetS32(4, (int)(0x580000));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x5560));
        // Before each call, register 31 is loaded with the guest return address, as a MIPS jal
        // would do.
        ctx->SetU64(31, 0x10B730);
        // a1 is replaced by the word it pointed to before the call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); // lw
        sub_0040D9C0(ctx, ram);
        // The result is tested before the 0x98 is added. The add runs on both paths, but its
        // result is used only when the result was non-zero. Example: v0 = 0x700000 makes s3 =
        // 0x700098 and s2 the word at 0x70009C.
        bool found = ctx->GetU64(2) != (ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x98));
        if (found)
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4))); // lw
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        }
        // The compare is signed 64-bit, so a negative count is treated like zero and the loop does
        // not run.
        bool empty = ctx->GetS64(18) <= 0L;
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!empty)
        {
            // 12 is the entry size and is used as the multiplier at the top of each pass.
            ctx->SetS32(2, 0xC);
            bool again;
            do
            {
                // The array base is read again from the slot at s3 on every pass, so a change made
                // by a callee is seen on the next entry.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)))); // lw
                // The multiply also writes LO and HI as MIPS mult does. Example: index 3 gives 36,
                // the byte offset of the fourth entry.
                var _m1 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)_m1;
                ctx->HI = (ulong)(int)(_m1 >> 32);
                ctx->SetS32(2, (int)_m1);
                // a1 keeps the array base so the handler case can recompute the entry address.
                ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                // The word at entry+4 is the entry type used for dispatch.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x4))); // lw
                // The compare is unsigned, so only types 0 to 22 reach the table; negative types
                // read as huge values and skip straight to the increment.
                ctx->SetU64(2, ctx->GetU64(3) < (0x17UL) ? 1UL : 0UL);
                bool inRange = ctx->GetU64(2) != (ctx->GetU64(0));
                ctx->SetS32(2, 0x4A0000);
                if (inRange)
                {
                    // Table address is 0x4A7600 + type*4. Example: type 5 reads the target at
                    // 0x4A7614.
                    ctx->SetS32(3, (int)((ctx->GetU32(3) << 2)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x7600));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))); // lw
                    var jumpTarget = ctx->GetU32(4);
                    // Only two targets read from the table are handled inline; any other is passed
                    // to the dispatcher.
                    switch (jumpTarget)
                    {
                        // This handler recomputes the entry address (index*12 + base) and calls
                        // sub_004127F8 with a0 = 0x582080, a1 = the word at entry+8, and a2 and a3
                        // zero.
                        case 0x10B788:
                            ctx->SetS32(2, 0xC);
                            ctx->SetS32(4, (int)(0x580000));
                            var _m2 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)_m2;
                            ctx->HI = (ulong)(int)(_m2 >> 32);
                            ctx->SetS32(3, (int)_m2);
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x2080));
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                            ctx->SetU64(31, 0x10B7AC);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x8))); // lw
                            sub_004127F8(ctx, ram);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            // A zero result skips both follow-up calls.
                            if (ctx->GetU64(16) != (ctx->GetU64(0)))
                            {
                                // sub_0011FAC0 gets the incoming a0 saved in s4, plus the result
                                // of sub_004127F8.
                                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x10B7C4);
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_0011FAC0(ctx, ram);
                                ctx->SetU64(31, 0x10B7CC);
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_004525B8(ctx, ram);
                            }
                            break;
                        // This target goes straight to the increment, the same as an out-of-range
                        // type.
                        case 0x10B7CC:
                            break;
                        default:
                            // This branch returns without running the register restore and
                            // OnReturn below.
                            RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                            return;
                    }
                }
                // The loop continues while index < count, compared as signed values.
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                ctx->SetU64(2, ctx->GetS64(17) < (ctx->GetS64(18)) ? 1UL : 0UL);
                again = ctx->GetU64(2) != (ctx->GetU64(0));
                // v0 is reset to 12 here because it was overwritten with the product, the compare
                // flag and 0x4A0000, and the next pass multiplies by it.
                ctx->SetS32(2, 0xC);
            } while (again);
        }
        // Callee-saved registers and register 31 are restored from the offsets written in the
        // prologue, then the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function: sub_0010B800 @ 0x0010B800
    /// </summary>
    public static void sub_0010B800(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before any frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0010B800, ctx, ram)) return;
        // The 0x90-byte frame saves s0 to s6 from +0x80 down to +0x20 and register 31 at +0x10.
        // The words at +0 and +4 are output slots whose addresses are passed to sub_003DD860.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x90));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60), ctx->GetVec(18));
        // s0 takes the mode in a2, s2 the object in a0 and s3 the pointer in a1. All three are
        // read after later calls clobber the argument registers.
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70), ctx->GetVec(17));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(22));
        // A null a1 skips all the work; only the restore runs.
        bool noEntry = ctx->GetU64(19) == (ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetU64(31)); // sd
        if (!noEntry)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x6AC))); // lw
            ctx->SetS32(4, (int)(ctx->GetS32(18) + 0x648));
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)))); // lw
            ctx->SetS32(17, (int)(ctx->GetS32(18) + 0x63C));
            // If bit 0x80 of the word at object+0x6AC is set, s1 is object+0x648; otherwise it is
            // object+0x63C. Example: a word of 0x81 selects +0x648.
            ctx->SetU64(2, ctx->GetU64(2) & (0x80UL));
            ctx->SetU64(3, ctx->GetS64(16) < (0xBL) ? 1UL : 0UL);
            if (ctx->GetU64(2) != (ctx->GetU64(0)))
            {
                ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            }
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x4))); // lw
            // s6 becomes 1 when the mode is 11 or more (signed) and 0 below that. Example: mode 4
            // gives 0, mode 0x12 gives 1.
            ctx->SetU64(22, (ctx->GetU64(3) ^ (0x1UL)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The output slot is zeroed first, so it reads 0 unless sub_003DD860 writes it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0)); // sw
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x10B86C);
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DD860(ctx, ram);
            bool firstFound = ctx->GetU64(2) != (ctx->GetU64(0));
            // The slot is loaded before the branch; it becomes a0 of the second lookup on the
            // found path.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); // lw
            if (!firstFound)
            {
                ctx->SetS32(2, 0x12);
                // Mode 0x12 skips the creation sequence when the first lookup fails.
                if (ctx->GetU64(16) != (ctx->GetU64(2)))
                {
                    ctx->SetU64(31, 0x10B888);
                    ctx->SetS32(4, (int)(0xC));
                    // s0's mode value is overwritten with the result here; s6 already holds the
                    // only comparison still needed on this path.
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x10B894);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003DD5D8(ctx, ram);
                    // The new value is stored in the output slot, so the final sub_003DD740 call
                    // receives it as a0.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(16)); // sw
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x10B8AC);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // First link call: a0 = s1, a1 = the first word read through s3, a2 = the new
                    // value, a3 = 0.
                    sub_003DD740(ctx, ram);
                    ctx->SetU64(31, 0x10B8B4);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)(0x80));
                    ctx->SetS32(6, (int)(0x10));
                    ctx->SetU64(31, 0x10B8CC);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The result of sub_003BD250 goes in a0 with 0x80, 0x10 and zero in a3 and
                    // register 8.
                    sub_003BFC60(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x90))); // lw
                    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x10B8E0);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // sub_003079C8 gets the previous result, the word at object+0x90, the s3
                    // pointer and the mode flag from s6.
                    sub_003079C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x90))); // lw
                    ctx->SetU64(31, 0x10B8EC);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001DCF70(ctx, ram);
                    // The result of sub_001DCF70 is reduced to 0 or 1 with an unsigned less-than
                    // against zero. Example: 7 gives 1, 0 gives 0. The flag is stored at +0x48 of
                    // the result of sub_003079C8.
                    ctx->SetU64(2, ctx->GetU64(0) < (ctx->GetU64(2)) ? 1UL : 0UL);
                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x48), ctx->GetU32(2)); // sw
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x10B908);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); // lw
                    // Second link call: a0 = the slot value, a1 = the second word read through s3,
                    // a2 = the result of sub_003079C8, a3 = 0.
                    sub_003DD740(ctx, ram);
                }
            }
            else
            {
                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4), ctx->GetU32(0)); // sw
                ctx->SetU64(31, 0x10B920);
                // ORing 4 into sp gives sp+4, the slot read back below, only while bit 2 of sp is
                // clear.
                ctx->SetU64(6, ctx->GetU64(29) | (0x4UL));
                sub_003DD860(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool secondFound = ctx->GetU64(5) != (ctx->GetU64(0));
                // 0x11 is loaded for the mode test on the found path; the not-found path replaces
                // it with 0x12.
                ctx->SetS32(2, 0x11);
                if (secondFound)
                {
                    if (ctx->GetU64(16) != (ctx->GetU64(2)))
                    {
                        ctx->SetU64(31, 0x10B93C);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); // lw
                        // For modes other than 0x11, sub_003CC270 runs on the first lookup's
                        // value. Then +0x70 of the second value is zeroed, sub_003453A0(value, 3)
                        // is called if that value is non-zero, and the slot is cleared.
                        sub_003CC270(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4))); // lw
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x70), ctx->GetU32(0)); // sw
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4))); // lw
                        if (ctx->GetU64(4) != (ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 0x10B958);
                            ctx->SetS32(5, (int)(0x3));
                            sub_003453A0(ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4), ctx->GetU32(0)); // sw
                    }
                    else
                    {
                        ctx->SetU64(31, 0x10B968);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4))); // lw
                        // In mode 0x11, only sub_003452E0 runs, on the second lookup's value.
                        sub_003452E0(ctx, ram);
                    }
                }
                else
                {
                    ctx->SetS32(2, 0x12);
                    if (ctx->GetU64(16) != (ctx->GetU64(2)))
                    {
                        // s0 is reloaded from its save slot, so it holds the caller's value until
                        // the result of sub_003079C8 replaces it.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80)));
                        ctx->SetU64(31, 0x10B984);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, (int)(0x80));
                        ctx->SetS32(6, (int)(0x10));
                        ctx->SetU64(31, 0x10B99C);
                        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_003BFC60(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x90))); // lw
                        ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x10B9B0);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_003079C8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x90))); // lw
                        ctx->SetU64(31, 0x10B9BC);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_001DCF70(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) < (ctx->GetU64(2)) ? 1UL : 0UL);
                        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x48), ctx->GetU32(2)); // sw
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x10B9D8);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); // lw
                        // On this path the slot at sp still holds the first lookup's value, so
                        // that value, not a newly created one, becomes a0.
                        sub_003DD740(ctx, ram);
                    }
                }
            }
        }
        // The restore runs on every path, including the null-a1 early skip.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x10))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x90));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function: sub_0010BA00 @ 0x0010BA00
    /// </summary>
    public static void sub_0010BA00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns with nothing changed.
        if (RuntimeDispatcher.CheckEntry(0x0010BA00, ctx, ram)) return;
        // The 16-byte frame only preserves register 31, which the call to sub_0010BAC8 overwrites.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x10));
        // a1 points to the head pointer of the outer list, and a2 walks the outer nodes.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); // lw
        bool listEmpty = ctx->GetU64(6) == (ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        if (!listEmpty)
        {
            // Each outer node's word at +0x1C is a record whose first word heads an inner list.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x1C))); // lw
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw
                // An inner list whose head is null is skipped.
                if (ctx->GetU64(3) != (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))); // lw
                    while (true)
                    {
                        // The word at +0x70 of each inner node's record (the node's +0x1C word) is
                        // cleared. Example: outer A with inner X→Y, and outer B with an empty
                        // inner list, clears the words only in the records of X and Y.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x70), ctx->GetU32(0)); // sw
                        // Inner and outer nodes are both linked through their word at +0x10, and a
                        // null link ends the walk.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x10))); // lw
                        if (ctx->GetU64(3) == (ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))); // lw
                    }
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x10))); // lw
                if (ctx->GetU64(6) == (ctx->GetU64(0))) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x1C))); // lw
            }
        }
        ctx->SetU64(31, 0x10BA54);
        // sub_0010BAC8 receives a0 and a1 exactly as this method got them, since neither register
        // is written here.
        sub_0010BAC8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function: sub_0010BA60 @ 0x0010BA60
    /// </summary>
    public static void sub_0010BA60(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns with nothing changed.
        if (RuntimeDispatcher.CheckEntry(0x0010BA60, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x10));
        // The walk has the same shape as sub_0010BA00: the outer list starts at the pointer in a1,
        // and both levels are linked at +0x10, with records at +0x1C.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); // lw
        bool listEmpty = ctx->GetU64(6) == (ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd
        if (!listEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x1C))); // lw
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw
                if (ctx->GetU64(3) != (ctx->GetU64(0)))
                {
                    // a3 holds the value 1 stored below. If any inner list was non-empty, a3 is
                    // still 1 when sub_0010BAC8 is called; otherwise it keeps the caller's value.
                    ctx->SetS32(7, (int)(0x1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))); // lw
                    while (true)
                    {
                        // Unlike sub_0010BA00, each inner record gets +0x74 cleared and +0x70 set
                        // to 1, not cleared.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x74), ctx->GetU32(0)); // sw
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x70), ctx->GetU32(7)); // sw
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x10))); // lw
                        if (ctx->GetU64(3) == (ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))); // lw
                    }
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x10))); // lw
                if (ctx->GetU64(6) == (ctx->GetU64(0))) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x1C))); // lw
            }
        }
        ctx->SetU64(31, 0x10BABC);
        // sub_0010BAC8 runs after the walk with the caller's a0 and a1 unchanged.
        sub_0010BAC8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
