/*
 * Runs a group of routines over the emulated PS2 register file (ctx) and RAM image (ram),
 * following MIPS conventions: register 29 is the stack pointer, register 31 holds the return
 * address set before each call, registers 4 to 6 carry arguments and register 2 carries the
 * result. Every method first asks RuntimeDispatcher.CheckEntry whether to run at all, and the
 * methods that return finish through RuntimeDispatcher.OnReturn with register 31. The larger
 * routines compare the entries of a counted word array against an object reached through
 * sub_00358778 and a helper object obtained lazily through sub_00359CD8 and sub_00359D70. They
 * also create small objects through sub_00359738 whose first word is set to a fixed address, later
 * read as a table with a function pointer at offset 4. The last two methods decode unsigned and
 * signed LEB128 numbers from a byte stream.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a count in register 4 and a word array address in register 5. It makes up to two
    /// matching passes over the array, then enters a final loop that has no break or return in this
    /// method.
    /// </summary>
    public static void sub_00359978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359978u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
        // Adding register 0, the MIPS zero register, is a plain copy: register 21 keeps the array
        // address from register 5 and register 19 keeps the count from register 4, both in
        // callee-saved registers so they survive the calls below.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        // Register 31 is set to the address just past each call, serving as the return address for
        // the callee.
        ctx->SetU64(31, 0x3599A4u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        sub_00358778(ctx, ram);
        bool _;
        // The count test is taken before the call result is used, so a count of zero or less skips
        // the first pass. Register 18 becomes the word stored at the address sub_00358778
        // returned, and its fields at offsets 8 and 12 feed each comparison.
        _ = ctx->GetS64(19) <= 0L;
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (!_)
        {
            // Register 17 walks the array 4 bytes per step and register 16 starts at the count. It
            // is decremented only when sub_0035B4E0 returns zero, and the pass stops once it
            // reaches zero. Example: count 3 with no matches runs three iterations, reading
            // array[0], array[1] and array[2].
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetU64(31, 0x3599C8u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                // Arguments: register 4 is the array entry, register 5 is the word at offset 12 of
                // the register 18 object, and register 6 is the word at offset 8.
                sub_0035B4E0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                }
                else
                {
                    ctx->SetU64(31, 0x3599D8u);
                    // A nonzero result calls sub_00359948 and then sub_00359230 with the registers
                    // left by sub_0035B4E0, and leaves the countdown unchanged.
                    sub_00359948(ctx, ram);
                    ctx->SetU64(31, 0x3599E0u);
                    sub_00359230(ctx, ram);
                }
                more = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (more);
        }

        ctx->SetU64(31, 0x3599F0u);
        // Between the passes, sub_003596A0, sub_00359230 and sub_00359700 run in that order. The
        // result of sub_00359700 becomes the object for the second pass.
        sub_003596A0(ctx, ram);
        ctx->SetU64(31, 0x3599F8u);
        sub_00359230(ctx, ram);
        ctx->SetU64(31, 0x359A00u);
        sub_00359700(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // The second pass runs only when that object differs from the one used in the first pass
        // and the count is positive. Either way, register 18 ends up equal to the new object, so
        // the final loop reads its offset 8 field.
        if (!(ctx->GetU64(18) == ctx->GetU64(20)))
        {
            bool none;
            none = ctx->GetS64(19) <= 0L;
            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
            if (!none)
            {
                ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // Same comparison as the first pass, with offsets 12 and 8 read from the new
                    // object in register 20.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                    ctx->SetU64(31, 0x359A30u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    sub_0035B4E0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x359A40u);
                        sub_00359948(ctx, ram);
                        ctx->SetU64(31, 0x359A48u);
                        sub_00359230(ctx, ram);
                    }
                    more = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (more);
            }
        }

        ctx->SetU64(31, 0x359A58u);
        // Register 16 restarts at zero as an index for the final loop, and sub_00359CD8 supplies
        // the helper object kept in register 17.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00359CD8(ctx, ram);
        bool noEntries = ctx->GetS64(19) <= 0L;
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (!noEntries)
        {
            // Register 2 holds the byte offset of entry i, the index times 4. With i = 0 here it
            // is 0; at i = 2 it would be 8.
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        }

        // atEntry chooses between comparing the next array entry and the path taken when the count
        // is zero or less. It is recomputed at the bottom of the loop from register 16 against the
        // count.
        bool atEntry = !noEntries;
        while (true)
        {
            bool matched;
            if (atEntry)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                // Adding the array base in register 21 turns the byte offset into the entry
                // address. This time sub_0035B4E0 compares the entry with the helper object from
                // sub_00359CD8 and with offset 8 of the register 18 object.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x359A7Cu);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_0035B4E0(ctx, ram);
                matched = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 2 is reloaded right after the call, so the call result has to be
                // captured in matched first.
                ctx->SetS32(2, 5111808);
                if (matched)
                {
                    ctx->SetS32(18, 5111808);
                    ctx->SetS32(17, ctx->GetS32(2) + -14368);
                    ctx->SetS32(4, 4);
                    ctx->SetU64(31, 0x359A98u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                    sub_00359738(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                }
            }
            else
            {
                // When the count is zero or less, sub_00359658 and sub_00359230 run, the address
                // formed from register 18 and -14344 is stored at stack offset 0, sub_00359230
                // runs again, and the shared block below runs as if a match had occurred.
                ctx->SetU64(31, 0x359AF8u);
                sub_00359658(ctx, ram);
                ctx->SetU64(31, 0x359B00u);
                sub_00359230(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(18) + -14344);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetU64(31, 0x359AACu);
                sub_00359230(ctx, ram);
                matched = true;
            }

            if (matched)
            {
                // The shared block reads the first word of the object in register 16 as a table
                // address and calls the function whose address is at offset 4 of that table
                // through RuntimeDispatcher.CallIndirect.
                ctx->SetS32(2, ctx->GetS32(18) + -14344);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetU64(31, 0x359AC4u);
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(6, 3538944);
                // The indirect call's result goes to sub_003597F0 as register 5, with the object
                // as register 4 and the address formed from 3538944 and -25456 as register 6;
                // sub_00359230 runs afterwards.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x359AD8u);
                ctx->SetS32(6, ctx->GetS32(6) + -25456);
                sub_003597F0(ctx, ram);
                ctx->SetU64(31, 0x359AE0u);
                sub_00359230(ctx, ram);
            }

            // Register 16 is incremented and compared, signed, against the count. atEntry stays
            // true while it is below the count, and register 2 is reset to its byte offset for the
            // next comparison.
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(19) ? 1u : 0u);
            atEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        }
    }

    /// <summary>
    /// Calls sub_00359658 and then continues into sub_00359B30 without setting register 31 again,
    /// so sub_00359B30 saves the value 0x359B2C, set for the first call, as its own return address.
    /// </summary>
    public static void sub_00359B24(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359b24u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(31, 0x359B2Cu);
        sub_00359658(ctx, ram);
        sub_00359B30(ctx, ram);
    }

    /// <summary>
    /// Saves registers 16, 17, 18 and 31 in an 80-byte frame. It then creates one object through
    /// sub_00359738 with 4 in register 4, sets the object's first word to the address formed from
    /// 5111808 and -13904, and repeats a fixed sequence in a loop that has no break or return.
    /// </summary>
    public static void sub_00359B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359B30u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        ctx->SetS32(4, 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
        ctx->SetS32(17, ctx->GetS32(2) + -13904);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(18, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        ctx->SetU64(31, 0x359B5Cu);
        // The same address is stored at stack offset 0 before sub_00359738 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        sub_00359738(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));

        while (true)
        {
            // Each round stores the address formed from register 18 and -14344 at stack offset 0
            // and calls the function at offset 4 of the object's table. It passes that call's
            // result, the object and the address formed from 3538944 and -19552 to sub_003597F0,
            // then calls sub_00359230 twice, refreshing the stack slot before the second call.
            ctx->SetS32(2, ctx->GetS32(18) + -14344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetU64(31, 0x359B88u);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(6, 3538944);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + -19552);
            ctx->SetU64(31, 0x359B9Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003597F0(ctx, ram);
            ctx->SetU64(31, 0x359BA4u);
            sub_00359230(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(18) + -14344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(31, 0x359B70u);
            sub_00359230(ctx, ram);
        }
    }

    /// <summary>
    /// Follows sub_00359B30 step for step. Only two address offsets differ: -13928 for the object's
    /// first word and -19704 for the register 6 argument to sub_003597F0.
    /// </summary>
    public static void sub_00359BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359BB0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        ctx->SetS32(4, 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
        ctx->SetS32(17, ctx->GetS32(2) + -13928);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(18, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        ctx->SetU64(31, 0x359BDCu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        sub_00359738(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));

        while (true)
        {
            ctx->SetS32(2, ctx->GetS32(18) + -14344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetU64(31, 0x359C08u);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(6, 3538944);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + -19704);
            ctx->SetU64(31, 0x359C1Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003597F0(ctx, ram);
            ctx->SetU64(31, 0x359C24u);
            sub_00359230(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(18) + -14344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(31, 0x359BF0u);
            sub_00359230(ctx, ram);
        }
    }

    /// <summary>
    /// Returns 1 in register 2 when the word at the address from sub_00358778 is nonzero and the
    /// word at offset 20 of what it points to is zero; otherwise returns 0. Example: a pointer of 0
    /// gives 0 without reading offset 20, and a field value of 5 also gives 0.
    /// </summary>
    public static void sub_00359C30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359C30u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x359C40u);
        sub_00358778(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool _;
        _ = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            // An unsigned compare against 1 is true only for zero, so this tests the field for
            // zero.
            ctx->SetU64(3, ctx->GetU64(2) < 1ul ? 1u : 0u);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and calls the function at offset 4 of the table its first word
    /// points to, with register 4 still holding the object. It returns in register 2 the word
    /// stored at the address that call returned.
    /// </summary>
    public static void sub_00359C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359C68u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetU64(31, 0x359C80u);
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the address formed from 5111808 and -14344 into the first word of the object in
    /// register 4. It then calls sub_003C0480, with register 4 unchanged, only when bit 0 of
    /// register 5 is set: a value of 2 skips the call and 3 makes it.
    /// </summary>
    public static void sub_00359C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359C90u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 5111808);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -14344);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool _;
        _ = ctx->GetU64(5) == ctx->GetU64(0);
        // The store happens before the branch, so the first word is replaced whether or not
        // sub_003C0480 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!_)
        {
            ctx->SetU64(31, 0x359CB4u);
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no frame: stores the address formed from 5111808 and -14368 into the
    /// first word of the object in register 4 and returns that same object in register 2.
    /// </summary>
    public static void sub_00359CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359CC0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 5111808);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -14368);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 a fixed object address formed from 6029312 and -28360. Whenever the
    /// object's first word reads as zero, it first calls sub_00359D70 and then sub_0035AE80.
    /// </summary>
    public static void sub_00359CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359CD8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 6029312);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // Adding 4294938936 as an unsigned 32-bit value wraps to the same address as adding
        // -28360, so the word tested is the first word of the object kept in register 16. The test
        // runs on every call, so a word still zero repeats the setup.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294938936u));
        ctx->SetS32(16, ctx->GetS32(3) + -28360);
        bool _;
        _ = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!_)
        {
            ctx->SetU64(31, 0x359CFCu);
            sub_00359D70(ctx, ram);
            ctx->SetS32(5, 5111808);
            // sub_0035AE80 receives the object in register 4, the address formed from 5111808 and
            // -14320 in register 5, and in register 6 the same address sub_00359D70 returns.
            ctx->SetS32(6, 5308416);
            ctx->SetS32(5, ctx->GetS32(5) + -14320);
            ctx->SetS32(6, ctx->GetS32(6) + -22736);
            ctx->SetU64(31, 0x359D14u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0035AE80(ctx, ram);
        }

        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_00359C90: stores the address formed from 5111808 and -14344 into the
    /// object's first word, and calls sub_003C0480 only when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_00359D28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359D28u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 5111808);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -14344);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool _;
        _ = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!_)
        {
            ctx->SetU64(31, 0x359D4Cu);
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_00359CC0 except that the stored address uses -14344 instead of -14368. Returns
    /// the object in register 2.
    /// </summary>
    public static void sub_00359D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359D58u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 5111808);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -14344);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the fixed object address formed from 5308416 and -22736. When the
    /// object's first word reads as zero, it first calls sub_0035AEA0 with that object and the
    /// address formed from 5111808 and -14304.
    /// </summary>
    public static void sub_00359D70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359D70u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // 4294944560 wraps to the same 32-bit address as -22736, so this reads the first word of
        // the object returned below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944560u));
        ctx->SetS32(16, ctx->GetS32(3) + -22736);
        bool _;
        _ = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!_)
        {
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x359D9Cu);
            ctx->SetS32(5, ctx->GetS32(5) + -14304);
            sub_0035AEA0(ctx, ram);
        }

        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decodes an unsigned LEB128 number starting at the byte address in register 4 and writes it
    /// as a 32-bit word to the address in register 5. It returns in register 2 the address just
    /// past the last byte read. Each byte gives 7 low bits, and a set bit 7 means another byte
    /// follows.
    /// </summary>
    public static void sub_00359DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359DB0u, ctx, ram))
        {
            return;
        }

        // The first byte is handled outside the loop, so the shift in register 7 is raised by 7
        // before each later byte is placed. Example: bytes E5 8E 26 give 101, then 14 shifted by 7
        // for 1893, then 38 shifted by 14 for 624485, and the returned address is 3 bytes further
        // on.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetU64(2, ctx->GetU64(3) & 128ul);
        bool _;
        _ = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(3) & 127ul);
        // A first byte below 128 skips the loop, so values 0 to 127 take a single byte.
        if (!_)
        {
            do
            {
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(7, ctx->GetS32(7) + 7);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetU64(2, ctx->GetU64(3) & 127ul);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)ctx->GetU32(7) & 31)));
                ctx->SetU64(3, ctx->GetU64(3) & 128ul);
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
            } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
        }

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decodes a signed LEB128 number from the bytes at register 4 into a 32-bit word at the
    /// address in register 5, and returns the address past the last byte in register 2. Unlike
    /// sub_00359DB0, it starts the shift at 0 and raises it after each byte, so register 7 ends as
    /// 7 times the byte count and register 6 keeps the last byte.
    /// </summary>
    public static void sub_00359DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359DF8u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        do
        {
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetU64(2, ctx->GetU64(6) & 127ul);
            ctx->SetU64(3, ctx->GetU64(6) & 128ul);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)ctx->GetU32(7) & 31)));
            ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(2));
            ctx->SetS32(7, ctx->GetS32(7) + 7);
        } while (!(ctx->GetU64(3) == ctx->GetU64(0)));

        // Sign extension applies only when fewer than 32 bits were read and bit 6 of the last byte
        // is set; then every bit from the shift upward is filled with ones. Example: the single
        // byte 7F gives 127 with a shift of 7, and ORing in -1 shifted left by 7 yields -1, while
        // the byte 3F stays 63.
        ctx->SetU64(2, ctx->GetU64(7) < 32ul ? 1u : 0u);
        bool _;
        _ = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(6) & 64ul);
        if (!_)
        {
            bool signClear;
            signClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!signClear)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)ctx->GetU32(7) & 31)));
                ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(2));
            }
        }

        // Only the low 32 bits of register 8 are stored, and register 2 returns the advanced byte
        // address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(8));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
