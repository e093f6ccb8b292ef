/*
 * Routines that each act on a shared register context and a flat RAM block, following a MIPS-style
 * convention: register 29 is the stack pointer, 31 the return address, 0 reads as zero, 4 to 6
 * carry arguments and 2 carries a result. Seven of them perform the same dispatch: register 4
 * points to a record read at offsets 0, 2, 4 and 8, whose signed halfword at +2 chooses between a
 * function address stored in the record and one fetched from an 8-byte table slot, and the target
 * is then called with register 4 rebased by a halfword adjustment. One routine runs one or two
 * queries through sub_0047C808 and, depending on which results are zero, calls two further
 * routines or stores a constant to a fixed RAM word. Two routines only return, one leaving 9 in
 * register 2. Every routine first asks RuntimeDispatcher.CheckEntry whether to skip its body and
 * ends by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static recompiled functions. One per PS2 function.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls the function described by the record at register 4. This variant overwrites registers
    /// 5 to 7 with temporaries, so the target gets nothing from the caller in them.
    /// </summary>
    public static unsafe void sub_002F9798(CpuContext* ctx, byte* ram)
    {
        // 3119000 is this routine's own address in decimal (0x2F9798). When CheckEntry returns
        // true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(3119000u, ctx, ram)) return;

        // Opens a 32-byte frame. Bytes 0 to 7 hold the copied table slot, and bytes 16 to 23 hold
        // the saved return address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Register 5 keeps the record pointer because register 4 is later reused for the rebased
        // pointer passed to the target.
        ctx->SetU64(5, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        // The return address must be saved here because register 31 is overwritten with the resume
        // address before the indirect call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The signed halfword at record+2 picks the path. A negative value means the function
        // address sits at record+4; zero or positive means it indexes a table. The short cast
        // makes 0xFFFF read as -1.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        bool indexNegative = ctx->GetS64(6) < 0;
        // The word at record+8 is the base pointer. Both paths add their adjustment to it, and the
        // table path also reads the table pointer from inside it.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (!indexNegative)
        {
            // On this path the halfword at record+4 is the byte offset within the base where the
            // table pointer is stored.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            // Each slot is 8 bytes, so the index is scaled by 8; for example, index 3 gives 24.
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(6)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The left/right pair reads the 8 bytes from slot-8 to slot-1, which is the slot just
            // before table+index*8. So index 1 reads the table's first 8 bytes, and with table T
            // and index 3 it reads T+16 to T+23. The pair works whether or not that address is
            // 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            // Copies the slot into stack bytes 0 to 7 so its parts can be read separately as a
            // halfword at 0 and a word at 4.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The word at slot+4 is the target function address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // With a negative index, the function address is the word at record+4 itself, and no
            // table is read.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }
        // Register 6 has not changed since the first test, so this takes the same branch as
        // before.
        indexNegative = ctx->GetS64(6) < 0;
        // The signed halfword at record+0 is the adjustment used on both paths.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!indexNegative)
        {
            // On the table path, the slot's first halfword is added to the record's adjustment;
            // for example, slot 8 and record -4 give 4.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            // On the direct path, the adjustment is the record's halfword alone.
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119104 is 104 bytes past the entry address, a point inside this routine that follows
        // the call.
        ctx->SetU64(31, 3119104ul);
        // Register 4 becomes base plus adjustment; for example, base 0x1000 with adjustment 4
        // gives 0x1004.
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // Reloads the return address saved at frame+16. Adding 32 back assumes the target left
        // register 29 as it found it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // Register 2 is not touched after the call, so whatever the target left there is what this
        // routine returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same record-driven dispatch as sub_002F9798, but keeps the record in register 6
    /// and uses registers 7 and 8 as temporaries, so register 5 reaches the target unchanged as a
    /// second argument.
    /// </summary>
    public static unsafe void sub_002F9810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119120u, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool indexNegative = ctx->GetS64(7) < 0;
        // Register 8 holds the base from record+8, which is added to both the table offset and the
        // final adjustment.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(7)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // This reads the 8-byte slot just before table+index*8, as in sub_002F9798.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119224 is 104 past the entry address 3119120.
        ctx->SetU64(31, 3119224ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes three arguments and moves them into registers 18, 16 and 17 so they survive the calls
    /// it makes. It then queries sub_0047C808 with a fixed address and the second argument. A zero
    /// result leads to sub_003D6C98 and then sub_002ECC90 with the first argument. A nonzero result
    /// leads to a second query, and if that one returns zero, the word at 4794632 is set to 26.
    /// </summary>
    public static unsafe void sub_002F9888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119240u, ctx, ram)) return;

        // Opens an 80-byte frame. Stack word 0 is an out-value slot, the return address is at 16,
        // and registers 18, 17 and 16 are saved at 32, 48 and 64.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // Saves all 128 bits of register 18 before it is overwritten with the first argument; the
        // same is done for registers 16 and 17 below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Keeps the second argument in register 16 so it can be passed again to the second query.
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)(ctx->GetU64(0)));
        // Register 4 is built in two steps, 5046272 + 19120 = 5065392. Register 5 still holds the
        // second argument for the query.
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, 3119284ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 19120));
        sub_0047C808(ctx, ram);
        // Only whether register 2 is zero matters; firstFound is true for any nonzero result.
        bool firstFound = !(ctx->GetU64(2) == ctx->GetU64(0));
        // This sets the upper part of the second query's address before the branch; the zero path
        // overwrites register 4 before using it.
        ctx->SetS32(4, 5046272);
        if (!firstFound)
        {
            // On a zero result, calls sub_003D6C98 with the third argument, 5046272 + 18784 =
            // 5065056, and a pointer to stack word 0.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 18784));
            ctx->SetU64(6, ctx->GetU64(29) + (ulong)(ctx->GetU64(0)));
            ctx->SetU64(31, 3119316ul);
            // The word is zeroed first, so if sub_003D6C98 does not write it, 0 is what gets
            // passed on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            sub_003D6C98(ctx, ram);
            // That word becomes the second argument of sub_002ECC90, with the first argument in
            // register 4 and 1 in register 6.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
            ctx->SetU64(31, 3119332ul);
            ctx->SetS32(6, 1);
            sub_002ECC90(ctx, ram);
            // Each branch restores register 16 only after its last use of the second argument.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            // On a nonzero result, runs a second query with 5046272 + 19136 = 5065408 and the
            // second argument reloaded from register 16.
            ctx->SetU64(5, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
            ctx->SetU64(31, 3119352ul);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19136));
            sub_0047C808(ctx, ram);
            bool secondFound = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // When the second query returns zero, the word at 4784128 + 10504 = 4794632 is set to
            // 26; otherwise nothing more happens.
            if (!secondFound)
            {
                ctx->SetS32(3, 26);
                ctx->SetS32(2, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
            }
        }
        // Restores registers 17 and 18, the return address and the 80-byte frame, undoing the
        // prologue.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check and returns.
    /// </summary>
    public static unsafe void sub_002F9920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119392u, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 9 in register 2 without touching memory or the stack.
    /// </summary>
    public static unsafe void sub_002F9928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119400u, ctx, ram)) return;

        ctx->SetS32(2, 9);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_002F9810, using the same registers, so register 5 passes
    /// through to the target.
    /// </summary>
    public static unsafe void sub_002F9930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119408u, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // For example, index 2 gives 16, so the copied slot covers table+8 to table+15.
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(7)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119512 is 104 past the entry address 3119408.
        ctx->SetU64(31, 3119512ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch, but keeps the record in register 7 and uses registers 8 and 9 as
    /// temporaries, so both registers 5 and 6 pass through to the target untouched.
    /// </summary>
    public static unsafe void sub_002F99A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119528u, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(7, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
        bool indexNegative = ctx->GetS64(8) < 0;
        // Register 9 holds the base from record+8.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(8)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        indexNegative = ctx->GetS64(8) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!indexNegative)
        {
            // On the table path, the adjustment is the slot's halfword plus the record's halfword
            // at +0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119632 is 104 past the entry address 3119528.
        ctx->SetU64(31, 3119632ul);
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_002F9810, with the record in register 6, so register 5
    /// reaches the target unchanged.
    /// </summary>
    public static unsafe void sub_002F9A20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119648u, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(7)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The 8 bytes read are the slot just before table+index*8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119752 is 104 past the entry address 3119648.
        ctx->SetU64(31, 3119752ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same registers as sub_002F9798: the record is in 5 and the temporaries are in 6 and
    /// 7, so register 5 is not passed through.
    /// </summary>
    public static unsafe void sub_002F9A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119768u, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(5, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        bool indexNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(6)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // With a negative index, the target is the word at record+4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }
        indexNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119872 is 104 past the entry address 3119768.
        ctx->SetU64(31, 3119872ul);
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_002F9810, with the record in register 6, so register 5
    /// passes through to the target.
    /// </summary>
    public static unsafe void sub_002F9B10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3119888u, ctx, ram)) return;

        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(7)) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // With a negative index, the target is the word at record+4, and the adjustment is the
            // halfword at record+0 alone.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        }
        // 3119992 is 104 past the entry address 3119888.
        ctx->SetU64(31, 3119992ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // The target's result in register 2 is left as it was.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
