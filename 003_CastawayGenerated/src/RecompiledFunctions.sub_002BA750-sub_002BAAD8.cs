/*
 * Each method runs one routine of the emulated MIPS program against a CpuContext register file and
 * the flat RAM buffer, using the MIPS register roles the bodies rely on: 29 is the stack pointer,
 * 31 the return address, 4 to 7 carry arguments, 2 carries a result and 0 reads as zero. Every
 * method first asks RuntimeDispatcher.CheckEntry whether to skip its body, and every path ends by
 * passing register 31 to RuntimeDispatcher.OnReturn. sub_002BA750 and sub_002BA808 save
 * callee-saved registers in a stack frame, make direct calls and write fields of structures passed
 * by pointer. Five methods share one shape: they resolve a function address and an adjusted object
 * pointer from a small record and jump through RuntimeDispatcher.CallIndirect, while sub_002BA8F0
 * only returns.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each function is a faithful C# translation of PS2 MIPS code.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the pointer from register 4 in 17, register 5 in 16 and register 6 in 18 so they
    /// survive the calls below. It runs up to three sub_0047C808 checks and acts on whether each
    /// leaves zero in register 2.
    /// </summary>
    public static unsafe void sub_002BA750(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the stack adjustment,
        // so nothing is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x002BA750, ctx, ram)) return;
        // The 64-byte frame holds ra at sp+0, register 18 at +16, 17 at +32 and 16 at +48. Whole
        // 128-bit values are saved with GetVec so upper bits survive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0 is the move idiom: it copies register 4 unchanged.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 31 is set to the point after each call site before the direct call, which is
        // the value a callee hands to OnReturn.
        ctx->SetU64(31, 0x002BA77C);
        // The two steps build 5046272 - 24592 = 5021680 as the first argument, while register 5
        // still holds the caller's second argument.
        ctx->SetS32(4, ctx->GetS32(4) + -24592);
        sub_0047C808(ctx, ram);
        // A zero result takes the short path, which only inspects the word at structure+368.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 368));
            bool hasValue = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (!hasValue)
            {
                // Only when the +368 word is zero is the word at 5308416 + 20240 = 5328656 tested.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20240));
                bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, 26);
                // The value 26 is written to the word at 4784128 + 10504 = 4794632 only when that
                // word at 5328656 is nonzero.
                if (!isZero)
                {
                    ctx->SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
                }
            }
        }
        else
        {
            // A nonzero first result leads to a second check with 5046272 - 24560 = 5021712 and
            // the saved second argument.
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002BA7B8);
            ctx->SetS32(4, ctx->GetS32(4) + -24560);
            sub_0047C808(ctx, ram);
            bool matched = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            // If the second check returns zero the method just restores register 16 and returns.
            if (!matched)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BA7CC);
                // The third check uses 5046272 - 24576 = 5021696 with the same second argument.
                ctx->SetS32(4, ctx->GetS32(4) + -24576);
                sub_0047C808(ctx, ram);
                bool mismatched = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                // Only a zero third result runs the two calls: sub_003E0188 with the saved third
                // argument, then sub_0029A7F0 with the structure pointer, that call's result and
                // 1.
                if (!mismatched)
                {
                    ctx->SetU64(31, 0x002BA7DC);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003E0188(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BA7EC);
                    ctx->SetS32(6, 1);
                    sub_0029A7F0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
        }
        // The epilogue restores 17, 18 and ra and releases the 64-byte frame in the reverse layout
        // of the prologue.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a target structure in register 4 (kept in 16) and a source structure in register 5
    /// (kept in 17). It turns a signed halfword at source+172 into a code at target+152, may call
    /// sub_0027A1D0 with a table entry chosen by that code, and stores the result of sub_001DD550
    /// at target+156.
    /// </summary>
    public static unsafe void sub_002BA808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA808, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 2);
        // The raw sign-extended halfword is stored first and then overwritten on every branch
        // below.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 172));
        bool isTwo = ctx->GetU64(3) == ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(3));
        // The mapping is 2 to 1, 1 to 0, 4 to 2, 5 to 3, and every other value, including 0, 3,
        // negatives and 6 and up, to 4.
        if (isTwo)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(2));
        }
        else
        {
            // A signed compare splits values below three from three and above. Register 2 is
            // reused as the compare constant and then as the value to store.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)3 ? 1 : 0));
            bool notBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!notBelowThree)
            {
                bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 4);
                if (isOne)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(2));
                }
            }
            else
            {
                ctx->SetS32(2, 4);
                bool isFour = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 5);
                if (isFour)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(4));
                }
                else
                {
                    bool isFive = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 4);
                    if (isFive)
                    {
                        ctx->SetS32(2, 3);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(2));
                }
            }
        }
        // The code is reloaded from memory, and code 4 skips the table call altogether.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
        ctx->SetS32(2, 4);
        bool isFourState = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 5046272);
        if (!isFourState)
        {
            // The code times 4 indexes a word table at 5046272 - 5600 = 5040672. For example, code
            // 2 gives 8, so the entry is read from 5040680.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -5600);
            ctx->SetS32(4, 5046272);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(5, ctx->GetS32(4) + -23456);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The call runs only when both the word at target+0 and the word at target+28 are
            // nonzero.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // The arguments are the +28 word, 5046272 - 23456 = 5022816, the table entry
                    // and the +124 word, with register 8 cleared to zero.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                    ctx->SetU64(31, 0x002BA8D0);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
        }
        // This runs on every path: the word at source+24 goes to sub_001DD550 and its register 2
        // result is stored at target+156.
        ctx->SetU64(31, 0x002BA8D8);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
        sub_001DD550(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns right after the entry check, with no frame and no register changes.
    /// </summary>
    public static unsafe void sub_002BA8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA8F0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The record pointer arrives in register 4 and is kept in 6. The record holds a signed
    /// halfword adjustment at +0, a signed index at +2, a halfword offset or function address at +4
    /// and a base pointer at +8. Example: index 3, offset 12 and base B give the table T as the
    /// word at B+12. Then 3 &lt;&lt; 3 = 24, so the eight bytes T+16 to T+23 are read. The function
    /// is the word at T+20, and register 4 becomes B plus the halfword at T+16 plus the record's +0
    /// halfword. Registers 5 and above 8 pass through to the callee.
    /// </summary>
    public static unsafe void sub_002BA8F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA8F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // A negative index means the record's +4 word is already the function address and no table
        // is read.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Offsets 4294967295 and 4294967288 act as -1 and -8 on the 32-bit address. The
            // Left/Right pair reads the possibly unaligned doubleword just below the computed
            // entry, so index 0 reads the eight bytes just below T.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            // The doubleword is copied to sp+0 to sp+7 so its halves can be read with plain
            // aligned loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        }

        // Register 7 is unchanged since the first test, so this branch always pairs with the one
        // above.
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // With no table entry, the adjustment is just the record's +0 halfword.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        // Register 4 becomes the base plus the adjustment, giving the object pointer the callee
        // receives.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        uint callAddr24332 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x002BA960);
        // Register 2 is not touched after the call, so the callee's result reaches this routine's
        // caller as is.
        RuntimeDispatcher.CallIndirect(callAddr24332, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works the same as sub_002BA8F8, except the record is held in register 7, the index in 8 and
    /// the base in 9. Registers 5 and 6 therefore reach the callee unchanged.
    /// </summary>
    public static unsafe void sub_002BA970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA970, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
        if (ctx->GetS64(8) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // This is the same unaligned doubleword fetch as in sub_002BA8F8: the eight bytes
            // ending just below table + index × 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        }

        if (ctx->GetS64(8) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        // The adjusted object pointer goes in register 4, and the function address from register 3
        // is the call target.
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        uint callAddr24388 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x002BA9D8);
        RuntimeDispatcher.CallIndirect(callAddr24388, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same registers and record layout as sub_002BA8F8. Only the entry address and the
    /// return point differ.
    /// </summary>
    public static unsafe void sub_002BA9E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BA9E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // For a negative index the +4 word is called directly and the +8 word is the base.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        }

        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        uint callAddr24444 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x002BAA50);
        RuntimeDispatcher.CallIndirect(callAddr24444, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The record is kept in register 5, the index in 6 and the base in 7. The callee therefore
    /// receives the record pointer in register 5 instead of the caller's second argument.
    /// </summary>
    public static unsafe void sub_002BAA60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BAA60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        if (ctx->GetS64(6) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        }

        if (ctx->GetS64(6) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            // For a negative index the adjustment is only the record's +0 halfword, copied from
            // register 4.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        uint callAddr24500 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x002BAAC8);
        RuntimeDispatcher.CallIndirect(callAddr24500, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same registers and record layout as sub_002BA8F8, including the pass-through of
    /// register 5 to the callee.
    /// </summary>
    public static unsafe void sub_002BAAD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BAAD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        }

        if (ctx->GetS64(7) >= 0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        // The base plus the adjustment becomes register 4 before the indirect call through the
        // address in register 3.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        uint callAddr24556 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x002BAB40);
        RuntimeDispatcher.CallIndirect(callAddr24556, ctx, ram);
        // Only ra was saved, so the epilogue restores it and releases the 32-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
