/*
 * Emulates a run of small MIPS routines that work on the shared CpuContext register file and
 * emulated RAM through Ps2Memory. Arguments arrive in registers 4 to 7 and results leave in
 * register 2 or FPU register 0. Register 29 serves as the stack pointer and register 31 as the
 * return address. Each routine first lets RuntimeDispatcher.CheckEntry decide whether to skip the
 * body, and most end by passing register 31 to RuntimeDispatcher.OnReturn. Routines that call
 * others open a stack frame, save register 31, set it to the address after the call, and restore
 * both afterwards, while two entry points only adjust register 29 and run straight into the next
 * routine.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>func_001215B8 @ 0x001215B8</summary>
    public static void sub_001215B8(CpuContext* ctx, byte* ram)
    {
        // Clears the words at the addresses in registers 6, 7 and 8, then fills them with three
        // consecutive numbers chosen by register 5: 0 gives 40,41,42; 1 gives 4,5,6; 2 gives
        // 48,49,50; 3 gives 8,9,10. Any other value returns with all three words left at zero.
        if (RuntimeDispatcher.CheckEntry(0x001215B8, ctx, ram)) return;
        // The three clearing stores come before any test, so the early-return paths for unmatched
        // values leave zeros in all three words.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(6), (ctx)->GetU32(0));
        (ctx)->SetS32(2, /* li */ 1);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7), (ctx)->GetU32(0));
        // Register 2 was just loaded with 1, so this tests whether register 5 equals 1 across all
        // 64 bits.
        var _isOne = (ctx)->GetU64(5) == (ctx)->GetU64(2);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(8), (ctx)->GetU32(0));
        if (_isOne)
        {
            (ctx)->SetS32(2, /* li */ 4);
            (ctx)->SetS32(4, /* li */ 5);
            // Input 1: register 2 (4) goes to the first word, and registers 4 (5) and 3 (6) reach
            // the second and third words at the shared tail.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(6), (ctx)->GetU32(2));
            (ctx)->SetS32(3, /* li */ 6);
        }
        else
        {
            (ctx)->SetU64(2, /* slt */ ((ctx)->GetS64(5) < 2) ? 1u : 0u);
            // Register 2 is nonzero when register 5 is below 2 as a signed value, so this branch
            // handles 0 and every negative input.
            if ((ctx)->GetU64(2) != (ctx)->GetU64(0))
            {
                var _isZero = (ctx)->GetU64(5) == (ctx)->GetU64(0);
                (ctx)->SetS32(2, /* li */ 40);
                // Negative inputs leave here with register 2 set to 40 and the three words still
                // zero.
                if (!_isZero)
                {
                    RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
                }
                (ctx)->SetS32(4, /* li */ 41);
                // Input 0: the first word gets 40, while registers 4 and 3 carry 41 and 42 to the
                // stores at the end.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(6), (ctx)->GetU32(2));
                (ctx)->SetS32(3, /* li */ 42);
            }
            else
            {
                (ctx)->SetS32(2, /* li */ 2);
                // Register 2 holds 2 for this test and is reloaded with 3 right after, so the next
                // comparison can test for 3.
                var _isTwo = (ctx)->GetU64(5) == (ctx)->GetU64(2);
                (ctx)->SetS32(2, /* li */ 3);
                if (_isTwo)
                {
                    (ctx)->SetS32(2, /* li */ 48);
                    (ctx)->SetS32(4, /* li */ 49);
                    // Input 2: the words become 48, 49 and 50.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(6), (ctx)->GetU32(2));
                    (ctx)->SetS32(3, /* li */ 50);
                }
                else
                {
                    var _isThree = (ctx)->GetU64(5) == (ctx)->GetU64(2);
                    (ctx)->SetS32(2, /* li */ 8);
                    // Values above 3 return here with register 2 set to 8 and the words still
                    // zero.
                    if (!_isThree)
                    {
                        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
                    }
                    (ctx)->SetS32(4, /* li */ 9);
                    // Input 3: the words become 8, 9 and 10.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(6), (ctx)->GetU32(2));
                    (ctx)->SetS32(3, /* li */ 10);
                }
            }
        }
        // Shared tail for the four matched inputs, where register 4 supplies the second word and
        // register 3 the third. Example: input 2 writes 49 to the address in register 7 and 50 to
        // the address in register 8.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7), (ctx)->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(8), (ctx)->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121650 @ 0x00121650</summary>
    public static void sub_00121650(CpuContext* ctx, byte* ram)
    {
        // Reads the pointer at offset 148 of the object in register 4, then loads the word at
        // offset 968 of that pointer's target into register 3. It then calls sub_003F32E8 with
        // register 4 set to the pointer plus 924, register 5 set to 2048, and register 6 set to a
        // fixed address built from a base constant plus 31088.
        if (RuntimeDispatcher.CheckEntry(0x00121650, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -16);
        // Register 31 is saved because the call below overwrites it with the return address, and
        // it is restored from the same stack slot before returning.
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 968));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetS32(6, (int)(5963776u));
        (ctx)->SetS32(6, (ctx)->GetS32(6) + 31088);
        (ctx)->SetS32(5, /* li */ 2048);
        (ctx)->SetU64(31, 0x00121678);
        (ctx)->SetS32(4, (ctx)->GetS32(4) + 924);
        // Register 31 was set to 0x00121678 just before, so the callee returns with that address
        // in register 31.
        sub_003F32E8(ctx, ram);
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        // The 16-byte frame is released only after register 31 is reloaded, since the reload reads
        // from the frame's base.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121688 @ 0x00121688</summary>
    public static void sub_00121688(CpuContext* ctx, byte* ram)
    {
        // Swaps registers 5 and 6 through register 7, which ends up holding the old register 5. It
        // loads the word at offset 968 of the pointer at offset 148 into register 2, then calls
        // sub_00403E60 with register 4 set to that pointer plus 924. Example: with 5=A and 6=B on
        // entry, the callee sees 5=B, 6=A and 7=A.
        if (RuntimeDispatcher.CheckEntry(0x00121688, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -16);
        (ctx)->SetU64(7, (ctx)->GetU64(5) + (ctx)->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetU64(5, (ctx)->GetU64(6) + (ctx)->GetU64(0));
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 968));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetU64(6, (ctx)->GetU64(7) + (ctx)->GetU64(0));
        (ctx)->SetU64(31, 0x001216B0);
        (ctx)->SetS32(4, (ctx)->GetS32(4) + 924);
        sub_00403E60(ctx, ram);
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001216C0 @ 0x001216C0</summary>
    public static void sub_001216C0(CpuContext* ctx, byte* ram)
    {
        // Performs the same argument shuffle and pointer loads as sub_00121688, but calls
        // sub_003F32E8 instead. Registers 5 and 6 are exchanged, register 7 keeps the old register
        // 5, and register 4 becomes the pointer at offset 148 plus 924.
        if (RuntimeDispatcher.CheckEntry(0x001216C0, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -16);
        (ctx)->SetU64(7, (ctx)->GetU64(5) + (ctx)->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetU64(5, (ctx)->GetU64(6) + (ctx)->GetU64(0));
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 968));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetU64(6, (ctx)->GetU64(7) + (ctx)->GetU64(0));
        (ctx)->SetU64(31, 0x001216E8);
        (ctx)->SetS32(4, (ctx)->GetS32(4) + 924);
        // Register 31 holds 0x001216E8 going in, so the callee returns into this frame, which then
        // restores the saved value.
        sub_003F32E8(ctx, ram);
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001216F8 @ 0x001216F8</summary>
    public static void sub_001216F8(CpuContext* ctx, byte* ram)
    {
        // Releases 64 bytes of stack and continues directly in sub_00121700 without its own
        // return, leaving sub_00121700 to return through register 31.
        if (RuntimeDispatcher.CheckEntry(0x001216F8, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 64);
        sub_00121700(ctx, ram);
    }

    /// <summary>func_00121700 @ 0x00121700</summary>
    public static void sub_00121700(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00403E60 with register 4 replaced by the pointer at offset 148 of the incoming
        // object plus 924, and register 6 set to a fixed address at base plus 31552. Register 5
        // passes through unchanged.
        if (RuntimeDispatcher.CheckEntry(0x00121700, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -16);
        (ctx)->SetS32(6, (int)(5963776u));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetS32(6, (ctx)->GetS32(6) + 31552);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 148));
        (ctx)->SetU64(31, 0x0012171C);
        (ctx)->SetS32(4, (ctx)->GetS32(4) + 924);
        sub_00403E60(ctx, ram);
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121728 @ 0x00121728</summary>
    public static void sub_00121728(CpuContext* ctx, byte* ram)
    {
        // Selects a 32-bit value for FPU register 0 from an index in register 5. Indices of 10 or
        // more keep the default, which is read from a fixed base plus 31016. Smaller indices read
        // a code address from a ten-entry word table and branch on it, with each case loading from
        // a fixed address, from offset 340 or 344 of the incoming object, or loading zero bits.
        if (RuntimeDispatcher.CheckEntry(0x00121728, ctx, ram)) return;
        (ctx)->SetS32(3, (int)(4849664u));
        (ctx)->SetU64(6, (ctx)->GetU64(4) + (ctx)->GetU64(0));
        (ctx)->SetU64(7, (ctx)->GetU64(3) + (ctx)->GetU64(0));
        (ctx)->SetU64(2, /* sltiu */ ((ctx)->GetU64(5) < (ulong)((long)(int)(10u))) ? 1u : 0u);
        var _cond = (ctx)->GetU64(2) == (ctx)->GetU64(0);
        (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 31016));
        if (!(_cond))
        {
            (ctx)->SetS32(2, (int)(4915200u));
            (ctx)->SetS32(3, /* sll */ (int)((ctx)->GetU32(5) << 2));
            (ctx)->SetS32(2, (ctx)->GetS32(2) + -29424);
            (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
            (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3)));
            // The table starts at a base constant minus 29424 and is indexed by register 5 times
            // 4, so index 3 reads the word at byte offset 12.
            switch ((ctx)->GetU32(4))
            {
                // Reloads the same default value through register 7, which has kept the base since
                // entry.
                case 0x0012175C:
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(7) + 31016));
                    break;
                case 0x00121764:
                    (ctx)->SetS32(2, (int)(4849664u));
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 30936));
                    break;
                // Register 6 kept the original register 4, the object pointer, because register 4
                // was overwritten by the table load.
                case 0x00121770:
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(6) + 340));
                    break;
                case 0x00121778:
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(6) + 344));
                    break;
                case 0x00121780:
                    (ctx)->SetS32(2, (int)(4849664u));
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 31020));
                    break;
                case 0x0012178C:
                    (ctx)->SetS32(2, (int)(4849664u));
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 30932));
                    break;
                // Copies register 0 into FPU register 0, giving an all-zero bit pattern.
                case 0x00121798:
                    (ctx)->SetFpuBits(0, (ctx)->GetU32(0));
                    break;
                case 0x001217A4:
                    (ctx)->SetS32(2, (int)(4849664u));
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 30948));
                    break;
                // A table word that matches no listed case is passed to JumpIndirect, and this
                // routine then returns without its own OnReturn.
                default: RuntimeDispatcher.JumpIndirect((ctx)->GetU32(4), ctx, ram); return;
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001217B8 @ 0x001217B8</summary>
    public static void sub_001217B8(CpuContext* ctx, byte* ram)
    {
        // Returns at once with no register changes.
        if (RuntimeDispatcher.CheckEntry(0x001217B8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001217C0 @ 0x001217C0</summary>
    public static void sub_001217C0(CpuContext* ctx, byte* ram)
    {
        // Builds a 32-bit pattern in register 1 by ORing a small immediate into a constant, then
        // moves the raw bits into FPU register 0 without conversion.
        if (RuntimeDispatcher.CheckEntry(0x001217C0, ctx, ram)) return;
        (ctx)->SetS32(1, /* li */ 1039663104);
        (ctx)->SetU64(1, (ctx)->GetU64(1) | (ulong)((long)(int)(20972u)));
        (ctx)->SetFpuBits(0, (ctx)->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001217D8 @ 0x001217D8</summary>
    public static void sub_001217D8(CpuContext* ctx, byte* ram)
    {
        // Sets register 2 to zero by adding register 0 to itself, since register 0 reads as zero
        // under the MIPS convention.
        if (RuntimeDispatcher.CheckEntry(0x001217D8, ctx, ram)) return;
        (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001217E0 @ 0x001217E0</summary>
    public static void sub_001217E0(CpuContext* ctx, byte* ram)
    {
        // Returns at once with no register changes.
        if (RuntimeDispatcher.CheckEntry(0x001217E0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_001217E8 @ 0x001217E8</summary>
    public static void sub_001217E8(CpuContext* ctx, byte* ram)
    {
        // Loads the same bit pattern into FPU register 0 as sub_001217C0.
        if (RuntimeDispatcher.CheckEntry(0x001217E8, ctx, ram)) return;
        (ctx)->SetS32(1, /* li */ 1039663104);
        (ctx)->SetU64(1, (ctx)->GetU64(1) | (ulong)((long)(int)(20972u)));
        (ctx)->SetFpuBits(0, (ctx)->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121800 @ 0x00121800</summary>
    public static void sub_00121800(CpuContext* ctx, byte* ram)
    {
        // Moves a fixed bit pattern into FPU register 0 without conversion.
        if (RuntimeDispatcher.CheckEntry(0x00121800, ctx, ram)) return;
        (ctx)->SetS32(1, /* li */ 1073741824);
        (ctx)->SetFpuBits(0, (ctx)->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121810 @ 0x00121810</summary>
    public static void sub_00121810(CpuContext* ctx, byte* ram)
    {
        // Sets register 2 to zero, as sub_001217D8 does.
        if (RuntimeDispatcher.CheckEntry(0x00121810, ctx, ram)) return;
        (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121818 @ 0x00121818</summary>
    public static void sub_00121818(CpuContext* ctx, byte* ram)
    {
        // Releases 16 bytes of stack and continues directly in sub_00121820, which performs the
        // return.
        if (RuntimeDispatcher.CheckEntry(0x00121818, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        sub_00121820(ctx, ram);
    }

    /// <summary>func_00121820 @ 0x00121820</summary>
    public static void sub_00121820(CpuContext* ctx, byte* ram)
    {
        // Returns in register 2 a word cached at offset 7888 from a fixed base. When the cached
        // word is zero, it calls sub_003C03B0 with register 4 = 1, stores the result in the cache,
        // and reloads it. A nonzero cache skips the call, while a zero result leaves the cache
        // empty so the next call tries again.
        if (RuntimeDispatcher.CheckEntry(0x00121820, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -32);
        // Register 16 is saved in full (128 bits) because it holds the base address across the
        // call, and the caller's value is restored on both paths.
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16, (ctx)->GetVec(16));
        (ctx)->SetS32(16, (int)(4784128u));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 7888));
        if ((ctx)->GetU64(2) != (ctx)->GetU64(0))
        {
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
        }
        else
        {
            (ctx)->SetU64(31, 0x00121844);
            (ctx)->SetS32(4, /* li */ 1);
            sub_003C03B0(ctx, ram);
            // Stores the callee's result in the cache slot; the reload that follows returns the
            // same word in register 2.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 7888, (ctx)->GetU32(2));
            (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 7888));
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
        }
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121868 @ 0x00121868</summary>
    public static void sub_00121868(CpuContext* ctx, byte* ram)
    {
        // Writes a fixed address (base plus 31488) into the first word of the object in register
        // 4. Only when bit 0 of register 5 is set does it call sub_003C0480, with the same object
        // in register 4 and register 5 reduced to 1.
        if (RuntimeDispatcher.CheckEntry(0x00121868, ctx, ram)) return;
        (ctx)->SetS32(2, (int)(4849664u));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -16);
        (ctx)->SetS32(2, (ctx)->GetS32(2) + 31488);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
        (ctx)->SetU64(5, (ctx)->GetU64(5) & (ulong)((long)(int)(1u)));
        var _cond = (ctx)->GetU64(5) == (ctx)->GetU64(0);
        // The store runs before the test result is used, so the first word is set whether or not
        // the call happens.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4), (ctx)->GetU32(2));
        if (!(_cond))
        {
            (ctx)->SetU64(31, 0x0012188C);
            sub_003C0480(ctx, ram);
        }
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }

    /// <summary>func_00121898 @ 0x00121898</summary>
    public static void sub_00121898(CpuContext* ctx, byte* ram)
    {
        // Initialises the object in register 4 and returns its address in register 2. It builds a
        // 12-byte zero block on the stack, copies it into offsets 12–23 and 40–51, and writes -1
        // to offsets 28 and 84. It also zeros offsets 0, 24, 32, 36 and 52 through 92 apart from
        // 84, stores a fixed address at offset 96, and leaves offsets 4 and 8 untouched. No call
        // is made, so register 31 is not saved.
        if (RuntimeDispatcher.CheckEntry(0x00121898, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + -16);
        (ctx)->SetS32(3, (int)(4915200u));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8, (ctx)->GetU32(0));
        (ctx)->SetS32(3, (ctx)->GetS32(3) + -30008);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 4, (ctx)->GetU32(0));
        (ctx)->SetS32(5, /* li */ -1);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(0));
        (ctx)->SetU64(2, (ctx)->GetU64(4) + (ctx)->GetU64(0));
        // This store must come before the doubleword load below, which overwrites register 3.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 96, (ctx)->GetU32(3));
        // The left/right pair loads the 8 bytes at the stack pointer into register 3 whatever
        // their alignment; together with the word at stack offset 8, it reads the whole 12-byte
        // block.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx)->GetU32(29));
        (ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8));
        // The left/right store writes those 8 bytes to offsets 12–19, and the next word store
        // covers offsets 20–23.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx)->GetU32(4) + 19);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx)->GetU32(4) + 12);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 20, (ctx)->GetU32(6));
        // The stack block is cleared again before the second copy, so the copy to offsets 40–51
        // also reads zeros.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 4, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 24, (ctx)->GetU32(0));
        // Register 5 holds -1, which is also written at offset 84.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 28, (ctx)->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 32, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 36, (ctx)->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx)->GetU32(29));
        (ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx)->GetU32(4) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx)->GetU32(4) + 40);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 48, (ctx)->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 84, (ctx)->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 92, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 88, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 52, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 56, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 60, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 64, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 68, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 72, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 76, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 80, (ctx)->GetU32(0));
        // Offset 0 is cleared last, and register 2 already holds the object pointer for the
        // caller.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4), (ctx)->GetU32(0));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 16);
        // The frame held only the temporary block, so releasing it needs no register restores.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31)); return;
    }
}
