/*
 * Wraps three syscalls, selected by 91, 116 and 86 in register 3, and builds three routines on
 * them. The first passes words of a structure at 4849664 + 26560 to the syscalls. The second
 * writes up to 48 numbered entries from three tables and then filler entries. The third runs a
 * table of function pointers once, guarded by a flag. State lives in guest RAM at fixed addresses;
 * arguments and results travel in ctx registers, with register 29 as the stack pointer and
 * register 31 as the address OnReturn receives. A true CheckEntry skips a whole body, OnReturn
 * included.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Only register 3 is changed before Syscall, so its arguments are whatever the caller left in
    /// registers 4 and up; sub_0048AE28 uses the value it leaves in register 2.
    /// </summary>
    public static void sub_0048AE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AE08, ctx, ram)) return;
        ctx->SetS32(3, 91);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_0048AE08 with selector 116; sub_0048AE28 calls it with a pair of words in
    /// registers 4 and 5.
    /// </summary>
    public static void sub_0048AE18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AE18, ctx, ram)) return;
        ctx->SetS32(3, 116);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0048AE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AE28, ctx, ram)) return;
        // Opens a 64-byte frame and saves registers 16, 17, 18 and 31 at offsets 0, 16, 32 and 48,
        // because they hold the structure pointer, cursor and counter across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        ctx->SetS32(18, 3);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Register 16 keeps the structure address for the rest of the routine; its words at
        // offsets 0 and 4, 8 and 12, and 16 and 20 go as three pairs to sub_0048AE18.
        ctx->SetS32(16, ctx->GetS32(2) + 26560);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 26560u));
        ctx->SetS32(17, ctx->GetS32(16) + 24);
        ctx->SetU64(31, 4763224);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        sub_0048AE18(ctx, ram);
        ctx->SetS32(5, 4849664);
        // Registers 4, 5 and 6 become -2147024896 OR 20480, the address 4849664 + 25664 and 816,
        // the three arguments for sub_0048ADC0.
        ctx->SetS32(4, -2147024896);
        ctx->SetS32(6, 816);
        ctx->SetS32(5, ctx->GetS32(5) + 25664);
        ctx->SetU64(31, 4763248);
        ctx->SetU64(4, ctx->GetU64(4) | 20480u);
        sub_0048ADC0(ctx, ram);
        ctx->SetU64(31, 4763256);
        // Register 0 reads as zero, so adding it to itself passes 0; sub_004827E0 is then called
        // again with 2.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004827E0(ctx, ram);
        ctx->SetU64(31, 4763264);
        ctx->SetS32(4, 2);
        sub_004827E0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(31, 4763276);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        sub_0048AE18(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(31, 4763288);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        sub_0048AE18(ctx, ram);
        // Register 17 walks 8-byte entries from offset 24 and register 18 counts from 3; the first
        // word is loaded here and later ones at the bottom of the loop.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    // Each pass sends an entry's first word to sub_0048AE08, then that word with the register-2
    // result to sub_0048AE18. Register 18 goes 4, 5, 6, 7, 8 and the test after the fifth pass
    // fails, so the words at offsets 24, 32, 40, 48 and 56 are used.
    while (true)
    {
        ctx->SetU64(31, 4763304);
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        sub_0048AE08(ctx, ram);
        // Read before the cursor moves, so register 4 still holds the word just passed to
        // sub_0048AE08.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4763320);
        ctx->SetS32(17, ctx->GetS32(17) + 8);
        sub_0048AE18(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(18) < 8u) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    }
        ctx->SetU64(31, 4763340);
        // A final sub_0048AE08 call with 3; its register-2 result survives the register restores
        // and is stored at 4849664 + 26552.
        ctx->SetS32(4, 3);
        sub_0048AE08(ctx, ram);
        // Set after the call because sub_0048AE08 writes its selector into register 3.
        ctx->SetS32(3, 4849664);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 26552u, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0048AEF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AEF0, ctx, ram)) return;
        ctx->SetS32(3, 86);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0048AF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AF00, ctx, ram)) return;
        // Keeps register 31 in a 16-byte frame across the calls; whatever the chosen callee leaves
        // in register 2 stays as this routine's result.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4763408);
        sub_004829C0(ctx, ram);
        ctx->SetS32(3, 33554432);
        // Only an exact 33554432 from sub_004829C0 leads to sub_0048AF40; any other value goes to
        // sub_004829D0.
        if (ctx->GetU64(2) == ctx->GetU64(3)) { 
        ctx->SetU64(31, 4763428);
        sub_0048AF40(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        } else { 
        ctx->SetU64(31, 4763444);
        sub_004829D0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0048AF40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AF40, ctx, ram)) return;
        // A 64-byte frame saves registers 16, 17, 18 and 31, which hold the descriptor, limit,
        // base and return address across the many calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        ctx->SetS32(4, ctx->GetS32(4) + -24312);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        ctx->SetS32(18, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Register 16 points at a descriptor at 4849664 + 27248. Words 0, 4 and 8 are the sizes of
        // three tables, word 12 receives a running total, and words 16, 20 and 24 point at the
        // tables, whose entries are four words each.
        ctx->SetS32(16, ctx->GetS32(18) + 27248);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 27248u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // Builds the values passed with the pointer in register 4 to sub_00484BE8. With sizes 10,
        // 20 and 5, registers 5 to 9 become 9, 10, 29, 30 and 34: the first and last slot of each
        // table when they are numbered one after another.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(5) + ctx->GetS32(7));
        ctx->SetS32(9, ctx->GetS32(7) + ctx->GetS32(9));
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(9, ctx->GetS32(9) + -1);
        ctx->SetU64(31, 4763536);
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        sub_00484BE8(ctx, ram);
        // Coprocessor-0 register 6 is cleared here and later set to the number of slots used by
        // the first two tables.
        ctx->Cop0[6] = ctx->GetU32(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 27248u));
        // The first table must hold fewer than 49 entries. At 49 or more, another pointer goes to
        // sub_00484BE8 and sub_00489AF0 is called with 1; if that returns, the code continues with
        // the same size.
        ctx->SetU64(2, (ctx->GetS64(17) < 49L) ? 1u : 0u);
        bool firstCountOk = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 25 is the running slot number, shared by all three tables and the fill loop.
        ctx->SetU64(25, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstCountOk) { 
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 4763572);
        ctx->SetS32(4, ctx->GetS32(4) + -24256);
        sub_00484BE8(ctx, ram);
        ctx->SetU64(31, 4763580);
        ctx->SetS32(4, 1);
        sub_00489AF0(ctx, ram);
    }
        // A size of zero or less skips the loop, which fetches its first entry before the first
        // test.
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
        bool firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        if (!firstEmpty) { 
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    // Each pass hands slot number 25 and an entry's four words in registers 4 to 8 to
    // sub_0048AEF0, then steps 16 bytes; the next entry's first word is fetched only after the
    // test passes.
    while (true)
    {
        ctx->SetU64(4, ctx->GetU64(25) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(31, 4763624);
        ctx->SetS32(16, ctx->GetS32(16) + 16);
        sub_0048AEF0(ctx, ram);
        ctx->SetS32(25, ctx->GetS32(25) + 1);
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    }
    }
        // Register 16 is reset to the descriptor because it served as the table cursor. Register
        // 17 is now the slot after the second table's last entry, so the limit of 49 applies to
        // the running total.
        ctx->SetS32(16, ctx->GetS32(18) + 27248);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(17, ctx->GetS32(25) + ctx->GetS32(2));
        ctx->SetU64(3, (ctx->GetS64(17) < 49L) ? 1u : 0u);
        bool secondCountOk = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
        if (!secondCountOk) { 
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 4763676);
        ctx->SetS32(4, ctx->GetS32(4) + -24232);
        sub_00484BE8(ctx, ram);
        ctx->SetU64(31, 4763684);
        ctx->SetS32(4, 1);
        sub_00489AF0(ctx, ram);
        // Recomputed because the calls in the warning branch may change register 2.
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
    }
        bool secondEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        if (!secondEmpty) { 
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    while (true)
    {
        ctx->SetU64(4, ctx->GetU64(25) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(31, 4763728);
        ctx->SetS32(16, ctx->GetS32(16) + 16);
        sub_0048AEF0(ctx, ram);
        ctx->SetS32(25, ctx->GetS32(25) + 1);
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    }
    }
        ctx->SetS32(16, ctx->GetS32(18) + 27248);
        // Word 12 and coprocessor-0 register 6 both record the slots used by the first two tables;
        // third-table and fill entries are numbered above this value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(25));
        ctx->Cop0[6] = ctx->GetU32(25);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // A third size of zero or less skips its limit check and loop; register 16 then just
        // copies the slot number for the fill step.
        if (!(ctx->GetS64(2) > 0L)) { 
        ctx->SetU64(16, ctx->GetU64(25) + ctx->GetU64(0));
    } else { 
        ctx->SetS32(17, ctx->GetS32(25) + ctx->GetS32(2));
        ctx->SetU64(2, (ctx->GetS64(17) < 49L) ? 1u : 0u);
        bool thirdCountOk = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
        if (!thirdCountOk) { 
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 4763800);
        ctx->SetS32(4, ctx->GetS32(4) + -24208);
        sub_00484BE8(ctx, ram);
        ctx->SetU64(31, 4763808);
        ctx->SetS32(4, 1);
        sub_00489AF0(ctx, ram);
        // Recomputed because the warning calls may change register 2.
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
    }
        bool thirdEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        if (!thirdEmpty) { 
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    while (true)
    {
        ctx->SetU64(4, ctx->GetU64(25) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(31, 4763848);
        ctx->SetS32(16, ctx->GetS32(16) + 16);
        sub_0048AEF0(ctx, ram);
        ctx->SetS32(25, ctx->GetS32(25) + 1);
        ctx->SetU64(2, (ctx->GetS64(25) < ctx->GetS64(17)) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    }
    }
        ctx->SetU64(16, ctx->GetU64(25) + ctx->GetU64(0));
    }
        // Slots below 48 that are still unused get entries with zero in registers 5, 7 and 8 and
        // an address in register 6 that steps by 8192.
        ctx->SetU64(2, (ctx->GetS64(16) < 48L) ? 1u : 0u);
        bool noneLeft = ctx->GetU64(2) == ctx->GetU64(0);
        // The shift runs even when no filling is needed, and its result is what the routine
        // returns. With 10 slots used, 10 << 13 = 81920 is added to -536870912 for slot 10, plus
        // 8192 for each later slot through 47.
        ctx->SetS32(25, (int)ctx->GetU32(25) << 13);
        if (!noneLeft) { 
        ctx->SetS32(2, -536870912);
        ctx->SetS32(17, ctx->GetS32(25) + ctx->GetS32(2));
    bool more;
    do
    {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4763916);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        sub_0048AEF0(ctx, ram);
        ctx->SetU64(2, (ctx->GetS64(16) < 48L) ? 1u : 0u);
        more = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(17) + 8192);
    } while (more);
    }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Returns the slot count shifted left by 13, not the count itself.
        ctx->SetU64(2, ctx->GetU64(25) + ctx->GetU64(0));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0048B2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048B2A8, ctx, ram)) return;
        ctx->SetS32(7, 4849664);
        // A 48-byte frame saves registers 16, 17 and 31; 16 and 17 carry the cursor and remaining
        // count across each indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Word 0 of the table at 4849664 + 27280 is either the number of pointers that follow or
        // -1, in which case the count is found by scanning.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 27280u));
        ctx->SetS32(2, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(7) + 27280);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        bool notSentinel = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (!notSentinel) { 
        // The scan starts at word 1. Register 5 ends as the highest i for which words 1 through i
        // are all nonzero, or 0 when word 1 is zero; words 1, 2 and 3 nonzero with word 4 zero
        // give 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noEntries) { 
        ctx->SetS32(6, 1);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(7) + 27280);
    while (true)
    {
        ctx->SetS64(3, ctx->GetS64(5) + 1L);
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        // The shift pair sign-extends the low 32 bits of the index before it is scaled by 4 into a
        // byte offset.
        ctx->SetU64(2, ctx->GetU64(6) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
    }
    }
    }
        // The count is sign-extended from its low 32 bits; zero means nothing is called.
        ctx->SetU64(17, ctx->GetU64(5) << 32);
        ctx->SetS64(17, ctx->GetS64(17) >> 32);
        bool none = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!none) { 
        // Starts at base + 4 * count and calls from the highest index down, stopping after index
        // 1, so word 0 is never called. With a count of 3, the words at offsets 12, 8 and 4 run in
        // that order.
        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 27280);
        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    while (true)
    {
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        // The target is taken before the cursor moves, and register 31 is set so that the callee's
        // OnReturn comes back into this loop.
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 4764476);
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        if (ctx->GetU64(17) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    }
    }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0048B358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048B358, ctx, ram)) return;
        // The word at 5963776 + 30572 is a once-only flag: while it is zero it is set to 1 and
        // sub_0048B2A8 runs; once it is nonzero, the routine only returns.
        ctx->SetS32(3, 5963776);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30572u));
        bool alreadyDone = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!alreadyDone) { 
        // The flag is written before the table runs, so if a function in the table calls back into
        // this routine, that call returns at once.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 30572u, ctx->GetU32(2));
        sub_0048B2A8(ctx, ram);
        // Register 31 is untouched, so sub_0048B2A8's own OnReturn already returns to this
        // routine's caller; returning here without OnReturn keeps it from happening twice.
        return;
    }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
